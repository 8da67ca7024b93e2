/*
 * Handles the breakout axis pick on the borehole cross-section. The base class moves the pick
 * through its stages on mouse events, and this class adds the guide lines on the opposite side
 * while drawing. When a mouse-up reaches the finished stage, it builds a BreakoutAxis item whose
 * azimuth is the screen angle corrected by the mid-list depth's orientation offset. The item is
 * then added through the command history.
 */
namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using FENVITEC.IP.ImageAnalysis.Data;
	using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
	using FENVITEC.IP.ImageAnalysis.Data.Measurements;
	using FENVITEC.IP.ImageAnalysis.Tools;
	using FENVITEC.IP.Units;
	using FENVITEC.IP.Units.Conversions;
	using FENVITEC.IP.Measurements;
	using FENVITEC.IP.ImageAnalysis.Data.Palette;
	using FENVITEC.IP.Charting.Helpers;

	public class AddBreakoutAxisPick : AddBreakoutPickBase
	{
		public AddBreakoutAxisPick(BoreViewer boreViewer)
			: base(boreViewer)
		{
		}

		/// <summary>
		/// Draws it!
		/// </summary>
		/// <param name="canvas">Drawing surface</param>
		public override void Draw(Graphics canvas)
		{
			base.Draw(canvas);
			// With the two-angle tool, both edge angles are shown as dashed lines. The base Draw
			// already shows the line for the current stage.
			if (boreViewer.CurrentPickToolType == PickToolType.BreakoutAxis2)
			{
				if(stage == PickStage.PickAngle)
				{
					DrawVectorMidpointLine(canvas, Angle.NormaliseAngleInDegrees(pickedAngleDegrees), DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);	
				}
				else if (stage == PickStage.PickAngle2)
				{
					DrawVectorMidpointLine(canvas, Angle.NormaliseAngleInDegrees(pickedAngleDegrees), DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
					DrawVectorMidpointLine(canvas, Angle.NormaliseAngleInDegrees(pickedAngle2Degrees), DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
				}
			}
			else {
				if(stage == PickStage.PickAngle)
				{
					// Other axis tools mirror the pick: the base draws the picked angle and this
					// adds the line across the hole, so 30 also shows 210.
					DrawVectorMidpointLine(canvas, Angle.NormaliseAngleInDegrees(pickedAngleDegrees + 180), DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
				
				}
				else if (stage > PickStage.PickAngle)
				{
					DrawVector(canvas, pickedWidthDegrees, Angle.NormaliseAngleInDegrees(pickedAngleDegrees + 180), newPickEndStyle);
				}
			}

		}

		/// <summary>
		/// Mouse-up event.
		/// </summary>
		public override void MouseUp()
		{
			base.MouseUp();
			if (stage == PickStage.Finished)
			{
				BoreViewerInteractionSettings boreViewerSettings = boreViewer.BoreViewerSettings.InteractionSettings;
				ImagePickSet pickSet = boreViewer.BoreViewerSettings.PickSet;
				BreakoutAxis item = new BreakoutAxis(DataTypes.PickType_BreakoutAxis, pickSet);

				// units
				Unit angleUnits = BoreViewer.Degrees;
				Unit depthUnits = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);

				// Converts the screen angle to a stored azimuth: picked 30 with an offset of 45
				// gives -15 before normalising.
				double angleToSave = Angle.NormaliseAngleInDegrees(pickedAngleDegrees - FindNearestDepth().OrientationOffsetDegrees);

				// common
				PopulateCommonFields(item, angleToSave, angleUnits, depthUnits);
				// set the depth data, a depth data item is required for all data types
				item.TopDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				// Axis picks collapse every depth to the drawing midpoint, while Height from
				// PopulateCommonFields still holds the drawn bottom minus top span.
				item.NominalMidpointDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				item.NominalDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				item.BottomDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				double tn = item.NominalMidpointDepth.GetValue(depthUnits);
				// using a better representation of the center with greated accuracy sice we are picking but the nominal center is likely to be slightly off
				item.Axis.Azimuth.SetValue(angleToSave, angleUnits);
				item.Axis.Angle.SetValue( 85, angleUnits); // an assumed angle
				// Executing the command adds the item to the pick set, selects it, and allows
				// undo.
				boreViewer.CommandHistory.ExecuteCommand(new AddDataTypeCommand(pickSet, item));				
			}
		}
	}
}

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
	using FENVITEC.IP.ImageAnalysis.Data.Palette;
	using FENVITEC.IP.Measurements;
	using FENVITEC.IP.Charting.Helpers;

	public class AddBreakoutVectorPick : AddBreakoutPickBase
	{
		public AddBreakoutVectorPick(BoreViewer boreViewer)
			: base(boreViewer)
		{
		}
		/// <summary>
		/// Draws it!
		/// </summary>
		/// <param name="canvas">Drawing surface</param>
		public override void Draw(Graphics canvas)
		{
			// Only the two-angle tool adds the separate angle lines; the base draws the rest.
			base.Draw(canvas);

			if (boreViewer.CurrentPickToolType == PickToolType.BreakoutVector2)
			{
				if (stage == PickStage.PickAngle)
				{
					DrawVectorMidpointLine(canvas, Angle.NormaliseAngleInDegrees(pickedAngleDegrees), DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
				}
				else if (stage == PickStage.PickAngle2)
				{
					DrawVectorMidpointLine(canvas, Angle.NormaliseAngleInDegrees(pickedAngleDegrees), DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
					DrawVectorMidpointLine(canvas, Angle.NormaliseAngleInDegrees(pickedAngle2Degrees), DashStyle.Dash, newPickEndStyle, defaultLineColor, defaultLineWidth, defaultLineAlpha);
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

				BreakoutVector item = new BreakoutVector(DataTypes.PickType_BreakoutVector, pickSet);

				// units
				Unit angleUnits = BoreViewer.Degrees;
				Unit depthUnits = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);
				// The saved azimuth is corrected by the orientation offset at the centre depth,
				// wrapped into 0 to 360.
				double angleToSave = Angle.NormaliseAngleInDegrees(pickedAngleDegrees - FindNearestDepth().OrientationOffsetDegrees);

				//common
				PopulateCommonFields(item, angleToSave, angleUnits, depthUnits);

				// set the depth data, a depth data item is required for all data types
				item.TopDepth.SetValue(boreViewerSettings.CurrentDrawingTopDepth, depthUnits);
				// Top and bottom take the drawn range, and both middle depths take its midpoint.
				item.NominalMidpointDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				item.NominalDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				item.BottomDepth.SetValue(boreViewerSettings.CurrentDrawingBottomDepth, depthUnits);
				double tn = item.NominalDepth.GetValue(depthUnits);
				// using a better representation of the center with greated accuracy sice we are picking but the nominal center is likely to be slightly off
				item.Vector.Azimuth.SetValue(angleToSave, angleUnits);
				// As for the axis, the dip is a fixed 85 degrees.
				item.Vector.Angle.SetValue(85, angleUnits); // an assumed angle

				// The pick enters the set only through the command, so undo removes it.
				boreViewer.CommandHistory.ExecuteCommand(new AddDataTypeCommand(pickSet, item));
			}

		}

		/// <summary>
		/// Restrain the angle between 0 and 180 degrees - for bedding and fracture vectors.
		/// If it is over 180, it will be restrained to 180 degrees.
		/// </summary>
		/// <param name="angle">Angle to be restrained.</param>
		/// <returns>restrained angle.</returns>
		protected override double RestrainPickedAngle(double angle)
		{
			// Angles above 180 become exactly 180; values at or below are unchanged.
			if (angle > 180)
				return 180;
			else
				return angle;
		}
	}
}

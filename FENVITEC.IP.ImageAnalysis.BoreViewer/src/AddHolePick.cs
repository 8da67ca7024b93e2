namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using FENVITEC.IP.ImageAnalysis.Data;
	using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
	using FENVITEC.IP.ImageAnalysis.Data.Measurements;
	using FENVITEC.IP.ImageAnalysis.Tools;
	using FENVITEC.IP.Units;
	using FENVITEC.IP.Units.Conversions;
	using FENVITEC.IP.ImageAnalysis.Services;
	using FENVITEC.IP.ImageAnalysis.Data.Palette;
	using FENVITEC.IP.API;
	using FENVITEC.IP.Measurements;
	using FENVITEC.IP.Charting.Helpers;

	public class AddHolePick : AddBreakoutPickBase
	{
		public AddHolePick(BoreViewer boreViewer)
			: base(boreViewer)
		{
			// Holes mark their mid angle with a round end instead of an arrow head.
			this.newPickEndStyle = VectorMidEndStyle.Circle;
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
				// A hole is saved as a breakout vector with the hole pick type.
				BreakoutVector item = new BreakoutVector(DataTypes.PickType_Hole, pickSet);

				// units
				Unit angleUnits = BoreViewer.Degrees;
				Unit depthUnits = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);
				var angleToSave = Angle.NormaliseAngleInDegrees(pickedAngleDegrees - FindNearestDepth().OrientationOffsetDegrees);

				// common
				PopulateCommonFields(item, angleToSave, angleUnits, depthUnits);

				// set the depth data, a depth data item is required for all data types
				item.TopDepth.SetValue(boreViewerSettings.CurrentDrawingTopDepth, depthUnits);
				item.NominalMidpointDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				item.NominalDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				item.BottomDepth.SetValue(boreViewerSettings.CurrentDrawingBottomDepth, depthUnits);
				double tn = item.NominalDepth.GetValue(depthUnits);
				// using a better representation of the center with greated accuracy sice we are picking but the nominal center is likely to be slightly off
				item.Vector.Azimuth.SetValue(angleToSave, angleUnits);
				item.Vector.Angle.SetValue(85, angleUnits); // an assumed angle

				// Besides the vector, the hole records a centroid at the midpoint depth and the
				// corrected bearing.
				item.CentroidLocation.MeasuredDepth.SetValue(boreViewerSettings.CurrentDrawingMidPoint, depthUnits);
				item.CentroidLocation.Bearing.SetValue(angleToSave, angleUnits);

				boreViewer.CommandHistory.ExecuteCommand(new AddDataTypeCommand(pickSet, item));
			}
		}
	}
}

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;  
	using FENVITEC.IP.ImageAnalysis.Data;
	using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
	using FENVITEC.IP.ImageAnalysis.Data.Measurements;
	using FENVITEC.IP.ImageAnalysis.Tools;
	using FENVITEC.IP.ImageAnalysis.Services;
	using FENVITEC.IP.ImageAnalysis.Data.Palette;
	using FENVITEC.Utils;
	using FENVITEC.IP.Units;
	using FENVITEC.IP.Units.Conversions;
	using FENVITEC.IP.Measurements;
	using FENVITEC.IP.Charting.Helpers;

	/// <summary>
	/// Base class for generic breakout pick.
	/// </summary>
	public abstract class AddBreakoutPickBase : AddVectorTypePickBase
	{
		public AddBreakoutPickBase(BoreViewer boreViewer)
			: base(boreViewer)
		{
		}
		/// <summary>
		/// Common fields for breakout pick (breakout axis or vector).
		/// </summary>
		/// <param name="breakout"></param>
		/// <param name="angleToSave"></param>
		/// <param name="angleUnits"></param>
		/// <param name="depthUnits"></param>
		protected void PopulateCommonFields(BreakoutBase breakout, double angleToSave, Unit angleUnits, Unit depthUnits)
		{
			// The pick's height spans the whole depth range currently drawn.
			BoreViewerInteractionSettings interactionSettings = boreViewer.BoreViewerSettings.InteractionSettings;
			// derived quantities
			double height = interactionSettings.CurrentDrawingBottomDepth - interactionSettings.CurrentDrawingTopDepth;
			// for this pick we require depthinformation object that represents the depth of the pick as we cannot guaratnee where the user 
			// will pick on the image
			DepthInformation depthInformation = FindNearestDepth();
			// Both diameters come from the depth at the centre of the view and are always stored
			// in inches, whatever the depth unit.
			double averageDiameter = DepthInformationList.CalculateAverageDiameterInches(depthInformation);
			// The diameter is read at the angle passed in, which callers correct for orientation.
			double diameterAtAngle = DepthInformationList.CalculateDiameterInchesAtAngle(depthInformation, angleToSave);
			breakout.Width.SetValue(this.pickedWidthDegrees, angleUnits);
			breakout.Height.SetValue(height, depthUnits);
			breakout.UnbrokenoutWellboreDiameter.SetValue(averageDiameter, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches));
			breakout.DiameterDerivation.SetValue(diameterAtAngle, UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches));


			((PickBase)breakout).Quality = 1;

		}
	}
}

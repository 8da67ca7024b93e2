/*
 * Maps plot section types to display captions: five types get spelled-out text and the rest fall
 * back to the enum name.
 */
namespace PRIRORA.Common.WellDiagrams.Data.Enums
{
	public static class PlotSectionTypeHelper
	{
		public static string PlotSectionTypeAsString(this PlotSectionType plotSectionType)
		{
			switch (plotSectionType)
			{
				case PlotSectionType.BoreholeCaliper:
					return "Borehole Caliper";
				case PlotSectionType.CasingRadius:
					return "Casing Radius";
				// Aliases share this value, so CylindricalSection and MechanicalProperties also
				// give "Thickness".
				case PlotSectionType.CasingThickness:
					return "Thickness";
				case PlotSectionType.CasingThicknessPercentageLoss:
					return "Metal Loss";
				case PlotSectionType.CementEvaluation:
					return "Cement Evaluation";
				default:
					return plotSectionType.ToString();
			}
		}
	}
}

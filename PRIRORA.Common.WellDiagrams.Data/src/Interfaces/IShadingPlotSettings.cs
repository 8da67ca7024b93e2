/*
 * Shading settings, a palette file and a value range; Clone is narrowed to return this type.
 */
namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
	public interface IShadingPlotSettings : IPlotElementSettingsBase
	{
		string PaletteFileName { get; set; }

		double MinimumScaleValue { get; set; }

		double MaximumScaleValue { get; set; }

		new IShadingPlotSettings Clone();
	}
}

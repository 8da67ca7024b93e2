/*
 * Holds the colouring settings of a map scale: the mode, a palette name, the value limits, the
 * spectrum colour endpoints and an inverted flag. The constructor starts in Spectrum mode with the
 * default limits and endpoints.
 */
using FENVITEC.IP.Utils;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.Charting.PolarPlot
{
	public class PolarPlotMapScaleShading
	{
		public PolarPlotMapScaleShading()
		{
			ScaleMode = ScaleModes.Spectrum;
			ValueLimitLow = DefaultValueLimitLow;
			ValueLimitHigh = DefaultValueLimitHigh;
			SpectrumColorLow = DefaultSpectrumColorLow;
			SpectrumColorHigh = DefaultSpectrumColorHigh;
		}

		public ScaleModes ScaleMode { get; set; }
		public string PaletteName { get; set; }
		public double ValueLimitLow { get; set; }
		public double ValueLimitHigh { get; set; }
		public int SpectrumColorLow { get; set; }
		public int SpectrumColorHigh { get; set; }
		public bool InvertedScale { get; set; }
		public enum ScaleModes
		{
			Spectrum,
			Palette,
			CustomRange
		}
		public const int DefaultValueLimitLow = 6;
		public const int DefaultValueLimitHigh = 20;
		public const int DefaultSpectrumColorLow = 1;
		public const int DefaultSpectrumColorHigh = 195;

		public void ChangeUnits(Unit existingUnits, Unit newUnits)
		{
			// Only the value limits carry units; the spectrum endpoints are left untouched.
			ValueLimitLow = existingUnits.ToUnit(newUnits, ValueLimitLow);
			ValueLimitHigh = existingUnits.ToUnit(newUnits, ValueLimitHigh);
		}
	}
}

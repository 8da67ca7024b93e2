using System.Collections.Generic;
using System.Linq;

namespace FENVITEC.IP.API.UI.LogPlot
{
    /// <summary>A curve that a borehole profile plot draws.</summary>
    public class BoreholeProfileCurveSettings
    {
        public BoreholeProfileCurveSettings()
        {
        }

        public BoreholeProfileCurveSettings(ICurve curve)
        {
            Curve = curve;
        }

        public ICurve Curve { get; set; }
    }

    /// <summary>
    /// How a borehole profile plot draws a well: the hole's radius from its radius curves, turned
    /// by the azimuth curve, shaded from an image curve through a palette.
    /// </summary>
    public partial class BoreholeProfileSettings
    {
        public BoreholeProfileSettings()
        {
            RadiusCurves = new List<BoreholeProfileCurveSettings>();
        }

        public int RadialSlices { get; set; }

        public BoreholeProfileCurveSettings AzimuthCurve { get; set; }

        public List<BoreholeProfileCurveSettings> RadiusCurves { get; set; }

        public double RadiusMinimumScale { get; set; }

        public double RadiusMaximumScale { get; set; }

        public BoreholeProfileCurveSettings ImageToolCurve { get; set; }

        public string ShadingPaletteName { get; set; }

        public bool ReversePalette { get; set; }

        public bool UsePlotScales { get; set; }

        public double PlotMinimumScale { get; set; }

        public double PlotMaximumScale { get; set; }

        public bool DrawOutlines { get; set; }

        /// <summary>A copy with its own list of radius curves.</summary>
        public BoreholeProfileSettings Clone()
        {
            var clone = (BoreholeProfileSettings)MemberwiseClone();
            clone.RadiusCurves = RadiusCurves.ToList();
            return clone;
        }
    }
}

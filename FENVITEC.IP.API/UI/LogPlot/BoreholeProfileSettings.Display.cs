namespace FENVITEC.IP.API.UI.LogPlot
{
    /// <summary>What a borehole profile plot draws beside the hole: casing, bit and volumes, and how it turns the view.</summary>
    public partial class BoreholeProfileSettings
    {
        public bool Visible { get; set; } = true;

        public bool DrawCasingRadii { get; set; }

        public BoreholeProfileCurveSettings CasingCurve { get; set; }

        public bool DrawBitRadii { get; set; }

        public BoreholeProfileCurveSettings BitCurve { get; set; }

        public bool DrawBoreholeVolume { get; set; }

        public BoreholeProfileCurveSettings BoreholeVolumeCurve { get; set; }

        public bool DrawCementVolume { get; set; }

        public BoreholeProfileCurveSettings CementVolumeCurve { get; set; }

        /// <summary>True when the azimuth curve's value is added to AzimuthOffset.</summary>
        public bool AddAzimuthCurve { get; set; }

        public double AzimuthOffset { get; set; }

        /// <summary>The angle (degrees) the hole is seen from, above the horizontal.</summary>
        public double ViewProjectionAngle { get; set; }

        public double DefaultViewRotationAngle { get; set; }

        /// <summary>True when the hole is centred on the tool at each depth.</summary>
        public bool PerformRecenter { get; set; }

        public bool ReverseRotation { get; set; }

        public int OutlineWeight { get; set; } = 1;

        public bool LogarithmicShading { get; set; }
    }
}

/*
 * Describes how a curve is colored from another curve. It holds the style kind, the coloring curve
 * by object, name or index, and the settings for each style: spectrum range, colors and clipping,
 * log scale, facies shading, a palette name or an RGB mix. Settings can be exported as XML and
 * cloned.
 */
namespace FENVITEC.IP.Charting.Interfaces
{
    using FENVITEC.IP.API;
    using FENVITEC.IP.Services.Interfaces.Charting;

    public enum CurveColorStyleType
    {
        Spectrum,
        Facies,
        PaletteName,
        RedGreenBlue,
    }

    public interface ICurveStyleSettings
    {
        CurveColorStyleType StyleType { get; }
        ICurve ColoringCurve { get; set; }
        string ColoringCurveName { get; set; }
        int ColoringCurveIndex { get; set; }
        bool IsSpectrum { get; set; }
        bool IsFacies { get; set; }
        bool IsPalette { get; set; }
        bool IsRgb { get; set; }
        float SpectrumValueHigh { get; set; }
        float SpectrumValueLow { get; set; }
        int SpectrumColorHigh { get; set; }
        int SpectrumColorLow { get; set; }
        bool SpectrumClipRange { get; set; }
        bool LogScale { get; set; }
        IFaciesShading FaciesShading { get; set; }
        string Palette { get; set; }
        IRgbShading RGBShading { get; set; }

        string GetAsXml();

        ICurveStyleSettings Clone();
    }
}

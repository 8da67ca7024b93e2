/*
 * Contract for a modal variable shading dialog tied to a well number and a curve. ShowModal
 * presents it and Free releases it. Parameters exchanges spectrum, facies, palette, RGB, alpha,
 * curve and log scale settings through ref arguments. The get flag and showLogScale are passed by
 * value.
 */
namespace FENVITEC.IP.Charting.Interfaces
{
    using FENVITEC.IP.API;
    using FENVITEC.IP.Services.Interfaces.Charting;

    public interface IVariableShading
    {
        int ShowModal();
        void Free();

        void Parameters(
            int wellNumber,
            ICurve theCurve,
            bool get,
            ref bool useSpectrum,
            ref bool spectrumClip,
            ref bool useFacies,
            ref bool usePalette,
            ref bool useRgb,
            ref float valueHigh,
            ref float valueLow,
            ref int colourHigh,
            ref int colourLow,
            ref int shadingAlpha,
            ref IFaciesShading faciesShading,
            ref int curveNumber,
            ref int arrayCurveIndex,
            ref string paletteName,
            ref string curveName,
            ref string colourShadingParameters,
            ref IRgbShading rgbMix,
            ref bool smoothImage,
            bool showLogScale,
            ref bool logScale);
    }
}

/*
 * Contract for a modal shading dialog used with a zone set. ShowModal presents it and Free
 * releases it. Parameters passes spectrum, facies, palette, RGB, curve and smoothing settings by
 * reference, together with a get flag.
 */
namespace FENVITEC.IP.Charting.Interfaces
{
    using FENVITEC.IP.API;
    using FENVITEC.IP.Services.Interfaces.Charting;

    public interface IUserProgVariableShading
    {
        int ShowModal();
        void Free();

        void Parameters(
            bool get,
            IZoneSet interp,
            ref bool useSpectrum,
            ref bool spectrumClip,
            ref bool useFacies,
            ref bool usePalette,
            ref bool useRgb,
            ref float valueHigh,
            ref float valueLow,
            ref int colourHigh,
            ref int colourLow,
            ref IFaciesShading faciesShading,
            ref int curveNumber,
            ref string curveName,
            ref string paletteName,
            ref IRgbShading rgbMix,
            ref bool smoothImage);
    }

}

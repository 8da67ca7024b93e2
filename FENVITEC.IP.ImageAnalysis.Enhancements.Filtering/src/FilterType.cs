/*
 * Names every filter kind a FilterSettings can request; members are numbered from 0 in declaration
 * order, so Greyscale is 1 and Invert 2, and inserting a member shifts all later values.
 */
namespace FENVITEC.IP.ImageAnalysis.Enhancements.Filtering
{
    /// <summary>
    /// All types of filters that can be applied
    /// </summary>
    public enum FilterType
    {
        None = 0,
        Greyscale,
        Invert,
        HorizontalSobel,
        ColorHorizontalSobel,
        VerticalSobel,
        ColorVerticalSobel,
        AdaptiveSmooth,
        Emboss,
        ColorEmboss,
        Emboss2,
        ColorEmboss2,
        GaussianSharpen,
        Sharpen,
        Mean,
        Median,
        SimplePosterization,
        GaussianBlur,
        Blur,
        IncreaseBrightness,
        DecreaseBrightness,
        ConservativeSmooth,
        ContrastNormalize
    } 
}

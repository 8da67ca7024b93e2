/*
 * Curve pattern codes, with Unknown as the zero default value.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum CurvePattern
    {
        Unknown = 0,
        MonotonicIncreasing = 1,
        MonotonicDecreasing = 2,
        Irregular = 3
    }
}

/*
 * Curve resolution codes: Unknown is 0, Low 1 and High 2.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum CurveResolution
    {
        Unknown = 0,
        Low = 1,
        High = 2
    }
}

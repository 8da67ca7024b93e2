/*
 * Logging direction codes: Detect is 0, Uplog 1 and Downlog 2.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum LoggingDirection
	{
		Detect = 0,
		Uplog = 1,
		Downlog = 2
	}
}

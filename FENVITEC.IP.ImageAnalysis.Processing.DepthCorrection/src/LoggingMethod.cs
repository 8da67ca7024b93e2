/*
 * Logging method codes: Unknown is 0, WireLine 1 and DrillPipe 2.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum LoggingMethod
	{
		Unknown = 0,
		WireLine = 1,
		DrillPipe = 2
	}
}

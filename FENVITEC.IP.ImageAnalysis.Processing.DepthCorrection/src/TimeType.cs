/*
 * Time series kinds: Unknown, Interval, and cyclic or plain cumulative, either increasing or
 * decreasing.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum TimeType
	{
		Unknown = 0,
		Interval = 1,
		CyclicCumulativeIncreasing = 2,
		CyclicCumulativeDecreasing = 3,
		CumulativeIncreasing = 4,
		CumulativeDecreasing = 5
	}
}

/*
 * Four error severity levels, in order: None, Information, Warning and Fatal.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum ErrorSeverity
	{
		None,
		Information,
		Warning,
		Fatal
	}
}

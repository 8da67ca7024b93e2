/*
 * Two shift curve modes, coded 0 for IPShiftMode and 1 for ExternalShiftMode.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum DShiftCurveMode
	{
		IPShiftMode = 0,
		ExternalShiftMode = 1
	}
}

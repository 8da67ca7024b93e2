/*
 * Lists fifteen curve kinds with explicit codes 0 through 14, from Depth up to InformationText.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum CurveType
	{
		Depth = 0,
		ZAccel = 1,
		DeltaT = 2,
		ElapsedT = 3,
		SurfaceV = 4,
		QAccel = 5,
		Shift = 6,
		Devi = 7,
		SmoothedAccel = 8,
		ToolVelocity = 9,
		AutoCalShift = 10,
		RawShift = 11,
		Wavelength = 12,
		Information = 13,
		InformationText = 14
	}
}

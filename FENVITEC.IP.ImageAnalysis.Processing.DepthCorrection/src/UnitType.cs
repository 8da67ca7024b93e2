/*
 * Physical quantity kinds: length, velocity, acceleration, time and angle.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum UnitType
	{
		Length = 0,
		Velocity = 1,
		Acceleration = 2,
		Time = 3,
		Angle = 4
	}
}

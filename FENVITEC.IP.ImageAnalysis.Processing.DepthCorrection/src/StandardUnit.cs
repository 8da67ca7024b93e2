/*
 * Units of length, time, velocity and acceleration, with fixed integer codes from Unknown = 0 up
 * to 21. StandardUnitSymbol maps each one to display text.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
    public enum StandardUnit
	{
		Unknown = 0,
		Metres = 1,
		Feet = 2,
		Inches = 3,
		Seconds = 4,
		Centiseconds = 5,
		Milliseconds = 6,
		Minutes = 7,
		Hours = 8,
		MetresPerSecond = 9,
		MetresPerMinute = 10,
		MetresPerHour = 11,
		FeetPerSecond = 12,
		FeetPerMinute = 13,
		FeetPerHour = 14,
		MetresPerSecond2 = 15,
		G = 16,
		mG = 17,
		FeetPerSecond2 = 18,
		FeetPerMinute2 = 19,
		Milliseconds10 = 20,
		FeetPerSecond3 = 21
	}
}

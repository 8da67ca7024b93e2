/*
 * Maps each StandardUnit member to a short display symbol through one static switch. The class
 * holds no state, so its empty constructor does nothing and callers use GetSymbol directly.
 */
namespace FENVITEC.IP.ImageAnalysis.Processing.DepthCorrection
{
	public class StandardUnitSymbol
	{
		public StandardUnitSymbol()
		{
		}

		public static string GetSymbol(StandardUnit unit)
		{
			switch (unit)
			{
				// Unknown returns the word Unknown. A value outside the enum, such as
				// (StandardUnit)99, falls to the default case and returns Undefined.
				case StandardUnit.Unknown:
					return "Unknown";
				case StandardUnit.Metres:
					return "m";
				case StandardUnit.Feet:
					return "ft";
				case StandardUnit.Inches:
					return "inches";
				case StandardUnit.Seconds:
					return "s";
				case StandardUnit.Centiseconds:
					return "cs";
				case StandardUnit.Milliseconds:
					return "ms";
				case StandardUnit.Minutes:
					return "min";
				case StandardUnit.Hours:
					return "hour";
				case StandardUnit.MetresPerSecond:
					return "m/s";
				case StandardUnit.MetresPerMinute:
					return "m/min";
				case StandardUnit.MetresPerHour:
					return "m/hour";
				case StandardUnit.FeetPerSecond:
					return "ft/s";
				case StandardUnit.FeetPerMinute:
					return "ft/min";
				case StandardUnit.FeetPerHour:
					return "ft/hour";
				case StandardUnit.MetresPerSecond2:
					return "m/s2";
				case StandardUnit.G:
					return "g";
				case StandardUnit.mG:
					return "mG";
				case StandardUnit.FeetPerSecond2:
					return "ft/s2";
				// These three return the exact texts F/MN, MS10 and fps, which do not follow the
				// pattern of the entries above.
				case StandardUnit.FeetPerMinute2:
					return "F/MN";
				case StandardUnit.Milliseconds10:
					return "MS10";
				case StandardUnit.FeetPerSecond3:
					return "fps";
				default:
					return "Undefined";
			}
		}
	}
}

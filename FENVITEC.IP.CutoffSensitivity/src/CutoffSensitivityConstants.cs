/*
 * Holds shared text constants for cutoff sensitivity: a label for the all-zones choice and
 * user-facing messages for a missing well, parameter, start, stop or step, or a stop value not
 * above start.
 */
namespace FENVITEC.IP.CutoffSensitivity
{
	internal static class CutoffSensitivityConstants
	{
		internal const string AllZones = "All Zones";
		internal static class ErrorMessages
		{
			internal const string MissingWell = "Please select a well.";
			internal const string MissingParameter = "Please select a cutoff parameter.";
			internal const string MissingStart = "Please select a cutoff start value.";
			internal const string MissingStop = "Please select a cutoff stop value.";
			internal const string MissingStep = "Please select a cutoff step.";
			internal const string StopLessThanStart = "Please change the cutoff stop value to be more than the start value.";
		}
	}
}

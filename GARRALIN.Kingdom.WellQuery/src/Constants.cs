/*
 * Version strings: CurrentVersion is stamped on saved subsets, and LegacyVersion marks legacy
 * ones.
 */
namespace GARRALIN.Kingdom.WellQuery
{
	public class Constants
	{
		internal const string LegacyVersion = "Legacy";

		internal const string CurrentVersion = "0";
	}
}

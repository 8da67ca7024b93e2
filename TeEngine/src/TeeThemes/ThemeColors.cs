/*
 * Holds three fixed colour values as static read-only fields for shared use.
 */
using Borland.Vcl;
using TeeThemes.Units;

namespace TeeThemes
{
	internal struct ThemeColors
	{
		internal static readonly TColor Color1 = (TColor)(8421504);
		internal static readonly TColor Color2 = (TColor)(13421772);
		internal static readonly TColor Color3 = (TColor)(4210752);
	}
}

/*
 * Enumerates ten color reduction modes stored in a byte. In declaration order they run from rmNone
 * at 0 to rmPalette at 9.
 */
namespace TeeGIF
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeeDithering;
	using TeeQuantize;
	using System.Drawing.Imaging;
	[TUnitName("TeeGIF")]
	public enum TColorReduction : byte
	{
		rmNone,
		rmWindows20,
		rmWindows256,
		rmWindowsGray,
		rmMonochrome,
		rmGrayScale,
		rmNetscape,
		rmQuantize,
		rmQuantizeWindows,
		rmPalette
	}
}

/*
 * Enumerates two JPEG options stored in a byte: jpBestQuality is 0 and jpSpeed is 1.
 */
namespace TeeJPEG
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using System.Drawing.Imaging;
	[TUnitName("TeeJPEG")]
	public enum TJPEGPerformance : byte
	{
		jpBestQuality,
		jpSpeed
	}
}

/*
 * Declares two auto-layout structs of position and size fields for an error bar, plus byte enums
 * for which sides a bar covers and whether its width is measured in percent or pixels.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace ErrorBar
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ErrorBarPosition
	{
		public bool View3D;
		public int X;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct ErrorBarGeometry
	{
		public bool Draw3D;
		public int X;
		public int Y;
		public int AWidth;
	}

	[Borland.Delphi.TUnitName("ErrorBar")]
	public enum TErrorSeriesStyle : byte
	{
		essLeft = 0,
		essRight = 1,
		essLeftRight = 2,
		essTop = 3,
		essBottom = 4,
		essTopBottom = 5
	}

	[Borland.Delphi.TUnitName("ErrorBar")]
	public enum TErrorWidthUnits : byte
	{
		ewuPercent = 0,
		ewuPixels = 1
	}
}

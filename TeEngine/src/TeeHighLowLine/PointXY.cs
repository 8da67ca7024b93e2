/*
 * Declares a value type holding an integer x and y pair, both 0 in a default instance.
 */
namespace TeeHighLowLine
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	internal struct PointXY
	{
		public int x;
		public int y;
	}
}

/*
 * Declares one auto-layout struct pairing a value index with a series mark position.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace BigCandl
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct SeriesMarkLocation
	{
		public int ValueIndex;
		public TeEngine.TSeriesMarkPosition APosition;
	}
}

/*
 * Declares two single-int holder structs and three byte-backed enums whose members are numbered
 * consecutively from zero.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace CandleCh
{
	/// <summary>
	/// CandleValueCursor and CandleLabelCursor have identical fields but are distinct types, so the
	/// compiler rejects passing one where the other is expected.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct CandleValueCursor
	{
		public int ValueIndex;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct CandleLabelCursor
	{
		public int ValueIndex;
	}

	[Borland.Delphi.TUnitName("CandleCh")]
	public enum TCandleColorStyle : byte
	{
		cssRelativeToOpen = 0,
		cssRelativeToClose = 1
	}
	
	[Borland.Delphi.TUnitName("CandleCh")]
	public enum TCandleStyle : byte
	{
		csCandleStick = 0,
		csCandleBar = 1,
		csOpenClose = 2,
		csLine = 3
	}

	[Borland.Delphi.TUnitName("CandleCh")]
	public enum TRSIStyle : byte
	{
		rsiOpenClose = 0,
		rsiClose = 1
	}
}

/*
 * Declares byte-backed enumerations and delegate signatures tagged with the TeeProcs unit name.
 * There is no logic here, only types that other code uses as options and callbacks. Each enum is
 * stored in one byte, so its values fit in 0 to 255.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace TeeProcs {
	[TUnitName("TeeProcs")]
	public enum TDateTimeStep : byte {
		dtOneMicroSecond = 0,
		dtOneMillisecond = 1,
		dtOneSecond = 2,
		dtFiveSeconds = 3,
		dtTenSeconds = 4,
		dtFifteenSeconds = 5,
		dtThirtySeconds = 6,
		dtOneMinute = 7,
		dtFiveMinutes = 8,
		dtTenMinutes = 9,
		dtFifteenMinutes = 10,
		dtThirtyMinutes = 11,
		dtOneHour = 12,
		dtTwoHours = 13,
		dtSixHours = 14,
		dtTwelveHours = 15,
		dtOneDay = 16,
		dtTwoDays = 17,
		dtThreeDays = 18,
		dtOneWeek = 19,
		dtHalfMonth = 20,
		dtOneMonth = 21,
		dtTwoMonths = 22,
		dtThreeMonths = 23,
		dtFourMonths = 24,
		dtSixMonths = 25,
		dtOneYear = 26,
		dtNone = 27
	}
	[TUnitName("TeeProcs")]
	public enum TPanningMode : byte {
		pmNone,
		pmHorizontal,
		pmVertical,
		pmBoth
	}
	[TUnitName("TeeProcs")]
	public enum TTeeBackImageMode : byte {
		pbmStretch,
		pbmTile,
		pbmCenter,
		pbmCustom
	}
	[TUnitName("TeeProcs")]
	public enum TTeeMouseEventKind : byte {
		meDown,
		meUp,
		meMove
	}
	[TUnitName("TeeProcs")]
	public delegate void TTeePrintEvent(TCustomTeePanel Sender, TCanvas Canvas, ref TRect R);
	[TUnitName("TeeProcs")]
	public delegate int TTeeSortCompare(int a, int b);
	[TUnitName("TeeProcs")]
	public delegate void TTeeSortSwap(int a, int b);
	[TUnitName("TeeProcs")]
	public delegate void TTeeTranslateHook(TControl AControl, params TControl[] ExcludedChilds);
	[TUnitName("TeeProcs")]
	public delegate string TTeeTranslateStringHook(string Text);
	[TUnitName("TeeProcs")]
	public enum TTeeUnits : byte {
		muPercent,
		muPixels
	}
	[TUnitName("TeeProcs")]
	public enum TTeeZoomDirection : byte {
		tzdHorizontal,
		tzdVertical,
		tzdBoth
	}
	[TUnitName("TeeProcs")]
	public enum TTextFormat : byte {
		ttfNormal,
		ttfHtml
	}
}

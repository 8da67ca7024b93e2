/*
 * Defines the preview options twice. TChartPreviewOption gives each of the eleven options an
 * ordinal. The two [Flags] enums give option n the bit 1 << n, so a whole set of options fits in
 * one integer.
 */
namespace TeeEdit
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeGDIPlus;
	/// <summary>
	/// This enum is backed by a byte, so it holds only the first eight options (bits 1 to 128).
	/// cpoDragChart, cpoPrintPanel and cpoAsBitmap have no bit here.
	/// </summary>
	[Serializable][Flags][TSetElementType(typeof(TChartPreviewOption))]
	public enum ChartPreviewFlags : byte
	{
		cpoChangePrinter = 1,
		cpoSetupPrinter = 2,
		cpoResizeChart = 4,
		cpoMoveChart = 8,
		cpoChangeDetail = 16,
		cpoChangePaperOrientation = 32,
		cpoChangeMargins = 64,
		cpoProportional = 128
	}
	/// <summary>
	/// Adding an option here needs a matching bit at the same position in the [Flags] enums that
	/// point to this type.
	/// </summary>
	[TUnitName("TeeEdit")]
	public enum TChartPreviewOption : byte
	{
		cpoChangePrinter,
		cpoSetupPrinter,
		cpoResizeChart,
		cpoMoveChart,
		cpoChangeDetail,
		cpoChangePaperOrientation,
		cpoChangeMargins,
		cpoProportional,
		cpoDragChart,
		cpoPrintPanel,
		cpoAsBitmap
	}
	/// <summary>
	/// Backed by ushort so that all eleven bits fit. For example, cpoAsBitmap has ordinal 10 and is
	/// 1 &lt;&lt; 10 = 1024.
	/// </summary>
	[Serializable][TUnitName("TeeEdit")][Flags][TSetElementType(typeof(TChartPreviewOption))]
	public enum TChartPreviewOptions : ushort
	{
		cpoChangePrinter = 1,
		cpoSetupPrinter = 2,
		cpoResizeChart = 4,
		cpoMoveChart = 8,
		cpoChangeDetail = 16,
		cpoChangePaperOrientation = 32,
		cpoChangeMargins = 64,
		cpoProportional = 128,
		cpoDragChart = 256,
		cpoPrintPanel = 512,
		cpoAsBitmap = 1024
	}
}

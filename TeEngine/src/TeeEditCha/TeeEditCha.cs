/*
 * Defines chart editor options and tabs as plain ordinal enums, each paired with [Flags] set enums
 * in which member n is bit 1 << n. Also declares a callback type that receives the editor form and
 * a tab sheet.
 */
namespace TeeEditCha
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using Chart;
	using TeePenDlg;
	using TeeProcs;
	using TeeTools;
	using TeCanvas;
	using TeeGDIPlus;
	/// <summary>
	/// ChartEditorFlags and TChartEditorOptions have the same names and bit values but are separate
	/// types. Converting between them takes an explicit cast through their numeric value.
	/// </summary>
	[Serializable][Flags][TSetElementType(typeof(TChartEditorOption))]
	public enum ChartEditorFlags : ushort
	{
		ceAdd = 1,
		ceDelete = 2,
		ceChange = 4,
		ceClone = 8,
		ceDataSource = 16,
		ceTitle = 32,
		ceHelp = 64,
		ceGroups = 128,
		ceGroupAll = 256,
		ceOrderSeries = 512,
		ceAskDelete = 1024
	}
	/// <summary>
	/// The eleven options take ordinals 0 (ceAdd) to 10 (ceAskDelete). ceAskDelete, at ordinal 10,
	/// is therefore bit 1024 in the set enums.
	/// </summary>
	[TUnitName("TeeEditCha")]
	public enum TChartEditorOption : byte
	{
		ceAdd,
		ceDelete,
		ceChange,
		ceClone,
		ceDataSource,
		ceTitle,
		ceHelp,
		ceGroups,
		ceGroupAll,
		ceOrderSeries,
		ceAskDelete
	}
	/// <summary>
	/// Adding or reordering a tab here must be matched in TChartEditorHiddenTabs, where each tab's
	/// bit is 1 shifted by its ordinal.
	/// </summary>
	[TUnitName("TeeEditCha")]
	public enum TChartEditorTab : byte
	{
		cetMain,
		cetGeneral,
		cetAxis,
		cetTitles,
		cetLegend,
		cetPanel,
		cetPaging,
		cetWalls,
		cet3D,
		cetSeriesGeneral,
		cetSeriesMarks,
		cetAllSeries,
		cetSeriesData,
		cetExport,
		cetExportNative,
		cetTools,
		cetPrintPreview
	}
	[Serializable][TUnitName("TeeEditCha")][Flags][TSetElementType(typeof(TChartEditorOption))]
	public enum TChartEditorOptions : ushort
	{
		ceAdd = 1,
		ceDelete = 2,
		ceChange = 4,
		ceClone = 8,
		ceDataSource = 16,
		ceTitle = 32,
		ceHelp = 64,
		ceGroups = 128,
		ceGroupAll = 256,
		ceOrderSeries = 512,
		ceAskDelete = 1024
	}
	/// <summary>
	/// Seventeen tabs need bits up to 1 &lt;&lt; 16 = 65536 for cetPrintPreview, which is more than
	/// a ushort can hold, so this set is backed by uint.
	/// </summary>
	[Serializable][TUnitName("TeeEditCha")][Flags][TSetElementType(typeof(TChartEditorTab))]
	public enum TChartEditorHiddenTabs : uint
	{
		cetMain = 1u,
		cetGeneral = 2u,
		cetAxis = 4u,
		cetTitles = 8u,
		cetLegend = 16u,
		cetPanel = 32u,
		cetPaging = 64u,
		cetWalls = 128u,
		cet3D = 256u,
		cetSeriesGeneral = 512u,
		cetSeriesMarks = 1024u,
		cetAllSeries = 2048u,
		cetSeriesData = 4096u,
		cetExport = 8192u,
		cetExportNative = 16384u,
		cetTools = 32768u,
		cetPrintPreview = 65536u
	}
	[TUnitName("TeeEditCha")]
	public delegate void TTeeOnCreateEditor(TChartEditForm Editor, TTabSheet Tab);
}

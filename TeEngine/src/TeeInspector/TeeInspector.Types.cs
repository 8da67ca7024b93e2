/*
 * Defines the inspector's item kinds as a twelve-member byte enum. Four callback types let items
 * list entries and read or write a selected index. A value type groups a grid row, a rectangle and
 * a draw state.
 */
namespace TeeInspector
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using TeCanvas;
	using TeeProcs;
	using TeEngine;
	using TeePenDlg;
	using TeeComboLine;
	using TeeLister;
	using TeeEdiGrad;
	using TeeEditCha;
	using TeeGanttCh;
	using TeeGlassCar;
	using TeeGrid;
	using TeeLegendScrollBar;
	using TeeSeriesTextEd;
	using TeePie;
	using TeeFilters;
	using TeeSmithTA;
	using Borland.Delphi.Forms;
	using TeeGDIPlus;
	using TeeEdiPane;
	using TeeAreaCanvas;
	using TeeImageCanvas;
	using TeeBaseCanvas;
	using TeeEdiFunc;
	using TeeEdiSeri;
	using TeeDrag;
	using TeeFunnel;
	using TeePyramid;
	using TeeNumericGauge;
	using TeeTable;
	using TeeBoxPlot;
	using TeeBubblePrev;
	using TeeShadowEditor;
	using TeeNavEdit;
	using TeeTeeFont;
	using TeeProvider;
	using TeeTriSettings;
	using TeeChartGrid;
	using TeCanvas;
	using TeeMultiPanelEditor;
	using TeeGrow;
	internal struct InspectorGridState
	{
		public int ARow;
		public TRect ARect;
		public TGridDrawState AState;
	}
	/// <summary>
	/// Members run from iiBoolean at 0 to iiDouble at 11. Any code that stores or compares the byte
	/// ordinal depends on this order.
	/// </summary>
	[TUnitName("TeeInspector")]
	public enum TInspectorItemStyle : byte
	{
		iiBoolean,
		iiString,
		iiSelection,
		iiColor,
		iiPen,
		iiGradient,
		iiBrush,
		iiFont,
		iiImage,
		iiButton,
		iiInteger,
		iiDouble
	}
	[TUnitName("TeeInspector")]
	public delegate void TGetItemProc(string S, object AObject);
	/// <summary>
	/// The handler receives the item and a TGetItemProc callback, which accepts a string and an
	/// object for an entry.
	/// </summary>
	[TUnitName("TeeInspector")]
	public delegate void TGetInspectorItems(TInspectorItem Sender, TGetItemProc Proc);
	/// <summary>
	/// Index is passed by ref, so the handler can replace the value the caller holds after the
	/// call.
	/// </summary>
	[TUnitName("TeeInspector")]
	public delegate void TGetItemIndex(TInspectorItem Sender, ref int Index);
	/// <summary>
	/// Unlike TGetItemIndex, Index is passed by value here, so changes made inside the handler do
	/// not reach the caller.
	/// </summary>
	[TUnitName("TeeInspector")]
	public delegate void TSetItemIndex(TInspectorItem Sender, int Index);
}

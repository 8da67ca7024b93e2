/*
 * Embeds a chart editor form inside a panel and keeps that editor pointed at a chosen chart.
 * Setting Chart stores the chart and registers for free notification, so the panel drops its
 * reference when the chart is removed, then passes the chart to the embedded editor.
 * SelectUnderMouse asks the chart which part lies under the mouse cursor and switches the editor's
 * pages to match that part. Two static helpers handle the page switching for chart sub-pages and
 * titles. The remaining members re-declare inherited panel properties and events with designer
 * attributes, and each accessor passes straight through to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace TeeEdit
{
	[Borland.Delphi.TUnitName("TeeEdit")]
	public class TChartEditorPanel : TeeProcs.TCustomPanelNoCaption
	{
		/// <summary>
		/// Message number that the MessageMethod attribute on CMShowingChanged binds to.
		/// </summary>
		private const int CM_SHOWINGCHANGED = 0xB019;
		/// <summary>
		/// Bit mask tested against ComponentState in the constructor; when that bit is set, no
		/// editor form is created.
		/// </summary>
		private const int CsDesigning = 16;

		/// <summary>
		/// Chart being edited, or null when none is assigned or the assigned chart has been
		/// removed.
		/// </summary>
		internal Chart.TCustomChart FChart;
		/// <summary>
		/// Embedded editor form, created only in the constructor and only when the designing bit is
		/// clear; otherwise it stays null.
		/// </summary>
		internal TeeEditCha.TChartEditForm FEditor;
		/// <summary>
		/// Runs the inherited handling first, then asks the parent, if there is one, to update its
		/// control state after this panel's showing state changes.
		/// </summary>
		[MessageMethod(CM_SHOWINGCHANGED)]
		public virtual  void CMShowingChanged(ref TMessage Message) 
		{
			base.CMShowingChanged(ref  Message);
			if ( Parent != null)
			{
				Parent.UpdateControlState();
			}
		}
		
		/// <summary>
		/// Stores the chart first so the editor below receives the same value; a null Value clears
		/// both the field and the editor's chart.
		/// </summary>
		internal void SetChart(Chart.TCustomChart Value)
		{
			FChart = Value;
			if ( FChart != null)
			{
				// Registers this panel for free notification so Notification is called with
				// opRemove when the chart is freed, which keeps FChart from outliving the chart.
				Borland.Vcl.TComponentHelper.FreeNotification(FChart, this);
			}
			if ( FEditor != null)
			{
				// Forwards only when an editor exists; panels built with the designing bit set
				// have none.
				FEditor.Chart = FChart;
			}
		}
		
		/// <summary>
		/// Clears the chart reference when the component being removed is the current chart;
		/// removals of other components are passed to the base class and otherwise ignored.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			base.Notification(AComponent,Operation);
			if (Operation == TOperation.opRemove)
			{
				if ( FChart != null)
				{
					if ( Object.Equals(AComponent, FChart))
					{
						// Assigns through the Chart property rather than the field, so SetChart
						// also sets the editor's chart to null.
						Chart = null;
					}
				}
			}
		}
		
		/// <summary>
		/// Sets the default look (lowered bevel, 409 by 291 pixels), then builds the hosted editor
		/// unless the component state has the designing bit.
		/// </summary>
		public TChartEditorPanel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			BevelOuter = Borland.Vcl.TBevelCut.bvLowered;
			Width = 409;
			Height = 291;
			// Bitwise test: if ComponentState has bit 16 set, the result is nonzero and the editor
			// block is skipped.
			if ( ((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & CsDesigning) == 0)
			{
				FEditor = new TeeEditCha.TChartEditForm(this);
				// Translates the editor's controls before it is configured and shown.
				TeeProcs.Units.TeeProcs.TeeTranslateControl(FEditor);
				TeeEditCha.TChartEditForm tempLocal_FEditor = FEditor;
				// Position and size memory are turned off because the panel controls the editor's
				// bounds through alClient alignment.
				tempLocal_FEditor.RememberPosition = false;
				tempLocal_FEditor.RememberSize = false;
				// With no border and the bottom panel hidden, the form reads as part of the panel
				// rather than a separate window.
				tempLocal_FEditor.BorderStyle = TFormBorderStyle.bsNone;
				tempLocal_FEditor.PanBottom.Visible = false;
				tempLocal_FEditor.Visible = true;
				tempLocal_FEditor.Align = TAlign.alClient;
				((TControl)tempLocal_FEditor).Parent = this;
				// Show is called only when the panel already has a window handle; otherwise the
				// editor relies on the Visible flag set above.
				if ( HandleAllocated())
				{
					((TCustomForm)tempLocal_FEditor).Show();
				}
			}
		}
		
		/// <summary>
		/// Does nothing when no chart is assigned. Otherwise it converts the screen cursor position
		/// to chart client coordinates and lets CalcClickedPart fill in which part was hit, then
		/// opens the matching editor page.
		/// </summary>
		public void SelectUnderMouse()
		{
			// Starts as the default value; CalcClickedPart fills in Part plus, where relevant, the
			// series or axis that was hit.
			TeEngine.TChartClickedPart Tcp = default(TeEngine.TChartClickedPart);
			if ( Chart != null)
			{
				Chart.TCustomChart tempLocal__ = Chart;
				tempLocal__.CalcClickedPart(((TControl)(Chart)).ScreenToClient(Borland.Vcl.Units.Controls.Mouse.CursorPos), ref  Tcp);
				// Each case selects a main page and, where needed, a sub-page, then calls the
				// editor's change handler so the newly shown page initialises itself.
				switch (Tcp.Part)
				{
					// Legend: Chart main page, Legend sub-page.
					case TeEngine.TChartClickedPartStyle.cpLegend:
					{
						TeeEditCha.TChartEditForm tempLocal_Editor = Editor;
						tempLocal_Editor.MainPage.ActivePage = tempLocal_Editor.TabChart;
						tempLocal_Editor.SubPage.ActivePage = tempLocal_Editor.TabLegend;
						tempLocal_Editor.SubPageChange(this);
						break;
					}
					
					// Series and series marks share one path: the Series main page is opened, and
					// the hit series is set on the editor, its series form and the series list.
					case TeEngine.TChartClickedPartStyle.cpSeries:
					case TeEngine.TChartClickedPartStyle.cpSeriesMarks:
					{
						TeeEditCha.TChartEditForm tempLocal_Editor2 = Editor;
						tempLocal_Editor2.MainPage.ActivePage = tempLocal_Editor2.TabSeries;
						// MainPageChange runs before the series is assigned; the lines after it
						// set the series and refresh the list and tabs.
						tempLocal_Editor2.MainPageChange(this);
						tempLocal_Editor2.TheEditSeries = Tcp.ASeries;
						tempLocal_Editor2.TheFormSeries.TheSeries = tempLocal_Editor2.TheEditSeries;
						tempLocal_Editor2.LBSeries.FillSeries(tempLocal_Editor2.TheEditSeries);
						tempLocal_Editor2.SetTabSeries();
						// For a click on marks, the series form's page control is also moved to
						// its Marks tab.
						if (Tcp.Part == TeEngine.TChartClickedPartStyle.cpSeriesMarks)
						{
							TeeEdiSeri.TFormTeeSeries tempLocal_TheFormSeries = tempLocal_Editor2.TheFormSeries;
							tempLocal_TheFormSeries.PageSeries.ActivePage = tempLocal_TheFormSeries.TabMarks;
						}
						break;
					}
					
					// Axis: the hit axis is given to the editor before the sub-page change, and
					// then to the axis form itself before that form's FormShow refreshes it.
					case TeEngine.TChartClickedPartStyle.cpAxis:
					{
						TeeEditCha.TChartEditForm tempLocal_Editor3 = Editor;
						tempLocal_Editor3.MainPage.ActivePage = tempLocal_Editor3.TabChart;
						tempLocal_Editor3.TheAxis = Tcp.AAxis;
						tempLocal_Editor3.SubPage.ActivePage = tempLocal_Editor3.TabAxis;
						tempLocal_Editor3.SubPageChange(this);
						// Takes control index 0 of the axis tab and casts it to the axis form; the
						// cast throws if that control is of another type.
						TeeEdiAxis.TFormTeeAxis tempLocal_FormAxis = (TeeEdiAxis.TFormTeeAxis)((TWinControl)tempLocal_Editor3.TabAxis).get_Controls(0);
						tempLocal_FormAxis.TheAxis = Tcp.AAxis;
						tempLocal_FormAxis.FormShow(this);
						break;
					}
					
					// Title, subtitle, foot and subfoot clicks differ only in which title object
					// is passed to the shared helper.
					case TeEngine.TChartClickedPartStyle.cpTitle:
					{
						_EditTitle(this, Chart.Title);
						break;
					}
					
					case TeEngine.TChartClickedPartStyle.cpSubTitle:
					{
						_EditTitle(this, Chart.SubTitle);
						break;
					}
					
					case TeEngine.TChartClickedPartStyle.cpFoot:
					{
						_EditTitle(this, Chart.Foot);
						break;
					}
					
					case TeEngine.TChartClickedPartStyle.cpSubFoot:
					{
						_EditTitle(this, Chart.SubFoot);
						break;
					}
					
					// cpNone and any part not listed above open the Panel sub-page.
					case TeEngine.TChartClickedPartStyle.cpNone:
					default:
					{
						_SubPageChange(this, Editor.TabPanel);
						break;
					}
					
				}
			}
		}
		
		/// <summary>
		/// Opens the Chart main page, selects the given sub-tab, and calls SubPageChange with the
		/// panel as sender. It reads Self.Editor without a null check.
		/// </summary>
		private static void _SubPageChange([In] TChartEditorPanel Self, Borland.Vcl.TTabSheet ATab)
		{
			TeeEditCha.TChartEditForm tempLocal_Editor = Self.Editor;
			tempLocal_Editor.MainPage.ActivePage = tempLocal_Editor.TabChart;
			tempLocal_Editor.SubPage.ActivePage = ATab;
			tempLocal_Editor.SubPageChange(Self);
		}
		
		/// <summary>
		/// Opens the Title sub-page through _SubPageChange, then points the title form on that tab
		/// at the given title and calls its FormShow so it shows that title's settings.
		/// </summary>
		private static void _EditTitle([In] TChartEditorPanel Self, Chart.TChartTitle ATitle)
		{
			_SubPageChange(Self, Self.Editor.TabTitle);
			// The title form is expected to be control index 0 of the title tab, in the same way
			// as the axis form.
			TeeEdiTitl.TFormTeeTitle tempLocal_FormTitle = (TeeEdiTitl.TFormTeeTitle)((TWinControl)Self.Editor.TabTitle).get_Controls(0);
			tempLocal_FormTitle.TheTitle = ATitle;
			tempLocal_FormTitle.FormShow(Self);
		}

		/// <summary>
		/// Read-only access to the embedded editor, hidden from the property browser; it returns
		/// null when the editor was never created.
		/// </summary>
		[Browsable(false)]
		public TeeEditCha.TChartEditForm Editor { get {
				TeeEditCha.TChartEditForm result = FEditor;
				return result;
		}
		}
		
		
		/// <summary>
		/// Re-declares Align so it shows in the property browser with alNone as its default; both
		/// accessors pass straight to the base property.
		/// </summary>
		[Browsable(true), DefaultValue(TAlign.alNone)]
		new public TAlign Align {
			get {
				TAlign result = base.Align;
				return result;
			}
			set {
				base.Align = value;
			}
		}
		
		
		/// <summary>
		/// Default is bvLowered, matching the value the constructor assigns.
		/// </summary>
		[Browsable(true), DefaultValue(TBevelCut.bvLowered)]
		public new TBevelCut BevelOuter {
			get {
				TBevelCut result = base.BevelOuter;
				return result;
			}
			set {
				base.BevelOuter = value;
			}
		}
		
		
		/// <summary>
		/// Reading returns FChart directly; writing goes through SetChart so the free notification
		/// and the editor's chart stay in step.
		/// </summary>
		[Browsable(true)]
		public Chart.TCustomChart Chart {
			get {
				Chart.TCustomChart result = FChart;
				return result;
			}
			set {
				SetChart(value);
			}
		}
		
		
		[Browsable(true), DefaultValue(true)]
		public new bool UseDockManager {
			get {
				bool result = base.UseDockManager;
				return result;
			}
			set {
				base.UseDockManager = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(false)]
		public new bool DockSite {
			get {
				bool result = base.DockSite;
				return result;
			}
			set {
				base.DockSite = value;
			}
		}
		
		
		/// <summary>
		/// The default is declared as a short value so that it matches the cursor value the
		/// attribute describes.
		/// </summary>
		[Browsable(true), DefaultValue((short)(-12))]
		public new TCursor DragCursor {
			get {
				TCursor result = base.DragCursor;
				return result;
			}
			set {
				base.DragCursor = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(TDragMode.dmManual)]
		public new TDragMode DragMode {
			get {
				TDragMode result = base.DragMode;
				return result;
			}
			set {
				base.DragMode = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(true)]
		new public bool Enabled {
			get {
				bool result = base.Enabled;
				return result;
			}
			set {
				base.Enabled = value;
			}
		}
		
		/// <summary>
		/// The initial true is always replaced by the base result, so this only reports what the
		/// base class decides about storing Enabled.
		/// </summary>
		public bool stored_Enabled()
		{
			bool result = true;
			result = base.stored_Enabled();
			return result;
		}
		
		[Browsable(true), DefaultValue(false)]
		public new bool ParentColor {
			get {
				bool result = base.ParentColor;
				return result;
			}
			set {
				base.ParentColor = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(true)]
		public new bool ParentShowHint {
			get {
				bool result = base.ParentShowHint;
				return result;
			}
			set {
				base.ParentShowHint = value;
			}
		}
		
		
		[Browsable(true)]
		public new TPopupMenu PopupMenu {
			get {
				TPopupMenu result = base.PopupMenu;
				return result;
			}
			set {
				base.PopupMenu = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(true)]
		new public bool ShowHint {
			get {
				bool result = base.ShowHint;
				return result;
			}
			set {
				base.ShowHint = value;
			}
		}
		
		/// <summary>
		/// Passes the base class's storage decision for ShowHint through unchanged.
		/// </summary>
		public bool stored_ShowHint()
		{
			bool result = true;
			result = base.stored_ShowHint();
			return result;
		}
		
		
		[Browsable(true), DefaultValue((short)(-1))]
		new public TTabOrder TabOrder {
			get {
				TTabOrder result = base.TabOrder;
				return result;
			}
			set {
				base.TabOrder = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(false)]
		new public bool TabStop {
			get {
				bool result = base.TabStop;
				return result;
			}
			set {
				base.TabStop = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(true)]
		new public bool Visible {
			get {
				bool result = base.Visible;
				return result;
			}
			set {
				base.Visible = value;
			}
		}
		
		/// <summary>
		/// Passes the base class's storage decision for Visible through unchanged.
		/// </summary>
		public bool stored_Visible()
		{
			bool result = true;
			result = base.stored_Visible();
			return result;
		}
		
		/// <summary>
		/// Declared without the new modifier or designer attributes; both accessors pass straight
		/// to the base Anchors.
		/// </summary>
		public TAnchors Anchors { get {
				TAnchors result = base.Anchors;
				return result;
		}
			set {
				base.Anchors = value;
			}
		}
		
		/// <summary>
		/// Passes the base class's storage decision for Anchors through unchanged.
		/// </summary>
		public bool stored_Anchors()
		{
			bool result = true;
			result = base.stored_Anchors();
			return result;
		}
		
		
		[Browsable(true), DefaultValue(false)]
		public bool AutoSize {
			get {
				bool result = base.AutoSize;
				return result;
			}
			set {
				base.AutoSize = value;
			}
		}
		
		
		/// <summary>
		/// The setter's parameter carries an In attribute; assignment itself is passed to the base
		/// Constraints unchanged.
		/// </summary>
		[Browsable(true)]
		new public TSizeConstraints Constraints {
			get {
				TSizeConstraints result = base.Constraints;
				return result;
			}
			[param: In]
			set {
				base.Constraints = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(TDragKind.dkDrag)]
		public new TDragKind DragKind {
			get {
				TDragKind result = base.DragKind;
				return result;
			}
			set {
				base.DragKind = value;
			}
		}
		
		
		[Browsable(true), DefaultValue(false)]
		public new bool Locked {
			get {
				bool result = base.Locked;
				return result;
			}
			set {
				base.Locked = value;
			}
		}
		
		/// <summary>
		/// The event accessors from here on are marked Synchronized, so each get or set holds the
		/// instance lock while it reads or writes the base event.
		/// </summary>
		public TNotifyEvent OnClick { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TNotifyEvent result = base.OnClick;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnClick = value;
			}
		}
		
		/// <summary>
		/// Synchronized like the event accessors; returns the base class's storage decision for
		/// OnClick.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public bool stored_OnClick()
		{
			bool result = true;
			result = base.stored_OnClick();
			return result;
		}
		
		public TContextPopupEvent OnContextPopup { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TContextPopupEvent result = base.OnContextPopup;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnContextPopup = value;
			}
		}
		
		public TNotifyEvent OnDblClick { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TNotifyEvent result = base.OnDblClick;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnDblClick = value;
			}
		}
		
		public TDragDropEvent OnDragDrop { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TDragDropEvent result = base.OnDragDrop;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnDragDrop = value;
			}
		}
		
		public TDragOverEvent OnDragOver { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TDragOverEvent result = base.OnDragOver;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnDragOver = value;
			}
		}
		
		public TEndDragEvent OnEndDrag { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TEndDragEvent result = base.OnEndDrag;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnEndDrag = value;
			}
		}
		
		public TNotifyEvent OnEnter { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TNotifyEvent result = base.OnEnter;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnEnter = value;
			}
		}
		
		public TNotifyEvent OnExit { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TNotifyEvent result = base.OnExit;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnExit = value;
			}
		}
		
		public TKeyEvent OnKeyDown { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TKeyEvent result = base.OnKeyDown;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnKeyDown = value;
			}
		}
		
		public TKeyPressEvent OnKeyPress { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TKeyPressEvent result = base.OnKeyPress;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnKeyPress = value;
			}
		}
		
		public TKeyEvent OnKeyUp { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TKeyEvent result = base.OnKeyUp;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnKeyUp = value;
			}
		}
		
		public TMouseEvent OnMouseDown { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TMouseEvent result = base.OnMouseDown;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnMouseDown = value;
			}
		}
		
		public TNotifyEvent OnMouseEnter { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TNotifyEvent result = base.OnMouseEnter;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnMouseEnter = value;
			}
		}
		
		public TNotifyEvent OnMouseLeave { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TNotifyEvent result = base.OnMouseLeave;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnMouseLeave = value;
			}
		}
		
		public TMouseMoveEvent OnMouseMove { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TMouseMoveEvent result = base.OnMouseMove;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnMouseMove = value;
			}
		}
		
		public TMouseEvent OnMouseUp { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TMouseEvent result = base.OnMouseUp;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnMouseUp = value;
			}
		}
		
		/// <summary>
		/// Unlike most events here, OnResize uses the new modifier to hide the inherited member; it
		/// behaves the same way as the others.
		/// </summary>
		public new TNotifyEvent OnResize { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TNotifyEvent result = base.OnResize;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnResize = value;
			}
		}
		
		public TMouseWheelEvent OnMouseWheel { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TMouseWheelEvent result = base.OnMouseWheel;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnMouseWheel = value;
			}
		}
		
		public TMouseWheelUpDownEvent OnMouseWheelDown { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TMouseWheelUpDownEvent result = base.OnMouseWheelDown;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnMouseWheelDown = value;
			}
		}
		
		public TMouseWheelUpDownEvent OnMouseWheelUp { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TMouseWheelUpDownEvent result = base.OnMouseWheelUp;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnMouseWheelUp = value;
			}
		}
		
		public TStartDragEvent OnStartDrag { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TStartDragEvent result = base.OnStartDrag;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnStartDrag = value;
			}
		}
		
		public TConstrainedResizeEvent OnConstrainedResize { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TConstrainedResizeEvent result = base.OnConstrainedResize;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnConstrainedResize = value;
			}
		}
		
		public TCanResizeEvent OnCanResize { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TCanResizeEvent result = base.OnCanResize;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnCanResize = value;
			}
		}
		
		public TDockDropEvent OnDockDrop { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TDockDropEvent result = base.OnDockDrop;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnDockDrop = value;
			}
		}
		
		public TDockOverEvent OnDockOver { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TDockOverEvent result = base.OnDockOver;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnDockOver = value;
			}
		}
		
		public TEndDragEvent OnEndDock { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TEndDragEvent result = base.OnEndDock;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnEndDock = value;
			}
		}
		
		public TGetSiteInfoEvent OnGetSiteInfo { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TGetSiteInfoEvent result = base.OnGetSiteInfo;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnGetSiteInfo = value;
			}
		}
		
		public TStartDockEvent OnStartDock { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TStartDockEvent result = base.OnStartDock;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnStartDock = value;
			}
		}
		
		/// <summary>
		/// Last of the pass-through event accessors; like the others it keeps no state of its own.
		/// </summary>
		public TUnDockEvent OnUnDock { [MethodImpl(MethodImplOptions.Synchronized)]get {
				TUnDockEvent result = base.OnUnDock;
				return result;
		}
			[MethodImpl(MethodImplOptions.Synchronized)]set {
				base.OnUnDock = value;
			}
		}
		
	}
}

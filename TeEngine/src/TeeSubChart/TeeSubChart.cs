/*
 * Keeps a collection of charts drawn inside a sub-chart tool, plus the dialog that edits them.
 * Each TSubChart item owns one TInnerChart, created on first access to Chart unless the owning
 * tool is loading, and exposes its bounds through that chart. The chart is saved and loaded as a
 * binary InnerChart property rather than as a published one. TInnerChart hides titles, legend and
 * margins, and turns its own invalidation into a repaint of the owning tool, reached through the
 * IParent back-link to the item and the item's ITool. TSubChartEditor lists the tool's charts by
 * name, hosts a chart editor panel for the selected one, and adds, deletes, renames, reorders and
 * positions the charts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Runtime.ConstrainedExecution;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Design;

namespace TeeSubChart
{
	using Borland.Vcl;
	using Borland.Vcl.Design.DesignIntf;
	using Borland.Vcl.Design.DesignEditors;
	using TeeProcs;
	using Chart;
	using System.Runtime.CompilerServices;
	using Borland.Vcl.Units;
	using TeEngine;
	using TeeEvent;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using TeePenDlg;
	using TeCanvas;
	using TeeMagnifyTool;
	using TeeToolEdit;
	using TeeEdit;
	using Borland.Vcl.Design.ExptIntf;
	using Borland.VclX;
	using Borland.VclDbRtl;
	using Borland.VclDbCtrls;
	using System.Xml;
	using TeeFaderTool;
	using TeeAnnToolEdit;

	[Borland.Delphi.TUnitNameAttribute("TeeSubChart")]
	public partial class TSubChart : TCollectionItem
	{
		/// <summary>
		/// Bit of the tool's ComponentState that the constructor tests to tell whether the tool is
		/// loading.
		/// </summary>
		private const int csLoading = 1;

		static TSubChart()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeSubChart.Units.TeeSubChart).TypeHandle);
		}
		/// <summary>
		/// Created lazily by GetChart; the item frees it in Destroy and in ReadChart.
		/// </summary>
		internal TChart FChart;
		internal TRect GetBounds()
		{
			TRect result;
			result = Chart.BoundsRect;
			return result;
		}
		
		internal TChart GetChart()
		{
			TChart result;
			if (FChart == null)
			{
				// No owner is given, so this item is responsible for freeing the chart.
				TInnerChart newChart = new TInnerChart(null);
				FChart = newChart;
				((TInnerChart)(FChart)).IParent = ((TSubChart)(this));
				// Default placement as a rect: left 50, top 50, right 200, bottom 150, which is
				// 150 wide and 100 high.
				FChart.BoundsRect = new TRect(50, 50, 200, 150);
			}
			result = ((TChart)(FChart));
			return result;
		}
		
		internal int GetHeight()
		{
			int result;
			result = Chart.Height;
			return result;
		}
		
		internal int GetLeft()
		{
			int result;
			result = Chart.Left;
			return result;
		}
		
		internal int GetTop()
		{
			int result;
			result = Chart.Top;
			return result;
		}
		
		internal int GetWidth()
		{
			int result;
			result = Chart.Width;
			return result;
		}
		
		/// <summary>
		/// Stream reader for the InnerChart property: drops the current chart, reads the stream
		/// into a new inner chart, then re-links that chart to this item because the read result
		/// replaces the field.
		/// </summary>
		internal void ReadChart(TStream Stream)
		{
			object oldChart = FChart;
			try {
				SysUtils.FreeAndNil(ref oldChart);
			} finally {
				FChart = (oldChart is TChart ? ((TChart)oldChart) : null);
			}
			// A fresh TInnerChart is created first so that ReadComponent fills an existing
			// instance.
			GetChart();
			((TSubChart)(this)).FChart = ((TInnerChart)(Stream.ReadComponent(((TSubChart)(this)).FChart)));
			((TInnerChart)(FChart)).IParent = ((TSubChart)(this));
		}
		
		public TSubChart(TCollection Collection) : base(Collection)
		{
			// The owning tool is the collection's owner; a null collection leaves ITool unset.
			if (Collection != null)
				ITool = Collection.Owner() as TSubChartTool;
			// While the tool is loading from a stream the chart is not created here, because
			// ReadChart will supply it; otherwise it is created at once.
			if (ITool == null || (((int)TComponentHelper.get_ComponentState(ITool)) & csLoading) == 0)
				GetChart();
		}
		public override void Destroy()
		{
			// Disposed_ makes any Destroy call after the first do nothing.
			if (!Disposed_)
			{
				object oldChart = FChart;
				try {
					SysUtils.FreeAndNil(ref oldChart);
				} finally {
					FChart = (oldChart is TChart ? ((TChart)oldChart) : null);
				}
				base.Destroy()
;
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Copies the inner chart's settings, so assigning one item to another carries the whole
		/// chart. Only other sources go to the base copy.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TSubChart)
				Chart.Assign(((TSubChart)Source).Chart);
			else
				base.Assign(Source);
		}
		/// <summary>
		/// Reading Bounds, Left, Top, Width or Height goes through Chart, so it creates the chart
		/// if it does not exist yet.
		/// </summary>
		[Browsable(false)]
		public TRect Bounds { get { return GetBounds(); } }
		
		public TChart Chart
		{
			get
			{
				TChart result;
				result = GetChart();
				return result;
			}
			set
			{
				SetChart(value);
			}
		}
		/// <summary>
		/// Chart is not stored as an ordinary property; DefineProperties writes it as InnerChart
		/// instead.
		/// </summary>
		public bool stored_Chart()
		{
			bool result;
			result = false;
			return result;
		}
		
		/// <summary>
		/// Copies the given chart's settings into this item's own chart rather than replacing the
		/// instance.
		/// </summary>
		internal void SetChart(TChart Value)
		{
			Chart.Assign(Value);
		}
		[Browsable(true)]
		public int Height
		{
			get { return GetHeight(); }
			set { SetHeight(value); }
		}
		[Browsable(true)]
		public int Left
		{
			get { return GetLeft(); }
			set { SetLeft(value); }
		}
		[Browsable(true)]
		public int Top
		{
			get { return GetTop(); }
			set { SetTop(value); }
		}
		[Browsable(true)]
		public int Width
		{
			get { return GetWidth(); }
			set { SetWidth(value); }
		}
		
		internal void SetWidth(int Value)
		{
			Chart.Width = Value;
		}
		
		internal void SetTop(int Value)
		{
			Chart.Top = Value;
		}
		
		internal void SetLeft(int Value)
		{
			Chart.Left = Value;
		}
		
		internal void SetHeight(int Value)
		{
			Chart.Height = Value;
		}
		
		internal void WriteChart(TStream Stream)
		{
			Stream.WriteComponent(Chart);
		}
		
		/// <summary>
		/// Registers InnerChart with ReadChart and WriteChart; the final true reports that there is
		/// data, so the chart is written for every item.
		/// </summary>
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			Filer.DefineBinaryProperty("InnerChart", new TStreamProc(ReadChart), new TStreamProc(WriteChart), true);
		}
	}
	
	/// <summary>
	/// Chart embedded in a sub-chart item: it draws through its tool and reports that tool as its
	/// parent component.
	/// </summary>
	internal class TInnerChart : TChart
	{
		static TInnerChart()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeSubChart.Units.TeeSubChart).TypeHandle);
		}
		/// <summary>
		/// Back-link to the owning item; GetParentComponent, Invalidate and SetParentComponent
		/// reach the tool through it.
		/// </summary>
		internal TSubChart IParent;
		protected internal override void ReadState(TReader Reader)
		{
			base.ReadState(Reader);
			// When the reader's parent is a sub-chart tool, the chart re-links itself through
			// SetParentComponent.
			if (Reader.Parent is TSubChartTool)
				SetParentComponent(((TSubChartTool)Reader.Parent));
		}
		public override global::System.ComponentModel.Component GetParentComponent()
		{
			global::System.ComponentModel.Component result;
			// Needs IParent to be set; the parent returned is the tool, not the item.
			result = ((global::System.ComponentModel.Component)(((IParent.ITool)) as global::System.ComponentModel.Component));
			return result;
		}
		public override bool HasParent()
		{
			bool result;
			result = true;
			return result;
		}
		
		public TInnerChart(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Starts as a bare plot: no legend, titles or footers, zero margins, no outer bevel,
			// and color clNone, which the editor shows as transparent.
			Legend.Visible = false;
			Title.Visible = false;
			Foot.Visible = false;
			SubTitle.Visible = false;
			SubFoot.Visible = false;
			MarginLeft = 0;
			MarginTop = 0;
			MarginRight = 0;
			MarginBottom = 0;
			BevelOuter = TBevelCut.bvNone;
			Color = Graphics.clNone;
		}
		/// <summary>
		/// Instead of invalidating itself, the chart asks the owning tool to repaint; with no item
		/// or no tool nothing happens.
		/// </summary>
		public override void Invalidate()
		{
			if (IParent != null && IParent.ITool != null)
				IParent.ITool.Repaint();
		}
		public override void SetParentComponent(global::System.ComponentModel.Component AParent)
		{
			// Acts only for a sub-chart tool parent and a linked item whose tool differs or whose
			// FChart is not this chart. In that case it sets the item's tool, frees the chart held
			// in FChart and stores this chart there.
			if ((AParent != null) && (AParent is TSubChartTool))
				if (IParent != null && (!Object.Equals(((TSubChartTool)(IParent.ITool)),((TSubChartTool)(AParent))) || !Object.Equals(((TChart)(IParent.FChart)),((TInnerChart)(this)))))
				{
					IParent.ITool = AParent as TSubChartTool;
					object oldChart = IParent.FChart;
					try {
						SysUtils.FreeAndNil(ref oldChart);
					} finally {
						IParent.FChart = (oldChart is TChart ? ((TChart)oldChart) : null);
					}
					IParent.FChart = this;
				}
		}
		
		public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
		{
			// Moving or resizing the chart repaints the tool through Invalidate.
			base.SetBounds(ALeft, ATop, AWidth, AHeight);
			Invalidate();
		}
		/// <summary>
		/// Redeclared with a default of 0, the bvNone set in the constructor.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TBevelCut BevelOuter
		{
			get
			{
				TBevelCut result;
				result = base.BevelOuter;
				return result;
			}
			set
			{
				base.BevelOuter = value;
			}
		}
		
		public TColor Color
		{
			get
			{
				TColor result;
				result = base.Color;
				return result;
			}
			set
			{
				base.Color = value;
			}
		}
		/// <summary>
		/// Whether Color is stored follows the base rule.
		/// </summary>
		public bool stored_Color()
		{
			bool result;
			result = base.stored_Color();
			return result;
		}
		/// <summary>
		/// The margins are redeclared with default 0, matching the constructor.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(0)]
		public int MarginBottom
		{
			get
			{
				int result;
				result = base.MarginBottom;
				return result;
			}
			set
			{
				base.MarginBottom = value;
			}
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public int MarginLeft
		{
			get
			{
				int result;
				result = base.MarginLeft;
				return result;
			}
			set
			{
				base.MarginLeft = value;
			}
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public int MarginRight
		{
			get
			{
				int result;
				result = base.MarginRight;
				return result;
			}
			set
			{
				base.MarginRight = value;
			}
		}
		[Browsable(true)]
		[DefaultValue(0)]
		public int MarginTop
		{
			get
			{
				int result;
				result = base.MarginTop;
				return result;
			}
			set
			{
				base.MarginTop = value;
			}
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("TeeSubChart")]
	public partial class TSubChartEditor : TForm
	{
		static TSubChartEditor()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TeeSubChart.Units.TeeSubChart).TypeHandle);
		}
		public TPanel Panel1;
		public TListBox LBCharts;
		public TPageControl PageControl1;
		public TTabSheet TabPosition;
		public TTabSheet TabChart;
		public TLabel LLeft;
		public TEdit Edit1;
		public TUpDown UDLeft;
		public TLabel LTop;
		public TEdit Edit2;
		public TUpDown UDTop;
		public TLabel LWidth;
		public TEdit Edit3;
		public TUpDown UDWidth;
		public TLabel LHeight;
		public TEdit Edit4;
		public TUpDown UDHeight;
		public TPanel Panel2;
		public TSpeedButton BUp;
		public TSpeedButton BDown;
		public TPanel Panel3;
		public TButton BAdd;
		public TButton BDelete;
		public TButton BRename;
		public TPanel Panel4;
		public TPanel Panel5;
		public TCheckBox CBTransp;
		internal TChartEditorPanel ChartEditor;
		/// <summary>
		/// Fills the list from the tool's collection, so list index t names Charts[t]. Unnamed
		/// charts show as Chart plus their one-based position, e.g. the third as Chart3.
		/// </summary>
		public void FormShow(object Sender)
		{
			Tool = ((TSubChartTool)(base.Tag as TSubChartTool));
			LBCharts.Items.Clear();
			if (Tool != null)
			{
				int last = ((TCollection)(Tool.Charts)).Count - 1;
				for (int t = 0; t <= last; t++)
				{
					if (string.IsNullOrEmpty(Tool.Charts[t].Chart.Name))
						LBCharts.Items.Add("Chart" + SysUtils.IntToStr(t + 1));
					else
						LBCharts.Items.Add(Tool.Charts[t].Chart.Name);
				}
			}
			if (LBCharts.Items.Count > 0)
				LBCharts.ItemIndex = 0;
			// Called even for an empty list so that the buttons and tabs are updated.
			LBChartsClick(this);
		}
		
		/// <summary>
		/// Rebuilds the editor panel for the selected chart. The old panel is freed first, and a
		/// new one is parented to the chart tab with its tree hidden. The position fields and the
		/// transparency box are then loaded from the chart.
		/// </summary>
		public void LBChartsClick(object Sender)
		{
			EnableButtons();
			object oldEditor = ChartEditor;
			try {
				SysUtils.FreeAndNil(ref oldEditor);
			} finally {
				ChartEditor = (oldEditor is TChartEditorPanel ? ((TChartEditorPanel)oldEditor) : null);
			}
			if (LBCharts.ItemIndex != -1)
			{
				TChartEditorPanel newEditor = new TChartEditorPanel(this);
				ChartEditor = newEditor;
				ChartEditor.Editor.Tree.Hide();
				ChartEditor.Align = TAlign.alClient;
				ChartEditor.Parent = TabChart;
				ChartEditor.Chart = CurrentChart().Chart;
				TChart ch = CurrentChart().Chart;
				UDLeft.Position = ((short)(ch.Left));
				UDTop.Position = ((short)(ch.Top));
				UDWidth.Position = ((short)(ch.Width));
				UDHeight.Position = ((short)(ch.Height));
				CBTransp.Checked = ch.Color == Graphics.clNone;
				// Shows the new panel at once if the chart tab is already active.
				if (base.Showing)
					PageControl1Change(this);
			}
		}
		
		public void FormCreate(object Sender)
		{
			TeePenDlg.Units.TeePenDlg.TeeLoadArrowBitmaps(BUp.Glyph, BDown.Glyph);
			LBCharts.BevelInner = TBevelCut.bvNone;
		}
		
		public void BAddClick(object Sender)
		{
			string NewName;
			// The suggested name counts on from the current total: with two charts it offers
			// Chart3.
			NewName = "Chart" + SysUtils.IntToStr(((TCollection)(Tool.Charts)).Count + 1);
			// Nothing is added if the dialog is cancelled.
			if (Dialogs.InputQuery(TeeConst.Units.TeeConst.TeeMsg_NewChart, TeeConst.Units.TeeConst.TeeMsg_ChartName, ref NewName))
			{
				((TSubChart)((TCollection)(Tool.Charts)).Add()).Chart.Name = NewName;
				LBCharts.Items.Add(NewName);
				LBCharts.ItemIndex = LBCharts.Items.Count - 1;
				LBChartsClick(this);
			}
		}
		
		public void BDeleteClick(object Sender)
		{
			if (TeePenDlg.Units.TeePenDlg.TeeYesNoDelete(CurrentChartName(), null))
			{
				// Freeing the item removes it from the collection; deleting the same list row
				// keeps the list and the collection aligned.
				CurrentChart().Free();
				LBCharts.Items.Delete(LBCharts.ItemIndex);
				LBChartsClick(this);
			}
		}
		
		public void BUpClick(object Sender)
		{
			TListBox list = LBCharts;
			// The first row can't move up.
			if (list.ItemIndex > 0)
				SwapChart(list.ItemIndex, list.ItemIndex - 1);
		}
		
		public void BDownClick(object Sender)
		{
			TListBox list = LBCharts;
			// Needs a selection that is not the last row.
			if ((list.ItemIndex != -1) && (list.ItemIndex < list.Items.Count - 1))
				SwapChart(list.ItemIndex, list.ItemIndex + 1);
		}
		
		public void Edit1Change(object Sender)
		{
			// Position edits reach the chart only while the form is showing.
			if (base.Showing)
				CurrentChart().Chart.Left = UDLeft.Position;
		}
		
		public void Edit2Change(object Sender)
		{
			if (base.Showing)
				CurrentChart().Chart.Top = UDTop.Position;
		}
		
		public void Edit3Change(object Sender)
		{
			if (base.Showing)
				CurrentChart().Chart.Width = UDWidth.Position;
		}
		
		public void Edit4Change(object Sender)
		{
			if (base.Showing)
				CurrentChart().Chart.Height = UDHeight.Position;
		}
		
		public void PageControl1Change(object Sender)
		{
			// When the chart tab becomes active and its first control is the editor panel, shows
			// that panel and its inner editor.
			if (Object.Equals(PageControl1.ActivePage,TabChart))
				if (TabChart.get_Controls(0) is TChartEditorPanel)
				{
					TabChart.get_Controls(0).Show();
					((TChartEditorPanel)(TabChart.get_Controls(0))).Editor.Show();
				}
		}
		
		public void BRenameClick(object Sender)
		{
			string NewName;
			NewName = CurrentChartName();
			// Renames both the chart and its list row; a cancelled dialog changes nothing.
			if (Dialogs.InputQuery(TeeConst.Units.TeeConst.TeeMsg_RenameChart, TeeProCo.Units.TeeProCo.TeeMsg_NewName, ref NewName))
			{
				CurrentChart().Chart.Name = NewName;
				LBCharts.Items.set_Strings(LBCharts.ItemIndex, NewName);
			}
		}
		
		public void CBTranspClick(object Sender)
		{
			// Transparent means clNone with the gradient turned off; unchecking sets clBtnFace but
			// leaves the gradient off.
			if (CBTransp.Checked)
			{
				CurrentChart().Chart.Color = Graphics.clNone;
				CurrentChart().Chart.Gradient.Visible = false;
			}
			else
				CurrentChart().Chart.Color = Graphics.clBtnFace;
		}
		
		/// <summary>
		/// Relies on list rows matching collection indexes and needs a selection.
		/// </summary>
		internal TSubChart CurrentChart()
		{
			TSubChart result;
			result = Tool.Charts[LBCharts.ItemIndex];
			return result;
		}
		
		internal string CurrentChartName()
		{
			string result;
			result = CurrentChart().Chart.Name;
			// Unnamed charts get the same Chart-plus-number label that FormShow uses.
			if (string.IsNullOrEmpty(result))
				result = "Chart" + SysUtils.IntToStr(LBCharts.ItemIndex + 1);
			return result;
		}
		
		internal void EnableButtons()
		{
			// With no charts, the page control is disabled and its tabs are hidden.
			PageControl1.Enabled = LBCharts.Items.Count > 0;
			TabPosition.TabVisible = PageControl1.Enabled;
			TabChart.TabVisible = PageControl1.Enabled;
			TeeProcs.Units.TeeProcs.EnableControls(PageControl1.Enabled, new TControl[] { UDLeft, UDTop, UDWidth, UDHeight, LLeft, LTop, LWidth, LHeight });
			BUp.Enabled = LBCharts.ItemIndex > 0;
			BDown.Enabled = LBCharts.ItemIndex < LBCharts.Items.Count - 1;
			BDelete.Enabled = !(LBCharts.ItemIndex == -1);
			BRename.Enabled = BDelete.Enabled;
		}
		
		/// <summary>
		/// Swaps adjacent list rows and collection items. C is taken before the moves because
		/// setting item A's Index to B shifts the others. For example, with A=2 and B=1, item 2
		/// moves to 1 and pushes old item 1 to 2, and C.Index = 2 leaves it there.
		/// </summary>
		internal void SwapChart(int A, int B)
		{
			LBCharts.Items.Exchange(A, B);
			TSubChart C = Tool.Charts[B];
			Tool.Charts[A].Index = B;
			C.Index = A;
			EnableButtons();
		}
		
		public TSubChartEditor(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TSubChartEditor(global::System.ComponentModel.Component AOwner, [DefaultParameterValue((int)(0))] int Dummy, [DefaultParameterValue(TCustomForm.CreateOptions.ftDefault)] [In] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
	}
}

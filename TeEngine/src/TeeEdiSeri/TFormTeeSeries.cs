/*
 * Edits a single chart series in a tabbed dialog: choosing a series in CBSeries runs DN_Series,
 * which rebuilds the header, embeds a series-specific editor on TheTabSheet and reopens the
 * previously active tab, whose contents are loaded on demand by PageSeriesChange (DN_General,
 * DN_Marks or SetTabDataSource). Control change handlers write straight back to TheSeries, and
 * most of them are guarded by CanModifySeries so that the form's own loading of controls, flagged
 * by CreatingForm and ChangingPage, does not echo back into the series. The Data Source tab swaps
 * between built-in panels and an embedded editor form held in DataSourceStyle, which must agree
 * via CloseQuery before it is freed, and that also gates page switches and closing. The form
 * registers as a chart listener to repaint the colour swatch and to drop a series that gets
 * removed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using TeCanvas;
using TeeChartGrid;
using TeeCustomShapeEditor;
using TeEngine;
using TeeFormatting;
using TeeFuncEdit;
using TeeLisB;
using TeeMargins;
using TeePenDlg;
using TeeProcs;
using TeeSourceEdit;

namespace TeeEdiSeri
{
	[Borland.Delphi.TUnitName("TeeEdiSeri")]
	public partial class TFormTeeSeries : TForm, ITeeEventListener
	{
		public TCheckBox CBPersistent;
		public TPageControl PageSeries;
		public TTabSheet TheTabSheet;
		public TTabSheet TabGeneral;
		public TGroupBox GB5;
		public TLabel L27;
		public TCheckBox CBShowInLegend;
		public TComboFlat CBCursor;
		public TGroupBox GB2;
		public TLabel L15;
		public TLabel L21;
		public TEdit EPercentFormat;
		public TTabSheet TabMarks;
		public TTabSheet TabDataSource;
		public TGroupBox GBHorizAxis;
		public TComboFlat CBHorizAxis;
		public TCheckBox CBXDateTime;
		public TGroupBox GBVertAxis;
		public TComboFlat CBVertAxis;
		public TCheckBox CBYDateTime;
		public TPageControl PageControlMarks;
		public TTabSheet TabSheet1;
		public TCheckBox CBMarksVisible;
		public TCheckBox CBMarkClip;
		public TLabel L23;
		public TEdit SEMarksAngle;
		public TUpDown UDMarksAngle;
		public TLabel Label3;
		public TEdit EMarksEvery;
		public TUpDown UDEvery;
		public TCheckBox CBMultiLine;
		public TLabel LSort;
		public TComboFlat CBSort;
		public TComboFlat CBSeries;
		public TImage ImageSeries;
		public TLabel LabelSeriesClass;
		public TPanel Panel1;
		public TComboFlat CBFormat;
		public TPanel Panel2;
		public TPanel PanTop;
		public TComboFlat CBDataSourcestyle;
		public TLabel LDepth;
		public TEdit EDepth;
		public TUpDown UDDepth;
		public TCheckBox CBDepth;
		public TCheckBox CBAllVisible;
		public TPaintBox PaintBox1;
		public TPanel Panel3;
		public TComboFlat RGMarkStyle;
		public TLabel Label1;
		public TButton NewDataButton;
		public TButton EditDataButton;
		public TButton DeleteDataButton;
		public TChartGrid ChartGrid1;
		public TChartGridNavigator ChartGridNavigator1;
		public TPanel PanelRandomSource;
		public TPanel PanelSeriesSource;
		public TLabel Label2;
		public TEdit ESamples;
		public TCheckBox CBSamplesDefault;
		public TButton BApplyRandom;
		public TTabSheet TabSheet2;
		public TButtonPen BMarkLinCol;
		public TLabel L32;
		public TEdit SEArrowLength;
		public TUpDown UDArrowsLength;
		public TLabel Label4;
		public TEdit EArrowDist;
		public TUpDown UDArrowDist;
		public TButton BCalloutPointer;
		public TLabel Label11;
		public TComboFlat CBHead;
		public TLabel Label12;
		public TEdit Edit1;
		public TUpDown UDHeadSize;
		public TTimer Timer1;
		public TTabSheet TabSymbol;
		public TCheckBox CBZDateTime;
		public TButton Button1;
		public TButton Button2;
		public TButton Button3;
		public TCheckBox CBShowInEditor;
		public TLabel Label5;
		public TComboFlat CBSeriesSource;
		public TButton BApplySource;
		public TButton BClearSource;
		public TLabel Label6;
		public TComboFlat CBTextAlign;
		public TTabSheet TabMargins;
		public TCheckBox CBFontSeriesColor;
		/// <summary>
		/// Chart whose listener list this form joined in DN_Series; FormDestroy unregisters from
		/// it.
		/// </summary>
		internal TCustomAxisPanel TheChart;
		/// <summary>
		/// True from FormCreate until FormShow and while CBSeriesChange reloads controls;
		/// CanModifySeries then refuses writes to the series.
		/// </summary>
		internal bool CreatingForm;
		/// <summary>
		/// Set by PageSeriesChanging and cleared at the end of PageSeriesChange, so control values
		/// assigned while a tab is loaded are not written back; CBMarksVisibleClick also raises it
		/// briefly.
		/// </summary>
		internal bool ChangingPage;
		/// <summary>
		/// These three marks sub-editors are created once, by the first DN_Marks call, and
		/// afterwards only refreshed for each new series.
		/// </summary>
		internal TMarginsEditor IMarksMargins;
		internal TFormTeeShape IMarksObject;
		internal TFormTeeShape IMarksSymbol;
		/// <summary>
		/// Single handler slot behind OnTeeEvent; TeeEvent forwards every chart event it receives
		/// to it.
		/// </summary>
		internal TNotifyTeeEvent FOnTeeEvent;
		/// <summary>
		/// Only when true does DN_Series show CBPersistent, and only for non-template series.
		/// </summary>
		public bool IsDssGraph;
		public bool ShowTabDataSource;
		public bool ShowTabGeneral;
		public bool ShowTabMarks;
		/// <summary>
		/// Editor form currently embedded in Panel2 for the chosen data source style, or null while
		/// a built-in panel (grid, random, series source) is showing.
		/// </summary>
		public TBaseSourceEditor DataSourceStyle;
		
		/// <summary>
		/// Optional list box whose selection CBSeriesChange keeps on the edited series.
		/// </summary>
		public TChartListBox TheListBox;
		
		public void EPercentFormatChange(object Sender)
		{
			// The edit shows the format in local notation (DN_General converts with
			// DelphiToLocalFormat); the series stores the Delphi form.
			TheSeries.PercentFormat = TeeProcs.Units.TeeProcs.LocalToDelphiFormat(this.EPercentFormat.Text);
		}
		
		public void PageSeriesChange(object Sender)
		{
			// Only three tabs load their controls here; series-specific and inserted tabs are
			// filled when their editor is created.
			TPageControl pages = this.PageSeries;
			if (object.Equals(pages.ActivePage, this.TabGeneral))
			{
				DN_General(this);
			}
			else
			{
				if (object.Equals(pages.ActivePage, this.TabMarks))
				{
					DN_Marks(this);
				}
				else
				{
					if (object.Equals(pages.ActivePage, this.TabDataSource))
					{
						this.SetTabDataSource();
					}
				}
			}
			// Ends the guard raised in PageSeriesChanging now that the page's controls hold the
			// series values.
			this.ChangingPage = false;
		}
		
		public void CBSeriesChange(object Sender)
		{
			// Blocks guarded handlers while the new series' values are pushed into the controls.
			this.CreatingForm = true;
			TeCanvas.TComboFlat seriesCombo = this.CBSeries;
			// Caption of the open tab is kept so DN_Series can reopen the same tab for the new
			// series.
			string oldTab = "";
			TTabSheet activePage = this.PageSeries.ActivePage;
			if (activePage != null)
			{
				oldTab = activePage.Caption;
			}
			if (seriesCombo.ItemIndex != (-1))
			{
				this.TheSeries = seriesCombo.SelectedObject() as TChartSeries;
				if (this.TheSeries != null)
				{
					if (this.TheListBox != null)
					{
						this.TheListBox.ClearSelection();
						this.TheListBox.SelectedSeries = this.TheSeries;
					}
					// Reselecting the same series skips the full rebuild of tabs and embedded
					// editors.
					if (! object.Equals(this.TheSeries, this.LastSeries))
					{
						DN_Series(this, oldTab);
						this.LastSeries = this.TheSeries;
					}
				}
				else
				{
					SN_CBSeriesNotAvailable(this);
				}
			}
			else
			{
				SN_CBSeriesNotAvailable(this);
			}
			this.CreatingForm = false;
		}
		
		public void FormCreate(object Sender)
		{
			this.ChangingPage = false;
			this.CreatingForm = true;
			this.ShowTabDataSource = true;
			this.ShowTabGeneral = true;
			this.ShowTabMarks = true;
			this.IsDssGraph = false;
			// Slot 3 of the data source combo carries the function editor class;
			// CreateDataSourceForm creates its form from this object when index 3 is chosen.
			this.CBDataSourcestyle.DropDownCount = 12;
			this.CBDataSourcestyle.Items.set_Objects(3, TeeFuncEdit.TTeeFuncEditor.TeeFuncEditorInfo.Instance);
			this.PageSeries.ActivePage = this.TheTabSheet;
			this.PageControlMarks.ActivePage = this.TabSheet1;
		}
		
		public void RGMarkStyleClick(object Sender)
		{
			// The combo's item order must match the TSeriesMarksStyle ordering, since the index is
			// cast directly; DN_Marks applies the reverse cast.
			this.TheSeries.Marks.Style = (TSeriesMarksStyle)this.RGMarkStyle.ItemIndex;
			this.EnableMultiLine();
		}
		
		public void CBPersistentClick(object Sender)
		{
			TChartSeries series = this.TheSeries;
			if (this.CBPersistent.Checked)
			{
				series.Style = series.Style | TChartSeriesStyle.tssIsPersistent;
			}
			else
			{
				// Clears only the persistent bit and keeps the other style flags.
				series.Style = (TChartSeriesStyle)((int)series.Style & ~(int)TChartSeriesStyle.tssIsPersistent);
			}
		}
		
		public void CBYDateTimeClick(object Sender)
		{
			if (this.TheSeries != null)
			{
				this.TheSeries.YValues.DateTime = this.CBYDateTime.Checked;
			}
		}
		
		public void CBXDateTimeClick(object Sender)
		{
			if (this.TheSeries != null)
			{
				this.TheSeries.XValues.DateTime = this.CBXDateTime.Checked;
			}
		}
		
		public void CBDataSourcestyleChange(object Sender)
		{
			if (this.DataSourceStyle != null)
			{
				// The previous editor's Apply button is disabled before the editor is replaced.
				this.DataSourceStyle.BApply.Enabled = false;
			}
			switch (this.CBDataSourcestyle.ItemIndex)
			{
				// Index 0 is manual data entry and index 1 random sample data; both drop any owned
				// source and function first, and only manual mode marks the data as manual. Index
				// 2 and higher keep the current source until the new editor applies one.
				case 0:
					DN_FreeSource(this);
					this.TheSeries.ManualData = true;
					break;
				case 1:
					DN_FreeSource(this);
					break;
			}
			this.CreateDataSourceForm();
		}
		
		public void CBShowInLegendClick(object Sender)
		{
			if (this.TheSeries != null)
			{
				this.TheSeries.ShowInLegend = this.CBShowInLegend.Checked;
			}
		}
		
		public void CBCursorChange(object Sender)
		{
			// Combines the series' current cursor with the chosen combo entry to get the new
			// cursor value.
			this.TheSeries.Cursor = TeePenDlg.Units.TeePenDlg.TeeSetCursor(this.TheSeries.Cursor, this.CBCursor.CurrentItem());
		}
		
		public void SEArrowLengthChange(object Sender)
		{
			if (this.CanModifySeries())
			{
				this.TheSeries.Marks.Callout.Length = this.UDArrowsLength.Position;
			}
		}
		
		public void CBMarkClipClick(object Sender)
		{
			this.TheSeries.Marks.Clip = this.CBMarkClip.Checked;
		}
		
		public void CBMarksVisibleClick(object Sender)
		{
			this.TheSeries.Marks.Visible = this.CBMarksVisible.Checked;
			// The previous flag is saved and the guard raised so that setting CBAllVisible, which
			// fires its click handler, does not push this series' visibility onto every other
			// series.
			bool oldChangingPage = this.ChangingPage;
			this.ChangingPage = true;
			this.CBAllVisible.Checked = this.AllSeriesMarksVisible();
			this.ChangingPage = oldChangingPage;
		}
		
		public void FormDestroy(object Sender)
		{
			this.DestroySeriesForms();
			if (this.TheChart != null)
			{
				// Undoes the listener registration made in DN_Series.
				this.TheChart.RemoveListener(this);
			}
		}
		
		public void FormShow(object Sender)
		{
			this.CreatingForm = false;
			// Optional global hooks run once the form is shown and the series is known, with the
			// series' parent chart as argument.
			if (TeeEdiSeri.Units.TeeEdiSeri.InternalOnCreateEditSeries != null && this.TheSeries != null)
			{
				TeeEdiSeri.Units.TeeEdiSeri.InternalOnCreateEditSeries(this, this.TheSeries.ParentChart as Chart.TCustomChart);
			}
			if (TeeEdiSeri.Units.TeeEdiSeri.InternalOnCreateEditSeriesObj != null && this.TheSeries != null)
			{
				TeeEdiSeri.Units.TeeEdiSeri.InternalOnCreateEditSeriesObj(this, this.TheSeries.ParentChart as Chart.TCustomChart);
			}
			if (this.TheSeries != null)
			{
				// The Show in editor check box is visible only while the series is in design mode.
				this.CBShowInEditor.Visible = (TComponentHelper.get_ComponentState(this.TheSeries) & TComponentState.csDesigning) != 0;
				this.CBShowInEditor.Checked = this.TheSeries.ShowInEditor;
			}
		}
		
		public void SEMarksAngleChange(object Sender)
		{
			if (this.CanModifySeries())
			{
				this.TheSeries.Marks.Angle = this.UDMarksAngle.Position;
			}
		}
		
		public void CBHorizAxisChange(object Sender)
		{
			TeCanvas.TComboFlat axisCombo = this.CBHorizAxis;
			// Items 0 to 2 are the built-in axes and are cast straight to THorizAxis, matching
			// DN_General's order (top, bottom, both); later items come from FillAxis and carry
			// their custom axis object.
			if (axisCombo.ItemIndex < 3)
			{
				this.TheSeries.HorizAxis = (THorizAxis)((THorizAxis)axisCombo.ItemIndex);
			}
			else
			{
				this.TheSeries.HorizAxis = THorizAxis.aCustomHorizAxis;
				this.TheSeries.CustomHorizAxis = axisCombo.SelectedObject() as TChartAxis;
			}
		}
		
		public void CBVertAxisChange(object Sender)
		{
			TeCanvas.TComboFlat axisCombo = this.CBVertAxis;
			// As for the horizontal combo: 0 left, 1 right, 2 both, then custom vertical axes from
			// FillAxis.
			if (axisCombo.ItemIndex < 3)
			{
				this.TheSeries.VertAxis = (TVertAxis)((TVertAxis)axisCombo.ItemIndex);
			}
			else
			{
				this.TheSeries.VertAxis = TVertAxis.aCustomVertAxis;
				this.TheSeries.CustomVertAxis = axisCombo.SelectedObject() as TChartAxis;
			}
		}
		
		public void EMarksEveryChange(object Sender)
		{
			if (this.CanModifySeries())
			{
				this.TheSeries.Marks.DrawEvery = this.UDEvery.Position;
			}
		}
		
		public void CBMultiLineClick(object Sender)
		{
			this.TheSeries.Marks.MultiLine = this.CBMultiLine.Checked;
		}
		
		public void CBSortChange(object Sender)
		{
			TChartSeries series = this.TheSeries;
			// Only the mandatory value list is ever sorted from here; the other list is always
			// reset to unordered first.
			series.NotMandatoryValueList.Order = TChartListOrder.loNone;
			// Combo order is 0 ascending, 1 descending, 2 none, matching the mapping in
			// DN_General; CheckOrder runs only when an order was chosen.
			if (this.CBSort.ItemIndex == 2)
			{
				series.MandatoryValueList.Order = TChartListOrder.loNone;
			}
			else
			{
				if (this.CBSort.ItemIndex == 0)
				{
					series.MandatoryValueList.Order = TChartListOrder.loAscending;
				}
				else
				{
					series.MandatoryValueList.Order = TChartListOrder.loDescending;
				}
				series.CheckOrder();
			}
		}
		
		public void CBFormatChange(object Sender)
		{
			this.TheSeries.ValueFormat = TeeProcs.Units.TeeProcs.LocalToDelphiFormat(this.CBFormat.Text);
		}
		
		public void PageSeriesChanging(object Sender, ref bool AllowChange)
		{
			// A page switch is refused when the embedded data source editor refuses to close.
			AllowChange = this.CheckCanClose();
			// When the form's owner drives the change, ChangingPage is left as it was.
			if (! object.Equals(Sender, TComponentHelper.get_Owner(this)))
			{
				this.ChangingPage = AllowChange;
			}
		}
		
		public void CBDepthClick(object Sender)
		{
			if (this.CanModifySeries())
			{
				// Depth -1 stands for automatic depth; DN_General shows it as the checked box with
				// the up-down at 0.
				if (this.CBDepth.Checked)
				{
					this.TheSeries.Depth = -1;
				}
				else
				{
					this.TheSeries.Depth = this.UDDepth.Position;
				}
			}
		}
		
		public void EDepthChange(object Sender)
		{
			if (this.CanModifySeries())
			{
				this.TheSeries.Depth = this.UDDepth.Position;
				// Typing an explicit depth turns off the automatic-depth box.
				this.CBDepth.Checked = false;
			}
		}
		
		public void FormCloseQuery(object Sender, ref bool CanClose)
		{
			CanClose = this.CheckCanClose();
		}
		
		public void CBAllVisibleClick(object Sender)
		{
			if (this.CanModifySeries())
			{
				TCustomAxisPanel chart = this.TheSeries.ParentChart;
				int i = 0;
				// The do/while with i++ != last visits indexes 0 through last inclusive, and the
				// first <= last test skips it for a chart with no series; the same pattern is used
				// throughout the form.
				int last = chart.SeriesCount() - 1;
				int first = i;
				if (first <= last)
				{
					do
					{
						chart[i].Marks.Visible = this.CBAllVisible.Checked;
					} while (i++ != last);
				}
				// Setting this check box fires CBMarksVisibleClick, which recomputes CBAllVisible
				// under the ChangingPage guard.
				this.CBMarksVisible.Checked = this.CBAllVisible.Checked;
			}
		}
		
		public void PaintBox1Paint(object Sender)
		{
			if (this.TheSeries != null)
			{
				TCanvas canvas = this.PaintBox1.Canvas;
				canvas.Brush.Style = TBrushStyle.bsSolid;
				canvas.Brush.Color = this.PaintBox1.Color;
				TRect r = this.PaintBox1.ClientRect;
				// The fill area is shrunk by 4 pixels top and bottom before the series' legend
				// symbol is drawn into it.
				Borland.Vcl.Units.Windows.InflateRect(ref r, 0, -4);
				canvas.FillRect(r);
				Chart.Units.Chart.PaintSeriesLegend(this.TheSeries, this.PaintBox1.Canvas, r, null);
			}
		}
		
		public void PaintBox1Click(object Sender)
		{
			if (this.TheSeries != null)
			{
				TColor tmpColor = this.TheSeries.SeriesColor;
				if (TeCanvas.Units.TeCanvas.EditColorDialog(this, ref tmpColor))
				{
					// Only a confirmed colour is applied; cancelling the dialog changes nothing.
					this.TheSeries.SeriesColor = tmpColor;
					this.PaintBox1.Repaint();
				}
			}
		}
		
		public void CBSamplesDefaultClick(object Sender)
		{
			if (this.CBSamplesDefault.Checked)
			{
				// Writing the text fires ESamplesChange, which stores this count and recomputes
				// the default check box.
				this.ESamples.Text = Borland.Vcl.Units.SysUtils.IntToStr(this.TheSeries.NumSampleValues());
				this.CBSamplesDefault.Enabled = false;
			}
		}
		
		public void ESamplesChange(object Sender)
		{
			// Text that is not a number gives 0, which the series treats as "use the default
			// sample count" (see CheckCBSamples).
			int Num = Borland.Vcl.Units.SysUtils.StrToIntDef(this.ESamples.Text, 0);
			this.TheSeries.INumSampleValues = Num;
			this.CheckCBSamples();
			this.BApplyRandom.Enabled = true;
		}
		
		public void BApplyRandomClick(object Sender)
		{
			// Random data replaces any source: the source link is dropped before samples are
			// generated with the stored count, 0 included.
			this.TheSeries.DataSource = null;
			int tmp = this.TheSeries.INumSampleValues;
			if (tmp == 0)
			{
				this.TheSeries.FillSampleValues(0);
			}
			else
			{
				this.TheSeries.FillSampleValues(tmp);
			}
		}
		
		public void EArrowDistChange(object Sender)
		{
			if (this.CanModifySeries())
			{
				this.TheSeries.Marks.Callout.Distance = this.UDArrowDist.Position;
			}
		}
		
		public void BCalloutPointerClick(object Sender)
		{
			TeePoEdi.Units.TeePoEdi.EditSeriesPointer(this, this.TheSeries.Marks.Callout);
		}
		
		public void CBHeadChange(object Sender)
		{
			if (this.CanModifySeries())
			{
				this.TheSeries.Marks.Callout.ArrowHead = (TArrowHeadStyle)this.CBHead.ItemIndex;
			}
		}
		
		public void Edit1Change(object Sender)
		{
			if (this.CanModifySeries())
			{
				this.TheSeries.Marks.Callout.ArrowHeadSize = this.UDHeadSize.Position;
			}
		}
		
		/// <summary>
		/// Edits typed into the data grid are pushed to the chart by refreshing the grid's series.
		/// </summary>
		public void ChartGrid1SetEditText(object Sender, int ACol, int ARow, [In] string Value)
		{
			if (this.ChartGrid1.Series != null)
			{
				this.ChartGrid1.Series.RefreshSeries();
			}
		}
		
		public void Timer1Timer(object Sender)
		{
			// One-shot timer started by CreateDataSourceForm; it turns itself off, then clears and
			// reselects the data source page after the new editor form is embedded.
			this.Timer1.Enabled = false;
			this.PageSeries.ActivePage = null;
			this.PageSeries.ActivePage = this.TabDataSource;
		}
		
		public void CBZDateTimeClick(object Sender)
		{
			TeEngine.TChartValueList L = this.FindZList();
			if (L != null)
			{
				L.DateTime = this.CBZDateTime.Checked;
			}
			else
			{
				// A series without a depth-axis value list cannot take this option, so the box is
				// hidden.
				this.CBZDateTime.Hide();
			}
		}
		
		public void Button1Click(object Sender)
		{
			this.CBFormat.Text = TFormatEditor.Change(TFormatEditor.TFormatEditorContext.Instance, this, this.CBFormat.Text, true);
			// Applies the format picked in the format editor the same way a typed change would.
			this.CBFormatChange(this);
		}
		
		public void Button2Click(object Sender)
		{
			this.EPercentFormat.Text = TFormatEditor.Change(TFormatEditor.TFormatEditorContext.Instance, this, this.EPercentFormat.Text, true);
			this.EPercentFormatChange(this);
		}
		
		public void Button3Click(object Sender)
		{
			// Clearing the data also switches the source style to manual entry and rebuilds the
			// data source panel.
			this.TheSeries.Clear();
			this.CBDataSourcestyle.ItemIndex = 0;
			this.CBDataSourcestyleChange(this);
		}
		
		public void CBShowInEditorClick(object Sender)
		{
			this.TheSeries.ShowInEditor = this.CBShowInEditor.Checked;
		}
		
		public void CBSeriesSourceChange(object Sender)
		{
			this.BApplySource.Enabled = true;
		}
		
		public void BApplySourceClick(object Sender)
		{
			// With no combo selection SelectedObject yields null, so the series loses its source;
			// BClearSourceClick relies on this.
			this.TheSeries.DataSource = this.CBSeriesSource.SelectedObject() as System.ComponentModel.Component;
			this.BApplySource.Enabled = false;
			this.BClearSource.Enabled = ! (this.CBSeriesSource.ItemIndex == -1);
		}
		
		public void BClearSourceClick(object Sender)
		{
			this.CBSeriesSource.ItemIndex = -1;
			this.BApplySourceClick(this);
		}
		
		public void PageControlMarksChange(object Sender)
		{
			this.IMarksObject.PC1Change(Sender);
		}
		
		public void CBTextAlignChange(object Sender)
		{
			if (this.CanModifySeries())
			{
				this.TheSeries.Marks.TextAlign = (TAlignment)this.CBTextAlign.ItemIndex;
			}
		}
		
		public void CBFontSeriesColorClick(object Sender)
		{
			this.TheSeries.Marks.FontSeriesColor = this.CBFontSeriesColor.Checked;
		}
		
		internal TForm AddToTab(TForm AForm, TTabSheet ATab, MarshalByRefObject AObject)
		{
			// Fills the tab with the given form, translates its captions and embeds it on ATab
			// with AObject as the object it edits.
			TForm Result = AForm;
			Result.Align = TAlign.alClient;
			TeeProcs.Units.TeeProcs.TeeTranslateControl(Result);
			TeePenDlg.Units.TeePenDlg.AddFormTo(Result, ATab, AObject);
			return Result;
		}
		
		internal bool AllSeriesMarksVisible()
		{
			// Returns true for a chart with no series; stops at the first series whose marks are
			// hidden.
			bool Result = true;
			TCustomAxisPanel chart = this.TheSeries.ParentChart;
			int i = 0;
			int last = chart.SeriesCount() - 1;
			int first = i;
			if (first <= last)
			{
				do
				{
					if (! chart[i].Marks.Visible)
					{
						Result = false;
						break;
					}
				} while (i++ != last);
			}
			return Result;
		}
		
		internal bool CanModifySeries()
		{
			// Handlers that check this write to the series only when it exists and no loading
			// (CreatingForm) or page switch (ChangingPage) is in progress.
			bool Result = (! this.CreatingForm && ! this.ChangingPage && this.TheSeries != null);
			return Result;
		}
		
		internal bool CheckCanClose()
		{
			bool Result;
			if (this.DataSourceStyle != null)
			{
				// The embedded editor gets a veto, so unapplied or invalid source settings can
				// block a tab switch or closing the form.
				Result = ((TCustomForm)this.DataSourceStyle).CloseQuery();
			}
			else
			{
				Result = true;
			}
			return Result;
		}
		
		internal void CheckCBSamples()
		{
			int NumSamples = this.TheSeries.INumSampleValues;
			// The default box is ticked when the stored count is 0 (meaning default) or equals the
			// series' default count, e.g. 0 or 25 when NumSampleValues() returns 25; it is
			// disabled while ticked, so only typing a different number unticks it.
			this.CBSamplesDefault.Checked = ((NumSamples == 0) || (NumSamples == this.TheSeries.NumSampleValues()));
			this.CBSamplesDefault.Enabled = ! this.CBSamplesDefault.Checked;
		}
		
		internal void DestroyDataSourceForm()
		{
			// The editor is freed only if it agrees to close; if not, DataSourceStyle stays set
			// and CreateDataSourceForm leaves it in place.
			if (this.DataSourceStyle != null && ((TCustomForm)this.DataSourceStyle).CloseQuery())
			{
				object tmpEditor = this.DataSourceStyle;
				// FreeAndNil clears the local, so DataSourceStyle becomes null after the cast
				// below.
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpEditor);
				this.DataSourceStyle = tmpEditor as TBaseSourceEditor;
			}
		}
		
		internal void EnableMultiLine()
		{
			TCheckBox multiLineBox = this.CBMultiLine;
			TSeriesMarksStyle markStyle = this.TheSeries.Marks.Style;
			// Multi-line marks are offered only for these five mark styles; for every other style
			// the box is greyed.
			multiLineBox.Enabled = markStyle == TSeriesMarksStyle.smsLabelPercent ||
			                       markStyle == TSeriesMarksStyle.smsLabelValue ||
			                       markStyle == TSeriesMarksStyle.smsPercentTotal ||
			                       markStyle == TSeriesMarksStyle.smsLabelPercentTotal ||
			                       markStyle == TSeriesMarksStyle.smsXY;
		}
		
		internal void FillAxis(TStrings Items, bool Horizontal)
		{
			// The first three items (the built-in axes) are kept and earlier custom-axis entries
			// are dropped before the list is rebuilt.
			while (Items.Count > 3)
			{
				Items.Delete(Items.Count - 1);
			}
			TCustomAxisPanel chart = this.TheSeries.ParentChart;
			// Custom axes start at index 6 of the chart's axis list and are numbered from 0 in the
			// caption; with 8 axes, indexes 6 and 7 become entries 0 and 1 when their orientation
			// matches.
			int i = 6;
			int last = chart.Axes.Count - 1;
			int first = i;
			if (first <= last)
			{
				do
				{
					// An axis is added only when its orientation matches the requested one.
					if (chart.Axes[i].Horizontal & Horizontal || (! chart.Axes[i].Horizontal && ! Horizontal))
					{
						Items.AddObject(TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor + " " + Borland.Vcl.Units.SysUtils.IntToStr(i - 6), chart.Axes[i]);
					}
				} while (i++ != last);
			}
		}
		
		internal TChartValueList FindZList()
		{
			// The Z values are the value list bound to the depth axis, or failing that to the top
			// depth axis; null when the series has neither.
			TChartValueList Result = this.TheSeries.ValueListOfAxis(this.TheSeries.ParentChart.DepthAxis);
			if (Result == null)
			{
				Result = this.TheSeries.ValueListOfAxis(this.TheSeries.ParentChart.DepthTopAxis);
			}
			return Result;
		}
		
		internal void SetTabDataSource()
		{
			// The old index is remembered so the editor is rebuilt only when the detected style
			// differs; DN_Series sets it to -1 to force a rebuild.
			int tmp = this.CBDataSourcestyle.ItemIndex;
			// Detection order: a function gives index 3; no source gives random (1) when there are
			// X values and the data is not marked manual, else manual (0); a series source gives
			// 2; any other source is matched against the registered source classes.
			if (this.TheSeries.FunctionType != null)
			{
				this.CBDataSourcestyle.ItemIndex = 3;
			}
			else
			{
				if (this.TheSeries.DataSource == null)
				{
					TChartSeries series = this.TheSeries;
					if (series.XValues.Count > 0 && ! this.TheSeries.ManualData)
					{
						this.CBDataSourcestyle.ItemIndex = 1;
					}
					else
					{
						this.CBDataSourcestyle.ItemIndex = 0;
					}
				}
				else
				{
					if (this.TheSeries.DataSource as TChartSeries != null)
					{
						this.CBDataSourcestyle.ItemIndex = 2;
					}
					else
					{
						TTeeSeriesSource.SourceClass TmpSource = null;
						int i = 0;
						int last = TeEngine.Units.TeEngine.TeeSources().Count - 1;
						int first = i;
						if (first <= last)
						{
							do
							{
								if ((Borland.Delphi.Units.System.GetMetaFromObject(TeEngine.Units.TeEngine.TeeSources().get_Items(i)) as TTeeSeriesSource.SourceClass).HasSeries(this.TheSeries))
								{
									TmpSource = Borland.Delphi.Units.System.GetMetaFromObject(TeEngine.Units.TeEngine.TeeSources().get_Items(i)) as TTeeSeriesSource.SourceClass;
									break;
								}
							} while (i++ != last);
						}
						TeCanvas.TComboFlat combo = this.CBDataSourcestyle;
						if (TmpSource != null)
						{
							combo.ItemIndex = combo.Items.IndexOfObject(TmpSource);
						}
						else
						{
							combo.ItemIndex = 0;
						}
					}
				}
			}
			if (this.CBDataSourcestyle.ItemIndex != tmp)
			{
				this.CreateDataSourceForm();
			}
		}
		
		protected internal void TeeEvent(TTeeEvent Event)
		{
			// Events arriving while the form is being destroyed are ignored.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
			{
				if (Event as TTeeSeriesEvent != null)
				{
					TTeeSeriesEvent seriesEvent = Event as TTeeSeriesEvent;
					if (seriesEvent.Event == TChartSeriesEvent.seChangeColor)
					{
						this.PaintBox1.Invalidate();
					}
					else
					{
						// When the edited series is removed, its editors are freed and the series
						// selection is re-read from the combo.
						if (seriesEvent.Event == TChartSeriesEvent.seRemove && object.Equals(seriesEvent.Series, this.TheSeries))
						{
							this.DestroySeriesForms();
							this.TheSeries = null;
							this.CBSeriesChange(this);
						}
					}
				}
				// Every event that gets past the destroying check is passed on to the optional
				// external handler, whether or not it concerned the edited series.
				if (this.get_OnTeeEvent() != null)
				{
					this.get_OnTeeEvent()(this, Event);
				}
			}
		}
		
		void ITeeEventListener.TeeEvent(TTeeEvent Event)
		{
			this.TeeEvent(Event);
		}
		
		protected internal void CreateDataSourceForm()
		{
			// If the current editor refuses to close it remains, and nothing below runs.
			this.DestroyDataSourceForm();
			if (this.DataSourceStyle == null)
			{
				TComboFlat combo = this.CBDataSourcestyle;
				// All built-in data source controls are hidden first so exactly one panel or
				// editor shows for the chosen index.
				this.NewDataButton.Visible = false;
				this.EditDataButton.Visible = false;
				this.DeleteDataButton.Visible = false;
				this.ChartGrid1.Visible = false;
				this.ChartGridNavigator1.Visible = false;
				this.PanelRandomSource.Visible = false;
				this.PanelSeriesSource.Visible = false;
				switch (combo.ItemIndex)
				{
					case 0:
						this.ChartGrid1.Chart = this.TheSeries.ParentChart as Chart.TCustomChart;
						this.ChartGrid1.Series = this.TheSeries;
						this.ChartGrid1.Visible = true;
						this.ChartGridNavigator1.Visible = true;
						break;
					case 1:
						this.PanelRandomSource.Visible = true;
						// A stored count of 0 means default, so the edit shows the series' default
						// count instead.
						int tmpSamples = this.TheSeries.INumSampleValues;
						this.CheckCBSamples();
						if (tmpSamples == 0)
						{
							tmpSamples = this.TheSeries.NumSampleValues();
						}
						this.ESamples.Text = Borland.Vcl.Units.SysUtils.IntToStr(tmpSamples);
						this.PanelRandomSource.BringToFront();
						break;
					case 2:
						this.PanelSeriesSource.Visible = true;
						this.CBSeriesSource.Clear();
						TeeFuncEdit.Units.TeeFuncEdit.FillSeriesSources(null, this.CBSeriesSource.Items, this.TheSeries, false);
						// Preselects the current source if it is in the list; otherwise the index
						// is -1 and Clear is disabled.
						this.CBSeriesSource.ItemIndex = this.CBSeriesSource.Items.IndexOfObject(this.TheSeries.DataSource);
						this.PanelSeriesSource.BringToFront();
						this.BClearSource.Enabled = ! (this.CBSeriesSource.ItemIndex == -1);
						this.BApplySource.Enabled = false;
						break;
					default:
						TCustomForm F;
						if (combo.ItemIndex == 3)
						{
							// Index 3 holds the function editor class set in FormCreate; indexes 4
							// and up hold registered source classes added by
							// SN_FillDataSourceCombo.
							F = ((Borland.Delphi.Units.System.GetMetaFromObject(combo.SelectedObject()) as TForm.FormFactory).Create(this) as TForm);
						}
						else
						{
							TTeeSeriesSource.SourceClass source = Borland.Delphi.Units.System.GetMetaFromObject(combo.SelectedObject()) as TTeeSeriesSource.SourceClass;
							if (source.HasNew())
							{
								// For sources that can create data, each New, Edit and Delete
								// button is shown only if it has a click handler assigned.
								DN_ShowHideButton(this.NewDataButton);
								DN_ShowHideButton(this.EditDataButton);
								DN_ShowHideButton(this.DeleteDataButton);
							}
							F = (source.Editor() as object as TForm.FormFactory).Create(this) as TForm;
						}
						this.DataSourceStyle = F as object as TBaseSourceEditor;
						this.DataSourceStyle.Align = TAlign.alClient;
						TeePenDlg.Units.TeePenDlg.AddFormTo(this.DataSourceStyle, this.Panel2, this.TheSeries);
						this.DataSourceStyle.Translate();
						// Starts the one-shot refresh of the data source tab done in Timer1Timer.
						this.Timer1.Enabled = true;
						break;
				}
			}
		}
		
		public void DestroySeriesForms()
		{
			// Freeing a control removes it from the list, so index 0 is freed until none are left.
			while (this.TheTabSheet.ControlCount > 0)
			{
				this.TheTabSheet.get_Controls(0).Free();
			}
			TPageControl pages = this.PageSeries;
			int i = 0;
			while (i < pages.PageCount)
			{
				TTabSheet page = pages.get_Pages(i);
				// Pages added through InsertSeriesForm are emptied and, unless first or being
				// destroyed, freed; the counter moves on only when a page survives, because
				// freeing one shifts the later pages down.
				if (! object.Equals(page, this.TheTabSheet) && ! object.Equals(page, this.TabGeneral) && ! object.Equals(page, this.TabMarks) && ! object.Equals(page, this.TabDataSource))
				{
					while (page.ControlCount > 0)
					{
						page.get_Controls(0).Free();
					}
					if (page.PageIndex > 0 && (TComponentHelper.get_ComponentState(page.PageControl) & TComponentState.csDestroying) == 0 && (TComponentHelper.get_ComponentState(page) & TComponentState.csDestroying) == 0)
					{
						page.Free();
					}
					else
					{
						i++;
					}
				}
				else
				{
					i++;
				}
			}
			// The data source editor goes too, subject to its own CloseQuery.
			this.DestroyDataSourceForm();
		}
		
		public void FillAxes()
		{
			this.FillAxis(this.CBHorizAxis.Items, true);
			this.FillAxis(this.CBVertAxis.Items, false);
		}
		
		[Borland.Delphi.TMethod(4)]
		public static TCustomForm InsertSeriesForm(TeeSeriesFormInfo Self, TControl AParent, [Borland.Delphi.TAliasType(typeof(TForm.FormFactory))] TForm.FormFactory EditorClass, int Position, [In] string EditorTabName, MarshalByRefObject AnObject)
		{
			TCustomForm Result;
			// When the parent belongs to a TFormTeeSeries, the editor is placed on a new tab of
			// its page control at Position with the given caption; otherwise a free-standing form
			// is created that holds the edited object in its Tag.
			if (AParent != null && TComponentHelper.get_Owner(AParent) != null && TComponentHelper.get_Owner(AParent) as object as TFormTeeSeries != null)
			{
				TTabSheet NewTab = new TTabSheet(TComponentHelper.get_Owner(AParent));
				NewTab.PageControl = (TComponentHelper.get_Owner(AParent) as object as TFormTeeSeries).PageSeries;
				NewTab.PageIndex = Position;
				NewTab.Caption = EditorTabName;
				Result = (TComponentHelper.get_Owner(AParent) as object as TFormTeeSeries).AddToTab(EditorClass.Create(TComponentHelper.get_Owner(AParent)) as TForm, NewTab, AnObject);
			}
			else
			{
				Result = (EditorClass.Create(AParent) as TForm);
				Result.Caption = EditorTabName;
				Result.Tag = AnObject;
			}
			return Result;
		}
		
		[Borland.Delphi.TMethod(4)]
		public static TFormTeeShape MarkSymbolsForm(TeeSeriesFormInfo Self, System.ComponentModel.Component AOwner, TeEngine.TSeriesMarksSymbol Symbol, [DefaultParameterValue(null)] TWinControl AParent)
		{
			// The shape editor is adapted for a mark symbol: the back-colour button is hidden and
			// replaced at the same spot by a Visible check box, and the text tab is hidden.
			TFormTeeShape Result = TFormTeeShape.CreateForm(TFormTeeShape.ShapeKind.Instance, null, Symbol, AParent);
			Result.BBackColor.Hide();
			Result.PC1.HandleNeeded();
			Result.TabText.TabVisible = false;
			TCheckBox CBVisible = new TCheckBox(Result);
			CBVisible.Left = Result.BBackColor.Left;
			CBVisible.Top = Result.BBackColor.Top;
			CBVisible.Width = Result.BBackColor.Width;
			CBVisible.Caption = "&Visible";
			CBVisible.Checked = Symbol.Visible;
			CBVisible.OnClick = Result.CBVisibleChecked;
			CBVisible.Parent = Result.TabFormat;
			return Result;
		}
		
		public void SetCBSeries()
		{
			if (this.TheSeries != null)
			{
				// Selecting the series in the combo and running the change handler loads the whole
				// form for it; with no series the page control is hidden.
				this.CBSeries.ItemIndex = this.CBSeries.Items.IndexOfObject(this.TheSeries);
				this.CBSeriesChange(this);
			}
			else
			{
				this.PageSeries.Visible = false;
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyTeeEvent get_OnTeeEvent()
		{
			TNotifyTeeEvent Result = this.FOnTeeEvent;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnTeeEvent(TNotifyTeeEvent Value)
		{
			this.FOnTeeEvent = Value;
		}
		
		[Browsable(false)]
		public event TNotifyTeeEvent OnTeeEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnTeeEvent(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				set_OnTeeEvent(null);
			}
		}
		
		static TFormTeeSeries()
		{
			// Runs the unit's static initialisation before this form type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEdiSeri.Units.TeeEdiSeri).TypeHandle);
		}
		
		public TFormTeeSeries(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		[Borland.Delphi.TIdentifier("CreateNew")]
		public TFormTeeSeries(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.CreateOptions))] TCustomForm.CreateOptions Options) : base(AOwner, Dummy, Options)
		{
		}
		
		private static void DN_Marks([In] TFormTeeSeries Self)
		{
			if (Self.IMarksObject == null)
			{
				Self.IMarksObject = TeeCustomShapeEditor.Units.TeeCustomShapeEditor.InsertTeeObjectForm(Self.PageControlMarks, null);
				// The symbol editor is built on TabSymbol and the margins editor on TabMargins;
				// all three are later refreshed against the current series' marks.
				Self.IMarksSymbol = TFormTeeSeries.MarkSymbolsForm(Borland.Delphi.Units.System.GetMetaFromObject(Self) as TFormTeeSeries.TeeSeriesFormInfo, Self, Self.TheSeries.Marks.Symbol, Self.TabSymbol);
				Self.IMarksMargins = new TMarginsEditor(Self);
				TeePenDlg.Units.TeePenDlg.AddFormTo(Self.IMarksMargins, Self.TabMargins);
			}
			TSeriesMarks marks = Self.TheSeries.Marks;
			Self.RGMarkStyle.ItemIndex = (int)marks.Style;
			// Up-down positions are 16-bit, so the marks' integer settings are narrowed on load.
			Self.UDArrowsLength.Position = (short)marks.Callout.Length;
			Self.UDArrowDist.Position = (short)marks.Callout.Distance;
			Self.UDMarksAngle.Position = (short)marks.Angle;
			Self.CBMarkClip.Checked = marks.Clip;
			Self.UDEvery.Position = (short)marks.DrawEvery;
			Self.CBMultiLine.Checked = marks.MultiLine;
			Self.CBMarksVisible.Checked = marks.Visible;
			Self.BMarkLinCol.LinkPen(marks.Callout.Arrow);
			Self.CBHead.ItemIndex = (int)marks.Callout.ArrowHead;
			Self.UDHeadSize.Position = (short)marks.Callout.ArrowHeadSize;
			Self.CBTextAlign.ItemIndex = (int)marks.TextAlign;
			Self.CBFontSeriesColor.Checked = marks.FontSeriesColor;
			// Setting check boxes here fires their click handlers; callers run this under the
			// ChangingPage or CreatingForm guard so most of them do not write back.
			Self.CBAllVisible.Checked = Self.AllSeriesMarksVisible();
			Self.EnableMultiLine();
			Self.IMarksMargins.RefreshControls(Self.TheSeries.Marks.Margins);
			Self.IMarksObject.RefreshControls(Self.TheSeries.Marks);
			Self.IMarksSymbol.RefreshControls(Self.TheSeries.Marks.Symbol);
		}
		
		private static void DN_General([In] TFormTeeSeries Self)
		{
			TCursor tmpCursor;
			if (Self.TheSeries != null)
			{
				TChartSeries series = Self.TheSeries;
				Self.CBShowInLegend.Checked = series.ShowInLegend;
				// Depth -1 (automatic) shows as a ticked box with position 0.
				Self.CBDepth.Checked = series.Depth == -1;
				if (series.Depth == -1)
				{
					Self.UDDepth.Position = 0;
				}
				else
				{
					Self.UDDepth.Position = (short)series.Depth;
				}
				TeePenDlg.Units.TeePenDlg.AddDefaultValueFormats(Self.CBFormat.Items);
				string tmp = TeeProcs.Units.TeeProcs.DelphiToLocalFormat(series.ValueFormat);
				TStrings formats = Self.CBFormat.Items;
				// A series format missing from the default list is added so the combo can display
				// it.
				if (formats.IndexOf(tmp) == -1)
				{
					formats.Add(tmp);
				}
				Self.CBFormat.Text = tmp;
				Self.EPercentFormat.Text = TeeProcs.Units.TeeProcs.DelphiToLocalFormat(series.PercentFormat);
				// Custom axes must be listed before the selection below can find a custom axis by
				// object.
				Self.FillAxes();
				TComboFlat horizCombo = Self.CBHorizAxis;
				switch (Self.TheSeries.HorizAxis)
				{
					case THorizAxis.aTopAxis:
						horizCombo.ItemIndex = 0;
						break;
					case THorizAxis.aBottomAxis:
						horizCombo.ItemIndex = 1;
						break;
					case THorizAxis.aBothHorizAxis:
						horizCombo.ItemIndex = 2;
						break;
					default:
						// For a custom axis the item is looked up by its axis object; -1 if it is
						// not listed.
						horizCombo.ItemIndex = horizCombo.Items.IndexOfObject(Self.TheSeries.CustomHorizAxis);
						break;
				}
				TComboFlat vertCombo = Self.CBVertAxis;
				switch (Self.TheSeries.VertAxis)
				{
					case TVertAxis.aLeftAxis:
						vertCombo.ItemIndex = 0;
						break;
					case TVertAxis.aRightAxis:
						vertCombo.ItemIndex = 1;
						break;
					case TVertAxis.aBothVertAxis:
						vertCombo.ItemIndex = 2;
						break;
					default:
						vertCombo.ItemIndex = vertCombo.Items.IndexOfObject(Self.TheSeries.CustomVertAxis);
						break;
				}
				Self.CBXDateTime.Checked = series.XValues.DateTime;
				Self.CBYDateTime.Checked = series.YValues.DateTime;
				TeEngine.TChartValueList ZList = Self.FindZList();
				Self.CBZDateTime.Visible = (ZList != null);
				if (Self.CBZDateTime.Visible)
				{
					Self.CBZDateTime.Checked = ZList.DateTime;
				}
				switch (series.MandatoryValueList.Order)
				{
					case TChartListOrder.loNone:
						Self.CBSort.ItemIndex = 2;
						break;
					case TChartListOrder.loAscending:
						Self.CBSort.ItemIndex = 0;
						break;
					case TChartListOrder.loDescending:
						Self.CBSort.ItemIndex = 1;
						break;
				}
				// Sorting and depth controls appear only for series with at most two value lists.
				bool Show = series.ValuesList.Count <= 2;
				TeePenDlg.Units.TeePenDlg.ShowControls(Show, new TControl[]{Self.CBSort, Self.LSort, Self.LDepth, Self.EDepth, Self.UDDepth, Self.CBDepth});
				tmpCursor = series.Cursor;
			}
			else
			{
				tmpCursor = Borland.Vcl.Units.Controls.crDefault;
			}
			TeePenDlg.Units.TeePenDlg.TeeFillCursors(Self.CBCursor, tmpCursor);
		}
		
		private static void SN_CBSeriesTab([In] TFormTeeSeries Self)
		{
			// Asks for the editor form registered for this series' class; with none, the series
			// tab is emptied and hidden.
			TForm.FormFactory EditorClass = TeeEdiSeri.Units.TeeEdiSeri.SeriesEditorForm(Self.TheSeries);
			if (EditorClass != null)
			{
				Self.TheTabSheet.TabVisible = true;
				Self.AddToTab(EditorClass.Create(Self) as TForm, Self.TheTabSheet, Self.TheSeries);
			}
			else
			{
				Self.DestroySeriesForms();
				Self.TheTabSheet.TabVisible = false;
			}
		}
		
		private static void SN_CBSeriesNotAvailable([In] TFormTeeSeries Self)
		{
			Self.ImageSeries.Visible = false;
			Self.LabelSeriesClass.Caption = "";
			Self.PageSeries.Visible = false;
		}
		
		private static TTabSheet DN_FindTab([In] TFormTeeSeries Self, [In] string ATab)
		{
			TPageControl pages = Self.PageSeries;
			TTabSheet Result = null;
			int i = 0;
			int last = pages.PageCount - 1;
			int first = i;
			if (first <= last)
			{
				do
				{
					if (pages.get_Pages(i).Caption == ATab)
					{
						Result = pages.get_Pages(i);
						break;
					}
				} while (i++ != last);
			}
			return Result;
		}
		
		private static void SN_FillDataSourceCombo([In] TFormTeeSeries Self)
		{
			TStrings items = Self.CBDataSourcestyle.Items;
			// The first four built-in entries (manual, random, series, function) are kept;
			// registered sources are then re-added.
			while (items.Count > 4)
			{
				items.Delete(items.Count - 1);
			}
			TTeeSeriesSource.SourceClass tmpSource;
			int i = 0;
			int last = TeEngine.Units.TeEngine.TeeSources().Count - 1;
			int first = i;
			if (first <= last)
			{
				do
				{
					tmpSource = Borland.Delphi.Units.System.GetMetaFromObject(TeEngine.Units.TeEngine.TeeSources().get_Items(i)) as TTeeSeriesSource.SourceClass;
					// A source class is listed once, and only if it reports itself available for
					// this chart.
					if (Self.CBDataSourcestyle.Items.IndexOfObject(tmpSource) == -1 && tmpSource.Available(Self.TheSeries.ParentChart))
					{
						Self.CBDataSourcestyle.Items.AddObject(tmpSource.Description(), tmpSource);
					}
				} while (i++ != last);
			}
		}
		
		private static void DN_Series([In] TFormTeeSeries Self, string OldTab)
		{
			TCustomAxisPanel chart = Self.TheSeries.ParentChart;
			Self.TheChart = chart;
			if (chart != null)
			{
				// Registers for chart events handled in TeeEvent.
				Self.TheChart.Listeners.Add(Self);
			}
			SN_FillDataSourceCombo(Self);
			int P;
			Borland.Vcl.TBitmap tmpBitmap = new Borland.Vcl.TBitmap();
			try
			{
				// Loads the series' editor bitmap into the header image; the temporary bitmap is
				// always freed.
				TeeProcs.Units.TeeProcs.TeeGetBitmapEditor(Self.TheSeries, ref tmpBitmap);
				Self.ImageSeries.Picture.Assign(tmpBitmap);
			}
			finally
			{
				((TGraphic)tmpBitmap).Free();
			}
			Self.PaintBox1.Visible = Self.TheSeries.IUseSeriesColor;
			string GalName = Chart.Units.Chart.GetGallerySeriesName(Self.TheSeries);
			// Pos is 1-based while Insert takes a 0-based index, so the first ampersand is doubled
			// to show literally: "A&B" gives P = 2 and becomes "A&&B".
			P = Borland.Delphi.Units.System.Pos("&", GalName);
			if (P > 0)
			{
				GalName = GalName.Insert(P, "&");
			}
			Self.LabelSeriesClass.Caption = GalName + ": " + TeEngine.Units.TeEngine.SeriesTitleOrName(Self.TheSeries);
			Self.ImageSeries.Visible = true;
			Self.PageSeries.Visible = true;
			Self.TabGeneral.TabVisible = Self.ShowTabGeneral;
			Self.TabMarks.TabVisible = Self.ShowTabMarks;
			// The data source tab is hidden for template series and for series flagged to hide it.
			Self.TabDataSource.TabVisible = Self.ShowTabDataSource && 
				                                                 ((Self.TheSeries.Style & TChartSeriesStyle.tssIsTemplate) == 0) && 
				                                                 ((Self.TheSeries.Style & TChartSeriesStyle.tssHideDataSource) == 0);
			// With no previous tab, or one that is now hidden, the series-specific tab is chosen
			// instead.
			if (OldTab == "" || (OldTab == Self.TabDataSource.Caption && ! Self.TabDataSource.TabVisible))
			{
				OldTab = Self.TheTabSheet.Caption;
			}
			bool AndParallel = Self.TheSeries.UseAxis();
			TeePenDlg.Units.TeePenDlg.ShowControls(AndParallel, new TControl[]{Self.GBHorizAxis, Self.GBVertAxis});
			Self.CBPersistent.Visible = Self.IsDssGraph && ((Self.TheSeries.Style & TChartSeriesStyle.tssIsTemplate) == 0);
			if (Self.CBPersistent.Visible)
			{
				Self.CBPersistent.Checked = (Self.TheSeries.Style & TChartSeriesStyle.tssIsPersistent) != 0;
			}
			// Editors from the previous series are freed before the new series tab is built.
			Self.DestroySeriesForms();
			TFormTeeSeries.SN_CBSeriesTab(Self);
			Self.PageSeries.ActivePage = TFormTeeSeries.DN_FindTab(Self, OldTab);
			// Falls back to the series tab, then to General when the chosen tab is hidden, e.g.
			// when no series editor exists.
			if (OldTab == "" || Self.PageSeries.ActivePage == null)
			{
				Self.PageSeries.ActivePage = Self.TheTabSheet;
			}
			if (! Self.PageSeries.ActivePage.TabVisible)
			{
				Self.PageSeries.ActivePage = Self.TabGeneral;
			}
			// Resets the style index so SetTabDataSource always sees a change and rebuilds the
			// data source panel.
			Self.CBDataSourcestyle.ItemIndex = -1;
			Self.PageSeriesChange(Self);
			Self.PaintBox1.Repaint();
		}
		
		private static void DN_FreeSource([In] TFormTeeSeries Self)
		{
			// Only a TTeeSeriesSource owned by this series is freed; it is detached from the
			// series first and the series data cleared afterwards.
			if (Self.TheSeries.DataSource != null && Self.TheSeries.DataSource as object as TTeeSeriesSource != null && object.Equals(TComponentHelper.get_Owner(Self.TheSeries.DataSource), Self.TheSeries))
			{
				TTeeSeriesSource source = Self.TheSeries.DataSource as object as TTeeSeriesSource;
				source.Series = null;
				source.Free();
				Self.TheSeries.DataSource = null;
				Self.TheSeries.Clear();
			}
			// Any function is removed in every case, even when no source was freed.
			Self.TheSeries.SetFunction(null);
		}
		
		private static void DN_ShowHideButton(TButton AButton)
		{
			// A button is visible exactly when it has a click handler.
			AButton.Visible = AButton.OnClick != null;
		}
	}
}

/*
 * Implements a chart editor form: a main page control holds the series, data, tools, export and
 * print tabs, and a nested sub page control under the chart tab holds the general, axis, title,
 * legend, panel, paging, walls and 3D tabs. Each tab's editor form is created on the tab's first
 * display, embedded into the tab sheet, and reused on later visits. FormCreate sets defaults and
 * reads stored options, assigning Chart through SetChart restores the saved position and size,
 * FormShow hides tabs, builds the tree and picks the first page, and FormDestroy writes the
 * options back. In tree mode, PrepareTree builds nodes whose Data points at tab sheets, series,
 * tools, axes, titles or walls. TreeChange moves the matching tab sheet or inner control into
 * TreePanel, and ResetParentTab with the Reparent methods moves them back. The series list box,
 * the group check list and the tree are kept in step through list box events and AddSeriesNodes.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace TeeEditCha
{

    [Borland.Delphi.TUnitName("TeeEditCha")]
    public partial class TChartEditForm : Borland.Vcl.TForm
    {
        /// <summary>
        /// Forces the type initializer of the TeeEditCha unit class to run, so its static members
        /// such as TeeOnShowEditor and TeeSeriesNamesRuntime are set up before any instance reads
        /// them.
        /// </summary>
        static TChartEditForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeEditCha.Units.TeeEditCha).TypeHandle);
        }

        public TChartEditForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        /// <summary>
        /// Passes the dummy value and create options straight to the base form constructor.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")] public TChartEditForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.CreateOptions)0), System.Runtime.InteropServices.In]Borland.Vcl.TCustomForm.CreateOptions a) : base(AOwner, Dummy, a)
        {
        }
        public TPageControl MainPage;
        public TTabSheet TabChart;
        public TPageControl SubPage;
        public TTabSheet TabSeriesList;
        public TTabSheet TabAxis;
        public TTabSheet TabGeneral;
        public TTabSheet TabTitle;
        public TTabSheet TabLegend;
        public TTabSheet TabPanel;
        public TTabSheet TabPaging;
        public TTabSheet TabWalls;
        public TTabSheet TabSeries;
        public TTabSheet Tab3D;
        public TTabSheet TabData;
        public TTabSheet TabExport;
        public TPanel PanBottom;
        public TLabel LabelWWW;
        public TButton ButtonHelp;
        public TTabSheet TabTools;
        public TTabSheet TabPrint;
        public TPanel PanRight;
        public TSpeedButton BMoveUP;
        public TSpeedButton BMoveDown;
        public TButton BAddSeries;
        public TButton BDeleteSeries;
        public TButton BRenameSeries;
        public TButton BCloneSeries;
        public TButton BChangeTypeSeries;
        public TPanel PanTop;
        public TPanel PanBot;
        public TPanel PanLeft;
        public TPanel PanClose;
        public TButton BClose;
        public TeeChartGrid.TChartGrid ChartGrid1;
        public TPanel Panel1;
        public TeeChartGrid.TChartGridNavigator ChartGridNavigator1;
        public TPanel Panel2;
        public TSpeedButton SBGridText;
        public TSpeedButton SBGridCol;
        public TSpeedButton SBGrid3D;
        public TSpeedButton SBGridX;
        public TPopupMenu PopupData;
        public TMenuItem Deleterow1;
        public TCheckListBox Groups;
        public TSplitter Splitter1;
        public TPanel PanelGroups;
        public TSpeedButton BAddGroup;
        public TSpeedButton BDeleteGroup;
        public TSpeedButton BRenameGroup;
        public TTreeView Tree;
        public TSplitter TreeSplitter;
        public TMenuItem Insertrow1;
        public TeeLisB.TChartListBox LBSeries;
        public TMenuItem N1;
        public TMenuItem EditColor1;
        public TMenuItem DefaultColor1;
        public TMenuItem Makenullpoint1;
        public TMenuItem N2;
        public TMenuItem extfont1;
        public TSpeedButton SBCopyData;
        public TPopupMenu PopupSeries;
        public TMenuItem ViewSeriesNames1;
        public TMenuItem ViewSeriesGroups1;
        public TSpeedButton SpeedSeries;
        /// <summary>
        /// Form width without the tree and splitter; set by PrepareTree and FormResize, and
        /// restored in FormDestroy so the saved Width leaves out the tree.
        /// </summary>
        internal int OldWidth;
        /// <summary>
        /// Backing field of the Chart property; Notification sets it to null when the chart
        /// component is removed.
        /// </summary>
        internal Chart.TCustomChart TheChart;
        /// <summary>
        /// Print preview form, created on the first visit to the print tab by TabPrintShow and only
        /// invalidated on later visits.
        /// </summary>
        internal TeePrevi.TChartPreview FPreview;
        /// <summary>
        /// Consulted by FormCloseQuery only when no series editor form exists.
        /// </summary>
        internal TeeSourceEdit.TBaseSourceEditor SourceEditor;
        /// <summary>
        /// Panel created by PrepareTree that fills the client area in tree mode; TreeChange empties
        /// it and parents the selected page into it.
        /// </summary>
        internal TPanel TreePanel;
        /// <summary>
        /// Root tree node for the series; stays null when neither series tab is visible, and
        /// AddSeriesNodes rebuilds its children.
        /// </summary>
        internal TTreeNode TreeNodeSeries;
        /// <summary>
        /// Tree node of the tools tab; AddedTool and DeletedTool add and remove its children only
        /// while it is set.
        /// </summary>
        internal TTreeNode TreeNodeTools;
        /// <summary>
        /// Re-entrancy guard for FormCloseQuery, true only while that handler is calling Close.
        /// </summary>
        private bool FInCloseQuery;
        /// <summary>
        /// Axis shown by the axis page; set to the chart's left axis the first time that page is
        /// created if still null.
        /// </summary>
        public TeEngine.TChartAxis TheAxis;
        /// <summary>
        /// Page to open on show; -1 means none, otherwise it is cast to TChartEditorTab, and values
        /// up to 8 are sub page indexes.
        /// </summary>
        public int TheActivePageIndex;
        /// <summary>
        /// Flag set read by SetChartPages, SetTabSeries and TabExportShow; a set flag hides the
        /// matching tab.
        /// </summary>
        public TChartEditorHiddenTabs TheHiddenTabs;
        public TChartEditorOptions EditorOptions;
        public bool IsDssGraph;
        /// <summary>
        /// Series editor embedded in TabSeries; created once by SetTabSeries and then reused with a
        /// new series assigned.
        /// </summary>
        public TeeEdiSeri.TFormTeeSeries TheFormSeries;
        public bool HighLightTabs;
        public bool RememberPosition;
        public bool RememberSize;
        /// <summary>
        /// Reads return the stored chart, while writes go through SetChart so the list box, page
        /// enabling and saved bounds are updated together.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Chart.TCustomChart Chart
        {
            get
            {
                Chart.TCustomChart result = this.TheChart;
                return result;
            }
            set
            {
                this.SetChart(value);
            }
        }
/// <summary>
/// Runs the show-time setup only when a chart is assigned, and the order matters: tabs are hidden
/// before the tree is built, because PrepareTree adds nodes only for visible tabs.
/// </summary>
public void FormShow(System.Object Sender)
{
	TeeEdiSeri.TFormTeeSeries a;
	System.String b = default;
	if((this.Chart != null))
	{
		System.Boolean g = default;
		// The series view button is shown when bit 16 of the chart's ComponentState is set, when
		// the unit's runtime series-names flag is on, or when groups are enabled.
		SpeedSeries.Visible = ((((int)Borland.Vcl.TComponentHelper.get_ComponentState(this.Chart) & 16) != 0) || (TeeEditCha.Units.TeeEditCha.TeeSeriesNamesRuntime || ((this.EditorOptions & TChartEditorOptions.ceGroups) != 0)));
		this.ViewSeriesGroups1.Checked = ((this.EditorOptions & TChartEditorOptions.ceGroups) != 0);
		TeePenDlg.Units.TeePenDlg.TeeLoadArrowBitmaps(this.BMoveUP.Glyph, this.BMoveDown.Glyph);
		// In trial builds the label acts as a link with a hand cursor; otherwise it is hidden.
		if((global::TeeAbout.Units.TeeAbout.TeeIsTrial))
		{
			this.LabelWWW.Cursor = Borland.Vcl.Units.Controls.crHandPoint;
		}
		else
		{
			this.LabelWWW.Visible = false;
		}
		// With no registered tool types there is nothing to add, so the tools tab is hidden.
		if((global::Chart.Units.Chart.TeeToolTypes.Count == 0))
		{
			this.TabTools.TabVisible = false;
		}
		this.LBSeries.Chart = this.Chart;
		// A caption set by the caller is kept; only an empty one (FormCreate clears it) is built
		// from the TeeMsg_Editing format and the chart's Name.
		if(string.IsNullOrEmpty(this.Caption) && this.Chart != null)
		{
			Borland.Vcl.Units.SysUtils.FmtStr(ref b, TeeConst.Units.TeeConst.TeeMsg_Editing, new System.Object[] {((Borland.Vcl.TControl)this.Chart).Name}); 
			this.Caption = b;
		}
		SetChartPages(this);
		// A null tab tells each registered show-editor callback that the whole form is being shown
		// rather than a single tab.
		this.BroadCastShowEditor(null);
		if(((this.Chart != null) && this.Tree.Visible))
		{
			this.PrepareTree();
		}
		this.ShowHideGroups();
		// A preset page index is applied before the series selection below, so a later selection
		// can still move focus.
		if((this.TheActivePageIndex != -1))
		{
			SetChartActivePage(this);
		}
		// In tree mode the series list tab may have lost its parent; putting it in TreePanel keeps
		// the list visible.
		if(this.Tree.Visible && (this.TabSeriesList.Parent == null))
		{
			((Borland.Vcl.TControl)this.TabSeriesList).Parent = this.TreePanel;
		}
		// Precedence on show: a series to edit, then a tool to edit (only if the tools tab is
		// visible), then, with no preset page, the first series in the list.
		if((this.TheEditSeries != null))
		{
			this.LBSeries.SelectedSeries = this.TheEditSeries;
			this.LBSeriesEditSeries(this.LBSeries, 0);
		}
		else
		{
			if((this.TheTool != null) && this.TabTools.TabVisible)
			{
				this.MainPage.ActivePage = this.TabTools;
				this.MainPageChange(this);
			}
			else
			{
				if((this.TheActivePageIndex == -1))
				{
					SelectListBoxSeries(this);
				}
			}
		}
		if((this.TabSeriesList.Showing && (this.LBSeries.Items.Count > 0)))
		{
			// The index is narrowed through a byte before the enum cast, so -1 becomes 255 in this
			// unchecked cast.
			TChartEditorTab h = (TChartEditorTab)(System.Byte) (this.TheActivePageIndex);
			if((((h == TChartEditorTab.cetSeriesGeneral) || (h == TChartEditorTab.cetSeriesMarks))))
			{
				this.LBSeriesEditSeries(this.LBSeries, this.LBSeries.ItemIndex);
				a = this.TheFormSeries;
				g = true;
				// Calls the series form's changing handler before switching its page, in the same
				// changing-then-change order a page control uses.
				a.PageSeriesChanging(a.PageSeries, ref g); 
				if((this.TheActivePageIndex == (System.Byte) (TChartEditorTab.cetSeriesGeneral)))
				{
					a.PageSeries.ActivePage = a.TabGeneral;
				}
				else
				{
					a.PageSeries.ActivePage = a.TabMarks;
				}
				a.PageSeriesChange(a.PageSeries);
			}
			else
			{
				SelectListBoxSeries(this);
			}
		}
		else
		{
			this.LBSeriesRefreshButtons(this.LBSeries);
		}
		// The data grid always allows new series and starts with colors shown when the form opens.
		this.ChartGrid1.AllowInsertSeries = true;
		this.ChartGrid1.ShowColors = true;
	} 
}

/// <summary>
/// Sets the form defaults; the stored options read here are written back by FormDestroy.
/// </summary>
public void FormCreate(System.Object Sender)
{
	System.Int32 a = default;
	// TeeEditorSize scales the stored pixel size by screen DPI; see that method for a worked
	// value.
	this.Width = TeeEditorSize(TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize);
	a = TeeEditorSize(TeeConst.Units.TeeConst.TeeMsg_DefaultEditorHeight);
	// Adds the system caption-button height minus 18 to the height, so a metric of 18 changes
	// nothing and a metric of 22 adds 4 pixels.
	a = (a + (Borland.Vcl.Units.Windows.GetSystemMetrics(Borland.Vcl.Units.Windows.SM_CYSIZE) - 18));
	this.Height = a;
	// Goes through SetChart, which clears the list box chart and disables both page controls until
	// a chart is assigned.
	this.Chart = null;
	this.Caption = "";
	this.TheActivePageIndex = -1;
	// Default permissions; ceGroups is left out and added only below from the stored SeriesGroups
	// option.
	this.EditorOptions = ((TChartEditorOptions.ceAdd|TChartEditorOptions.ceDelete)|TChartEditorOptions.ceChange)|TChartEditorOptions.ceClone|TChartEditorOptions.ceDataSource|TChartEditorOptions.ceTitle|TChartEditorOptions.ceHelp|TChartEditorOptions.ceGroupAll|TChartEditorOptions.ceOrderSeries|TChartEditorOptions.ceAskDelete;
	this.MainPage.ActivePage = this.TabChart;
	this.SubPage.ActivePage = this.TabSeriesList;
	this.TheHiddenTabs = 0;
	this.RememberPosition = TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberPosition", true);
	this.RememberSize = TeeProcs.Units.TeeProcs.TeeReadBoolOption("RememberSize", true);
	// The tree mode and tree width come from stored options, defaulting to tree mode on and the
	// designed width.
	this.Tree.Visible = TeeProcs.Units.TeeProcs.TeeReadBoolOption("TreeMode", true);
	this.Tree.Width = TeeProcs.Units.TeeProcs.TeeReadIntegerOption("TreeWidth", this.Tree.Width);
	if(TeeProcs.Units.TeeProcs.TeeReadBoolOption("SeriesGroups", false))
	{
		this.EditorOptions |= TChartEditorOptions.ceGroups;
	} 
}

/// <summary>
/// Handles sub page changes: it builds the tab's editor form on first display and refreshes the
/// axis and 3D editors on every display.
/// </summary>
public void SubPageChange(System.Object Sender)
{
	TForm a = default;
	if(this.HighLightTabs)
	{
		this.SubPage.ActivePage.Highlighted = true;
	}
	// The tree is re-synced only when the sub page control itself raised the change;
	// ChangeSubParent passes the form as Sender when it must not move the tree selection.
	if((this.Tree.Visible && object.Equals(Sender, this.SubPage)))
	{
		this.SelectTreeNodeData(this.SubPage.ActivePage);
	}
	if((this.Chart != null && this.SubPage.ActivePage != null))
	{
		TTabSheet b = this.SubPage.ActivePage;
		// A tab sheet with no child controls has not had its editor built yet; afterwards the
		// embedded form is its first control and is reused.
		if(b.ControlCount == 0)
		{
			System.Int32 c = b.PageIndex;
			// Maps page index to editor: 1 general, 2 axis, 3 title, 4 legend, 5 panel, 6 paging,
			// 7 walls; any other index gets the 3D editor.
			switch(c)
			{
				case 1:
				{
					a = new TeeEdiGene.TFormTeeGeneral(this, this.Chart, 0);
					break;
				}
				 
				case 2:
				{
					if((this.TheAxis == null))
					{
						this.TheAxis = this.Chart.LeftAxis;
					}
					a = new TeeEdiAxis.TFormTeeAxis(this, this.TheAxis, 0);
					(a as TeeEdiAxis.TFormTeeAxis).NotifyCustom = AxisNotifyCustom;
					break;
				}
				 
				case 3:
				{
					// The title editor starts on the chart title unless another title was chosen
					// earlier; the choice is kept for later visits.
					if((this.TheTitle == null))
					{
						this.TheTitle = this.Chart.Title;
					}
					a = new TeeEdiTitl.TFormTeeTitle(this, this.Chart, this.TheTitle, 0);
					break;
				}
				 
				case 4:
				{
					a = new TeeEdiLege.TFormTeeLegend(this, this.Chart.Legend, 0);
					break;
				}
				 
				case 5:
				{
					a = new TeeEdiPane.TFormTeePanel(this, this.Chart, 0);
					break;
				}
				 
				case 6:
				{
					a = new TeeEdiPage.TFormTeePage(this, this.Chart, 0);
					break;
				}
				 
				case 7:
				{
					// The wall editor starts on the left wall unless another wall was chosen
					// earlier.
					if((this.TheWall == null))
					{
						this.TheWall = this.Chart.LeftWall;
					}
					a = new TeeEdiWall.TFormTeeWall(this, this.TheWall, 0);
					break;
				}
				 
				default:
				{
					a = new TeeEdi3D.TFormTee3D(this, this.Chart, 0);
					break;
				}
				 
			}
			// Strips the border so the form can be embedded, fills the tab, and scales and shows
			// it before realigning.
			a.BorderIcons = 0;
			a.BorderStyle = 0;
			a.Align = Borland.Vcl.TAlign.alClient;
			a.Parent = this.SubPage.ActivePage;
			TeePenDlg.Units.TeePenDlg.TeeScaleForm(a);
			a.Show();
			a.Realign();

			// The general and title pages pass one of their own controls as the extra array
			// argument to the translation call; other pages translate the whole form.
			System.Int32 d = b.PageIndex;
			switch(d)
			{
				case 1:
				{
					TeeProcs.Units.TeeProcs.TeeTranslateControl(a, new Borland.Vcl.TControl[] {(a as TeeEdiGene.TFormTeeGeneral).CBCursor}); 
					break;
				}
				 
				case 3:
				{
					TeeProcs.Units.TeeProcs.TeeTranslateControl(a, new Borland.Vcl.TControl[] {(a as TeeEdiTitl.TFormTeeTitle).MText}); 
					break;
				}
				 
				default:
				{
					TeeProcs.Units.TeeProcs.TeeTranslateControl(a);
					break;
				}
				 
			}
		}
	}
	// Runs whether the editor was just created or reused; it relies on the embedded form being the
	// tab's first control.
	if((this.SubPage.ActivePage == this.Tab3D))
	{
		(Tab3D.get_Controls(0) as TeeEdi3D.TFormTee3D).CheckControls();
	}
	else
	{
		if((this.SubPage.ActivePage == this.TabAxis))
		{
			(TabAxis.get_Controls(0) as TeeEdiAxis.TFormTeeAxis).PageAxisChange(this);
		}
	} 
}

public void BCloseClick(System.Object Sender)
{
	// Setting ModalResult to cancel ends the form when it is shown modally.
	this.ModalResult = Borland.Vcl.Units.Controls.mrCancel;
}

public void BMoveUPClick(System.Object Sender)
{
	this.LBSeries.MoveCurrentUp();
}

public void BMoveDownClick(System.Object Sender)
{
	this.LBSeries.MoveCurrentDown();
}

/// <summary>
/// Opens the series gallery, puts the new series in the selected group, and opens the series editor
/// on its data source tab when the series has a function.
/// </summary>
public void BAddSeriesClick(System.Object Sender)
{
	TeEngine.TChartSeries a = default;
	TeEngine.TSeriesGroup b = default;
	TeeEdiSeri.TFormTeeSeries c = default;
	// In tree mode TabSeries may be parented to TreePanel; it is returned to MainPage before the
	// list changes.
	this.TabSeries.Parent = this.MainPage;
	a = this.LBSeries.AddSeriesGallery();
	// AddSeriesGallery returns null when no series was created, which skips the group and editor
	// steps.
	if((a != null))
	{
		// CurrentGroup is null for the "All" row and when nothing is selected, so the series then
		// joins no group.
		b = this.CurrentGroup();
		if((b != null))
		{
			b.Add(a);
			this.LBSeries.UpdateSeries();
		}
	}
	if(((a != null) && (a.FunctionType != null)))
	{
		this.TheSeries = a;
		this.MainPage.ActivePage = this.TabSeries;
		this.SetTabSeries();
		c = this.TheFormSeries;
		c.PageSeries.ActivePage = c.TabDataSource;
		c.PageSeriesChange(this);
		c.CBDataSourcestyleChange(this);
	} 
	if(this.LBSeries.CanFocus())
	{
		this.LBSeries.SetFocus();
	}
}

/// <summary>
/// After deleting, the series editor drops its series and is rebuilt for whatever the list now
/// selects.
/// </summary>
public void BDeleteSeriesClick(System.Object Sender)
{
	this.TabSeries.Parent = this.MainPage;
	this.LBSeries.DeleteSeries();
	if((this.TheFormSeries != null))
	{
		this.TheFormSeries.TheSeries = null;
		this.InternalSetupFormSeries();
	} 
}

public void BRenameSeriesClick(System.Object Sender)
{
	// A tree node's text is copied from the list box item, so after a rename both show the same
	// text.
	if((this.LBSeries.RenameSeries() && this.Tree.Visible))
	{
		this.TreeNodeCurrentSeries().Text = this.LBSeries.Items.get_Strings(this.LBSeries.ItemIndex);
	}
	// Focus is only moved when the form is top-level (no parent control).
	if(((this.Parent == null) && this.LBSeries.CanFocus()))
	{
		this.ActiveControl = this.LBSeries;
	} 
}

public void BCloneSeriesClick(System.Object Sender)
{
	this.LBSeries.CloneSeries();
}

/// <summary>
/// Shows the needed content for the newly active main tab; tabs without their own show routine are
/// reported to the show-editor callbacks.
/// </summary>
public void MainPageChange(System.Object Sender)
{
	if(this.HighLightTabs)
	{
		this.MainPage.ActivePage.Highlighted = true;
	}
	if(this.Tree.Visible)
	{
		this.SelectTreeNodeData(this.MainPage.ActivePage);
	}
	if((this.MainPage.ActivePage == this.TabSeries))
	{
		this.SetTabSeries();
	}
	else
	{
		if((this.MainPage.ActivePage == this.TabData))
		{
			TabGridShow(this);
		}
		else
		{
			if((this.MainPage.ActivePage == this.TabTools))
			{
				TabToolsShow(this);
			}
			else
			{
				if((this.MainPage.ActivePage == this.TabExport))
				{
					TabExportShow(this);
				}
				else
				{
					if((this.MainPage.ActivePage == this.TabPrint))
					{
						TabPrintShow(this);
					}
					else
					{
						this.BroadCastShowEditor(this.MainPage.ActivePage);
					}
				}
			}
		}
	}
}

/// <summary>
/// The series editor (or, without one, the source editor) can veto closing through CanClose.
/// </summary>
public void FormCloseQuery(System.Object Sender, ref bool CanClose)
{
	if(this.TheFormSeries != null)
	{
		this.TheFormSeries.FormCloseQuery(Sender, ref CanClose);
	}
	else
	{
		if((this.SourceEditor != null))
		{
			this.SourceEditor.FormCloseQuery(Sender, ref CanClose);
		}
	} 
	// Close runs the close query again, which re-enters this handler; the flag stops that nested
	// call from calling Close a second time, and finally clears it even on an exception.
	if(CanClose && !this.FInCloseQuery)
	{
		this.FInCloseQuery = true;
		try
		{
			this.Close();
		}
		finally
		{
			this.FInCloseQuery = false;
		}
	} 
}

/// <summary>
/// In tree mode the series node is selected and TreeChange opens the series; otherwise the main
/// page switches to the series tab.
/// </summary>
public void LBSeriesEditSeries(TeeLisB.TChartListBox Sender, System.Int32 Index)
{
	if(((this.LBSeries.ItemIndex != -1) && this.Tree.Visible && this.TreeNodeCurrentSeries() != null))
	{
		this.TreeNodeCurrentSeries().Selected = true;
	}
	else
	{
		if((this.LBSeries.ItemIndex != -1))
		{
			this.MainPage.ActivePage = this.TabSeries;
			this.SetTabSeries();
		}
	} 
}

/// <summary>
/// Keeps the series combo in the series editor on the same index as the list box.
/// </summary>
public void LBSeriesOtherItemsChange(System.Object Sender)
{
	if((this.TheFormSeries != null))
	{
		if((this.TabSeries.Parent == null))
		{
			this.TabSeries.Parent = this.MainPage;
		}
		this.TheFormSeries.CBSeries.ItemIndex = this.LBSeries.ItemIndex;
	} 
}

/// <summary>
/// Recomputes every series button from the selection and EditorOptions; b means a series is
/// selected in a focusable list, and c means bit 32 of the selected series' ComponentState is set.
/// </summary>
public void LBSeriesRefreshButtons(System.Object Sender)
{
	TeEngine.TChartSeries a = default;
	System.Boolean b = (((this.Chart.SeriesCount() > 0) && this.LBSeries.CanFocus()) && (this.LBSeries.ItemIndex != -1));
	if(b)
	{
		a = this.LBSeries[this.LBSeries.ItemIndex];
	}
	else
	{
		a = null;
	} 
	System.Boolean c = ((b && (((int)Borland.Vcl.TComponentHelper.get_ComponentState(a) & 32) != 0)));
	this.BAddSeries.Enabled = ((this.EditorOptions & TChartEditorOptions.ceAdd) != 0);
	this.LBSeries.AllowAddSeries = this.BAddSeries.Enabled;
	// Delete needs a selection, no bit 32, the ceDelete option, and a series style that is neither
	// a template nor deny-delete.
	this.BDeleteSeries.Enabled = (((((b && !c) && ((this.EditorOptions & TChartEditorOptions.ceDelete) != 0)) && ((a.Style & TeEngine.TChartSeriesStyle.tssIsTemplate) == 0)) && ((a.Style & TeEngine.TChartSeriesStyle.tssDenyDelete) == 0)));
	this.LBSeries.AllowDeleteSeries = this.BDeleteSeries.Enabled;
	this.LBSeries.AskDelete = ((this.EditorOptions & TChartEditorOptions.ceAskDelete) != 0);
	this.BRenameSeries.Enabled = (((b && (this.LBSeries.SelCount < 2)) && ((this.EditorOptions & TChartEditorOptions.ceTitle) != 0)));
	this.BChangeTypeSeries.Enabled = ((((b && !c) && ((this.EditorOptions & TChartEditorOptions.ceChange) != 0)) && ((a.Style & TeEngine.TChartSeriesStyle.tssDenyChangeType) == 0)));
	// The list box's own change-type action is turned off when the button is disabled; this method
	// never turns it back on.
	if(((this.BChangeTypeSeries.Enabled == false) && this.LBSeries.ShowSeriesIcon && this.LBSeries.EnableChangeType))
	{
		this.LBSeries.EnableChangeType = false;
	} 
	this.BCloneSeries.Enabled = (((((b && (this.LBSeries.SelCount < 2)) && ((this.EditorOptions & TChartEditorOptions.ceClone) != 0)) && ((a.Style & TeEngine.TChartSeriesStyle.tssIsTemplate) == 0)) && ((a.Style & TeEngine.TChartSeriesStyle.tssDenyClone) == 0)));
	// With one selected item at index 0 of 3, Up is disabled and Down is enabled; selecting more
	// than one item disables both.
	if((b && (this.LBSeries.SelCount <= 1)))
	{
		this.BMoveDown.Enabled = (this.LBSeries.ItemIndex < (this.LBSeries.Items.Count - 1));
		this.BMoveUP.Enabled = (this.LBSeries.ItemIndex > 0);
	}
	else
	{
		this.BMoveDown.Enabled = false;
		this.BMoveUP.Enabled = false;
	} 
	this.LBSeries.EnableDragSeries = ((this.EditorOptions & TChartEditorOptions.ceOrderSeries) != 0);
	this.BMoveDown.Visible = this.LBSeries.EnableDragSeries;
	this.BMoveUP.Visible = this.BMoveDown.Visible;
	// The series nodes are rebuilt only when their count no longer matches the list's item count.
	if((this.Tree.Visible && (this.TreeNodeSeries != null) && this.LBSeries.CanFocus() && (this.TreeNodeSeries.Count != this.LBSeries.Items.Count)))
	{
		this.AddSeriesNodes();
	} 
}

public void BChangeTypeSeriesClick(System.Object Sender)
{
	// After the type change the series editor is reset to the list's currently selected series.
	this.LBSeries.ChangeTypeSeries(this);
	if((this.TheFormSeries != null))
	{
		this.InternalSetupFormSeries();
	} 
}

public void LabelWWWClick(System.Object Sender)
{
	// Opens the URL held in the label's caption.
	TeeProcs.Units.TeeProcs.TeeGotoURL((int)this.Handle, this.LabelWWW.Caption);
}

public void ButtonHelpClick(System.Object Sender)
{
	Borland.Vcl.Units.Forms.Application.HelpCommand(1, (int)this.HelpContext);
}

/// <summary>
/// The series editor can refuse leaving the current page; the old tab's highlight is only cleared
/// when the change goes ahead.
/// </summary>
public void MainPageChanging(System.Object Sender, ref bool AllowChange)
{
	if((this.TheFormSeries != null))
	{
		this.TheFormSeries.PageSeriesChanging(this, ref AllowChange);
	}
	else
	{
		AllowChange = true;
	} 
	if((AllowChange && this.HighLightTabs))
	{
		this.MainPage.ActivePage.Highlighted = false;
	} 
}

public void SubPageChanging(System.Object Sender, ref bool AllowChange)
{
	if(this.HighLightTabs)
	{
		this.SubPage.ActivePage.Highlighted = false;
	} 
}

public void SBGridTextClick(System.Object Sender)
{
	this.ChartGrid1.ShowLabels = this.SBGridText.Down;
}

public void SBGridColClick(System.Object Sender)
{
	this.ChartGrid1.ShowColors = this.SBGridCol.Down;
}

public void SBGrid3DClick(System.Object Sender)
{
	// After switching 3D mode, labels and colors are set again from their toggle buttons.
	this.ChartGrid1.Grid3DMode = this.SBGrid3D.Down;
	this.ChartGrid1.ShowLabels = this.SBGridText.Down;
	this.ChartGrid1.ShowColors = this.SBGridCol.Down;
}

public void SBGridXClick(System.Object Sender)
{
	if((this.SBGridX.Down))
	{
		this.ChartGrid1.ShowXValues = TeeChartGrid.TChartGridShow.cgsYes;
	}
	else
	{
		this.ChartGrid1.ShowXValues = TeeChartGrid.TChartGridShow.cgsNo;
	} 
}

public void Deleterow1Click(System.Object Sender)
{
	this.ChartGrid1.Delete();
}

/// <summary>
/// Filters the series list to the selected group; a null group (the "All" row or no selection) is
/// passed as is.
/// </summary>
public void GroupsClick(System.Object Sender)
{
	this.LBSeries.SeriesGroup = this.CurrentGroup();
	this.EnableGroupButtons();
}

/// <summary>
/// Checking the "All" row sets every series active or inactive, and the list is refilled so each
/// group's box shows its new state; a group row's three-state box maps to gaYes, gaNo or gaSome.
/// </summary>
public void GroupsClickCheck(System.Object Sender)
{
	if(((this.DeltaGroup() == 1) && (this.Groups.ItemIndex == 0)))
	{
		this.Chart.SeriesList.AllActive = this.Groups.get_Checked(this.Groups.ItemIndex);
		this.FillGroups();
	}
	else
	{
		Borland.Vcl.TCheckBoxState state = this.Groups.get_State(this.Groups.ItemIndex);
		switch(state)
		{
			case Borland.Vcl.TCheckBoxState.cbChecked:
			{
				this.CurrentGroup().Active = TeEngine.TSeriesGroupActive.gaYes;
				break;
			}
			 
			case Borland.Vcl.TCheckBoxState.cbUnchecked:
			{
				this.CurrentGroup().Active = TeEngine.TSeriesGroupActive.gaNo;
				break;
			}
			 
			case Borland.Vcl.TCheckBoxState.cbGrayed:
			{
				this.CurrentGroup().Active = TeEngine.TSeriesGroupActive.gaSome;
				break;
			}
			 
		}

		// A group change can alter the overall state, so the "All" box is updated from the series
		// list.
		if((this.DeltaGroup() == 1))
		{
			this.Groups.set_Checked(0, this.Chart.SeriesList.AllActive);
		}
	} 
	this.EnableGroupButtons();
}

public void LBSeriesChangeActive(TeeLisB.TChartListBox Sender, TeEngine.TCustomChartSeries Series)
{
	this.FillGroups();
}

/// <summary>
/// Only drops from a chart list box onto an existing item are accepted; on a real group row (index
/// at least DeltaGroup) the drop is refused if the series is already in that group.
/// </summary>
public void GroupsDragOver(System.Object Sender, System.Object Source, System.Int32 X, System.Int32 Y, Borland.Vcl.TDragState State, ref bool Accept)
{
	System.Int32 a = default;
	Borland.Vcl.TPoint b = default;
	b.X = X;
	b.Y = Y;
	a = this.Groups.ItemAtPos(b, true);
	Accept = (((a != -1) && (Source is TeeLisB.TChartListBox)));
	if((Accept && (a >= this.DeltaGroup())))
	{
		// Row index minus DeltaGroup gives the group index: with the "All" row present, row 2 is
		// group 1.
		Accept = ((this.Chart.SeriesList.Groups[(a - this.DeltaGroup())].Series.IndexOf((Source as TeeLisB.TChartListBox).SelectedSeries) == -1) && Accept);
	} 
}

/// <summary>
/// Dropping moves a series between groups: it is removed from the selected group (if a real group
/// is selected) and, unless dropped on "All", added to the target.
/// </summary>
public void GroupsDragDrop(System.Object Sender, System.Object Source, System.Int32 X, System.Int32 Y)
{
	System.Int32 a = default;
	TeEngine.TChartSeries b = default;
	TeEngine.TCustomSeriesList c = default;
	Borland.Vcl.TPoint d = default;
	d.X = X;
	d.Y = Y;
	a = this.Groups.ItemAtPos(d, true);
	if(((a != -1) && (Source is TeeLisB.TChartListBox)))
	{
		b = (Source as TeeLisB.TChartListBox).SelectedSeries;
		if(((a == 0) && (this.DeltaGroup() == 1)))
		{
			// When the "All" row is selected, CurrentGroup is null, so removal runs only for a
			// real group row.
			if(((this.Groups.ItemIndex >= this.DeltaGroup())))
			{
				this.CurrentGroup().Series.Remove(b);
			} 
			ModifySelectedGroup(this, a);
		}
		else
		{
			c = this.Chart.SeriesList.Groups[(a - this.DeltaGroup())].Series;
			// A series already in the target group is left unchanged and the selection does not
			// move.
			if((c.IndexOf(b) == -1))
			{
				c.Add(b);
				if(((this.Groups.ItemIndex >= this.DeltaGroup())))
				{
					this.CurrentGroup().Series.Remove(b);
				} 
				ModifySelectedGroup(this, a);
			} 
		} 
	} 
}

/// <summary>
/// Asks for a group name again while the dialog is confirmed with an empty name; only a non-empty
/// name creates a group, which is then selected as the last row.
/// </summary>
public void BAddGroupClick(System.Object Sender)
{
	System.String a = "";
	do
	{
	}while((Borland.Vcl.Units.Dialogs.InputQuery(TeeConst.Units.TeeConst.TeeMsg_AddNewGroup, TeeConst.Units.TeeConst.TeeMsg_GroupName, ref a) && string.IsNullOrEmpty(a)));
	if(!string.IsNullOrEmpty(a))
	{
		this.Chart.SeriesList.AddGroup(a);
		this.FillGroups();
		this.Groups.ItemIndex = (this.Groups.Items.Count - 1);
		this.GroupsClick(this);
	} 
}

public void BRenameGroupClick(System.Object Sender)
{
	// The group's shown name is the starting text in the rename dialog.
	System.String a = this.Groups.Items.get_Strings(this.Groups.ItemIndex);
	if(Borland.Vcl.Units.Dialogs.InputQuery(TeeConst.Units.TeeConst.TeeMsg_ChangeGroupName, TeeConst.Units.TeeConst.TeeMsg_GroupName, ref a))
	{
		this.CurrentGroup().Name = a;
		this.FillGroups();
	} 
}

public void BDeleteGroupClick(System.Object Sender)
{
	// After confirmation the selected group object is freed and the list is refilled; FillGroups
	// moves the selection back within range.
	if(TeePenDlg.Units.TeePenDlg.TeeYesNoDelete(this.Groups.Items.get_Strings(this.Groups.ItemIndex), this))
	{
		this.CurrentGroup().Free();
		this.FillGroups();
	} 
}

/// <summary>
/// Shows the node's editor content in TreePanel, dispatching on the type of Node.Data as set by
/// PrepareTree, AddSeriesNodes and AddedTool.
/// </summary>
public void TreeChange(System.Object Sender, Borland.Vcl.TTreeNode Node)
{
	// Empties the panel first by clearing each child's parent, so only the newly chosen page is
	// shown.
	while((this.TreePanel.ControlCount > 0))
	{
		this.TreePanel.get_Controls(0).Parent = null;
	}
	if((Node.Data != null))
	{
		if((Node.Data is TTabSheet))
		{
			TTabSheet a = Node.Data as TTabSheet;
			if((a.PageControl == this.MainPage))
			{
				// Activates the sheet in its own page control first (syncing through the change
				// handlers), then moves it into the panel.
				ChangeParent(this, Node.Data as TTabSheet, true);
			}
			else
			{
				if((a.PageControl == this.SubPage))
				{
					ChangeSubParent(this, Node.Data as TTabSheet, true);
				}
			} 
			((Borland.Vcl.TControl)a).Parent = this.TreePanel;
			((Borland.Vcl.TControl)a).Align = Borland.Vcl.TAlign.alClient;
			((Borland.Vcl.TControl)a).Show();
			if((((Node.Data as TTabSheet) == this.TabSeriesList) && this.LBSeries.CanFocus()))
			{
				this.LBSeries.SetFocus();
				this.LBSeries.Repaint();
			} 
		}
		else
		{
			if((Node.Data is TeEngine.TChartSeries))
			{
				this.TreeSelectSeries(Node.Data as TeEngine.TChartSeries);
			}
			else
			{
				if((Node.Data is TPageControl))
				{
					// The chart root node holds SubPage itself; the whole sub page control is
					// shown, with the series list tab hidden.
					this.ResetParentTab(this.SubPage);
					this.SubPage.Parent = this.TreePanel;
					this.SubPage.Align = Borland.Vcl.TAlign.alClient;
					this.TabSeriesList.TabVisible = false;
					this.SubPageChange(this);
				}
				else
				{
					if((Node.Data is TeEngine.TTeeCustomTool))
					{
						// Only the tool editor panel is moved into TreePanel; the tools form
						// itself stays on TabTools, created on demand and filled if its list is
						// empty.
						ChangeParent(this, this.TabTools, false);
						if((this.TabTools.ControlCount == 0))
						{
							this.CreateToolsForm();
						}
						TeeEditTools.TFormTeeTools a = (this.TabTools.get_Controls(0) as TeeEditTools.TFormTeeTools);
						TListBox b = a.LBTools;
						if((b.Items.Count == 0))
						{
							a.FormShow(this);
						}
						b.ItemIndex = b.Items.IndexOfObject(Node.Data as TeEngine.TTeeCustomTool);
						a.LBToolsClick(a.LBTools);
						a.PanelToolEditor.Parent = this.TreePanel;
					}
					else
					{
						if((Node.Data is TeEngine.TChartAxis))
						{
							ChangeSubParent(this, this.TabAxis, false);
							TeeEdiAxis.TFormTeeAxis a = (this.TabAxis.get_Controls(0) as TeeEdiAxis.TFormTeeAxis);
							a.TheAxis = Node.Data as TeEngine.TChartAxis;
							// Uses the node's position as the axes list index, which relies on
							// PrepareTree adding axis nodes in the same order as that list.
							a.LBAxes.ItemIndex = Node.Index;
							a.PageAxisChange(a.PageAxis);
							a.PageAxis.Parent = this.TreePanel;
						}
						else
						{
							if((Node.Data is Chart.TChartTitle))
							{
								ChangeSubParent(this, this.TabTitle, false);
								TeeEdiTitl.TFormTeeTitle a = (this.TabTitle.get_Controls(0) as TeeEdiTitl.TFormTeeTitle);
								a.TheTitle = Node.Data as Chart.TChartTitle;
								a.CBTitles.ItemIndex = Node.Index;
								// The title page control is put back into its form before
								// CBTitlesChange, then moved into TreePanel again.
								a.PageControlTitle.Parent = (this.TabTitle.get_Controls(0) as TeeEdiTitl.TFormTeeTitle);
								a.CBTitlesChange(a.CBTitles);
								a.PageControlTitle.Parent = this.TreePanel;
							}
							else
							{
								if((Node.Data is Chart.TCustomChartWall))
								{
									ChangeSubParent(this, this.TabWalls, false);
									// A wall node's parent holds TabWalls, so that sheet is shown
									// and the wall editor is refreshed for the chosen wall.
									TTabSheet a = Node.Parent.Data as TTabSheet;
									a.Parent = this.TreePanel;
									a.Align = Borland.Vcl.TAlign.alClient;
									(this.TabWalls.get_Controls(0) as TeeEdiWall.TFormTeeWall).RefreshControls(Node.Data as Chart.TCustomChartWall);
								}
							} 
						} 
					} 
				} 
			} 
		} 
	} 
}

public void TreeEditing(System.Object Sender, Borland.Vcl.TTreeNode Node, ref bool AllowEdit)
{
	AllowEdit = ((object)Node is TeEngine.TChartSeries);
}

/// <summary>
/// In tree mode every page is returned to its page control and the tree-less width restored before
/// the bounds are saved.
/// </summary>
public void FormDestroy(System.Object Sender)
{
	Borland.Vcl.TRegistry a = default;
	if(((this.Tree != null) && this.Tree.Visible))
	{
		this.ResetParentTab(this.MainPage);
		this.ResetParentTab(this.SubPage);
		this.Width = this.OldWidth;
	} 
	if(this.Tree.Visible)
	{
		TeeProcs.Units.TeeProcs.TeeSaveIntegerOption("TreeWidth", this.Tree.Width);
	} 
	// Saves the groups option and tree width read by FormCreate on the next run.
	TeeProcs.Units.TeeProcs.TeeSaveBoolOption("SeriesGroups", ((this.EditorOptions & TChartEditorOptions.ceGroups) != 0));
	if((this.Chart != null && (this.RememberPosition || this.RememberSize)))
	{
		a = new Borland.Vcl.TRegistry();
		try
		{
			if(a.OpenKey("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor", true))
			{
				if((this.RememberPosition))
				{
					a.WriteInteger("Left", this.Left);
					a.WriteInteger("Top", this.Top);
				} 
				if((this.RememberSize))
				{
					// Width and height are only written when they differ from the default sizes,
					// compared with the unscaled default values.
					if((this.Width != Borland.Vcl.Units.SysUtils.StrToInt(TeeConst.Units.TeeConst.TeeMsg_DefaultEditorSize)))
					{
						a.WriteInteger("Width", this.Width);
					} 
					if((this.Height != Borland.Vcl.Units.SysUtils.StrToInt(TeeConst.Units.TeeConst.TeeMsg_DefaultEditorHeight)))
					{
						a.WriteInteger("Height", this.Height);
					} 
				} 
			} 
		}
		finally
		{
			a.Free();
		}
	} 
}

public void FormResize(System.Object Sender)
{
	if((this.Tree.Visible))
	{
		// Keeps the width without the tree: a width of 900 with a 200-wide tree and a 3-wide
		// splitter gives 697.
		this.OldWidth = ((this.Width - this.Tree.Width) - this.TreeSplitter.Width);
	} 
}

public void Insertrow1Click(System.Object Sender)
{
	this.ChartGrid1.Insert();
}
public void CBNamesClick(System.Object Sender)
{
}

public void PopupDataPopup(System.Object Sender)
{
	Borland.Vcl.TColor a = default;
	// The color items appear only when the grid reports a series for the current cell; the default
	// item is hidden when the color is already clDefault, and the null item when it is already
	// clNone.
	this.EditColor1.Visible = (this.ChartGrid1.GetSeriesColor(out a) != null);
	this.DefaultColor1.Visible = (this.EditColor1.Visible && (a != Borland.Vcl.Units.Graphics.clDefault));
	this.Makenullpoint1.Visible = (this.EditColor1.Visible && (a != Borland.Vcl.Units.Graphics.clNone));
	this.N1.Visible = this.EditColor1.Visible;
}

public void EditColor1Click(System.Object Sender)
{
	this.ChartGrid1.ChangeColor();
}

public void DefaultColor1Click(System.Object Sender)
{
	this.ChartGrid1.ChangeColor(Borland.Vcl.Units.Graphics.clDefault);
}

public void Makenullpoint1Click(System.Object Sender)
{
	this.ChartGrid1.ChangeColor(Borland.Vcl.Units.Graphics.clNone);
}

/// <summary>
/// After the font dialog, the grid's row height becomes the height of "W" in the new font plus 2,
/// so a 13-pixel text height gives 15; a temporary bitmap canvas is used only to measure the text.
/// </summary>
public void extfont1Click(System.Object Sender)
{
	Borland.Vcl.TBitmap a = default;
	TeeBrushDlg.Units.TeeBrushDlg.EditTeeFont(this, this.ChartGrid1.Font);
	a = new Borland.Vcl.TBitmap();
	try
	{
		a.Canvas.Font.Assign(this.ChartGrid1.Font);
		this.ChartGrid1.DefaultRowHeight = (2 + a.Canvas.TextHeight("W"));
	}
	finally
	{
		a.Free();
	}
}

/// <summary>
/// Copies all series data to the clipboard with header and index, and with labels and colors only
/// when those grid toggles are down.
/// </summary>
public void SBCopyDataClick(System.Object Sender)
{
	TeeStore.TSeriesDataText a = default;
	a = new TeeStore.TSeriesDataText(this.TheChart, null);
	try
	{
		a.IncludeHeader = true;
		a.IncludeIndex = true;
		a.IncludeLabels = this.SBGridText.Down;
		a.IncludeColors = this.SBGridCol.Down;
		a.CopyToClipboard();
	}
	finally
	{
		a.Free();
	}
}

public void ViewSeriesNames1Click(System.Object Sender)
{
	// Toggles the check, shows names or titles in the list, and renames the button to match before
	// translating it.
	this.ViewSeriesNames1.Checked = (this.ViewSeriesNames1.Checked == false);
	if((this.TabSeries.Parent == null))
	{
		this.TabSeries.Parent = this.MainPage;
	} 
	this.LBSeries.ShowSeriesNames = this.ViewSeriesNames1.Checked;
	if((this.ViewSeriesNames1.Checked))
	{
		this.BRenameSeries.Caption = "&Name...";
	}
	else
	{
		this.BRenameSeries.Caption = "&Title...";
	} 
	TeeProcs.Units.TeeProcs.TeeTranslateControl(this.BRenameSeries);
	this.SpeedSeries.Down = false;
}

/// <summary>
/// Pops up the series menu under the button: its bottom edge is converted to screen coordinates for
/// the menu position.
/// </summary>
public void SpeedSeriesMouseDown(System.Object Sender, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, System.Int32 X, System.Int32 Y)
{
	Borland.Vcl.TPoint a = default;
	a.X = 0;
	a.Y = this.SpeedSeries.BoundsRect.Bottom;
	a = this.SpeedSeries.ClientToScreen(a);
	this.PopupSeries.Popup(a.X, a.Y);
}

public void ViewSeriesGroups1Click(System.Object Sender)
{
	// Toggles the ceGroups option and shows or hides the group controls to match.
	this.ViewSeriesGroups1.Checked = (this.ViewSeriesGroups1.Checked == false);
	if((this.ViewSeriesGroups1.Checked))
	{
		this.EditorOptions |= TChartEditorOptions.ceGroups;
	}
	else
	{
		this.EditorOptions = this.EditorOptions & ~TChartEditorOptions.ceGroups;
	} 
	this.ShowHideGroups();
	this.SpeedSeries.Down = false;
}

public void LBSeriesRemovedSeries(TeeLisB.TChartListBox Sender, TeEngine.TCustomChartSeries Series)
{
	this.AddSeriesNodes();
}
/// <summary>
/// Adds the new tool under the tools node, using the description from the tool's class, with the
/// tool as node data.
/// </summary>
internal void AddedTool(System.Object Sender)
{
	if((this.TreeNodeTools != null))
	{
		this.Tree.Items.AddChildObject(this.TreeNodeTools, (Borland.Delphi.Units.System.GetMetaFromObject(Sender as TeEngine.TTeeCustomTool) as TeEngine.TTeeCustomTool.TeeTool).Description(), Sender);
	} 
}

/// <summary>
/// Removes the first tools-node child whose data is the deleted tool.
/// </summary>
internal void DeletedTool(System.Object Sender)
{
	if((this.TreeNodeTools != null))
	{
		for(System.Int32 a = 0, b = this.TreeNodeTools.Count - 1; (a <= b); a++)
		{
			if((object.Equals(this.TreeNodeTools[a].Data, Sender)))
			{
				this.TreeNodeTools[a].Free();
				break;
			}
		}

	} 
}

/// <summary>
/// Builds the tools editor on TabTools and hooks its add/delete events to the tree; a preset tool
/// is selected once and then cleared.
/// </summary>
internal void CreateToolsForm()
{
	TeeEditTools.TFormTeeTools a = default;
	a = new TeeEditTools.TFormTeeTools(this);
	a.Tools = this.Chart.Tools;
	a.Align = Borland.Vcl.TAlign.alClient;
	TeePenDlg.Units.TeePenDlg.AddFormTo(a, this.TabTools);
	a.OnAdded = AddedTool;
	a.OnDeleted = DeletedTool;
	if((this.TheTool != null))
	{
		System.Int32 b = a.LBTools.Items.IndexOfObject(this.TheTool);
		if((b != -1))
		{
			a.LBTools.ItemIndex = b;
			a.LBToolsClick(this);
		} 
		this.TheTool = null;
	} 
}

/// <summary>
/// Rebuilds the series nodes from the list box in list order, using the list's text; a series is
/// added only when bit 16 of its ComponentState is set or ShowInEditor is true.
/// </summary>
internal void AddSeriesNodes()
{
	TeEngine.TChartSeries a = default;
	if((this.Tree.Visible && (this.TreeNodeSeries != null)))
	{
		this.TreeNodeSeries.DeleteChildren();
		for(System.Int32 b = 0, c = this.LBSeries.Items.Count - 1; (b <= c); b++)
		{
			a = this.LBSeries[b];
			if((((int)Borland.Vcl.TComponentHelper.get_ComponentState(a) & 16) != 0 || a.ShowInEditor))
			{
				this.Tree.Items.AddChildObject(this.TreeNodeSeries, this.LBSeries.Items.get_Strings(b), a);
			} 
		}

	} 
}

internal void AxisNotifyCustom(System.Object Sender)
{
	if((this.TheFormSeries != null))
	{
		this.TheFormSeries.FillAxes();
	} 
}

/// <summary>
/// Calls each registered show-editor callback with this form and the tab (null when the whole form
/// is shown).
/// </summary>
internal void BroadCastShowEditor(TTabSheet Tab)
{
	if((TeeEditCha.Units.TeeEditCha.TeeOnShowEditor != null))
	{
		for(System.Int32 a = 0, b = TeeEditCha.Units.TeeEditCha.TeeOnShowEditor.Count - 1; (a <= b); a++)
		{
			(TeeEditCha.Units.TeeEditCha.TeeOnShowEditor.get_Items(a) as TTeeOnCreateEditor)(this, Tab);
		}

	} 
}

/// <summary>
/// Maps the selected row to a group: with the "All" row present, row 0 gives null and row 3 gives
/// Groups[2]; with no selection it also returns null.
/// </summary>
internal TeEngine.TSeriesGroup CurrentGroup()
{
	TeEngine.TSeriesGroup result = default;
	if((this.Groups.ItemIndex == -1))
	{
		result = null;
	}
	else
	{
		if(((this.DeltaGroup() == 1) && (this.Groups.ItemIndex == 0)))
		{
			result = null;
		}
		else
		{
			result = this.Chart.SeriesList.Groups[(this.Groups.ItemIndex - this.DeltaGroup())];
		} 
	} 
	return result;
}

/// <summary>
/// Returns 1 when ceGroupAll adds the "All" row at the top of the group list, else 0; every
/// row-to-group conversion subtracts this.
/// </summary>
internal System.Int32 DeltaGroup()
{
	System.Int32 result = default;
	if((this.EditorOptions & TChartEditorOptions.ceGroupAll) != 0)
	{
		result = 1;
	}
	else
	{
		result = 0;
	} 
	return result;
}

internal void EnableGroupButtons()
{
	// Only real group rows can be renamed or deleted, never the "All" row or an empty selection.
	this.BDeleteGroup.Enabled = (this.Groups.ItemIndex >= this.DeltaGroup());
	this.BRenameGroup.Enabled = this.BDeleteGroup.Enabled;
}

/// <summary>
/// Refills the group check list from the chart's groups while keeping the selection: -1 becomes 0,
/// and an index past the end is clamped, so index 5 with 4 rows becomes 3.
/// </summary>
internal void FillGroups()
{
	System.Int32 a = default;
	TeEngine.TSeriesGroups b = default;
	System.Int32 c = default;
	System.Int32 d = this.Groups.ItemIndex;
	if((d == -1))
	{
		d = 0;
	} 
	this.Groups.Clear();
	if((this.EditorOptions & TChartEditorOptions.ceGroupAll) != 0)
	{
		this.Groups.Items.Add(TeeConst.Units.TeeConst.TeeMsg_All);
		this.Groups.set_Checked(0, this.Chart.SeriesList.AllActive);
	} 
	b = this.Chart.SeriesList.Groups;
	for(a = 0, c = b.Count - 1; (a <= c); a++)
	{
		this.Groups.Items.Add(b[a].Name);
		switch(b[a].Active)
		{
			case TeEngine.TSeriesGroupActive.gaYes:
			{
				this.Groups.set_State(a + this.DeltaGroup(), Borland.Vcl.TCheckBoxState.cbChecked);
				break;
			}
			 
			case TeEngine.TSeriesGroupActive.gaSome:
			{
				this.Groups.set_State(a + this.DeltaGroup(), Borland.Vcl.TCheckBoxState.cbGrayed);
				break;
			}
			 
			case TeEngine.TSeriesGroupActive.gaNo:
			{
				this.Groups.set_State(a + this.DeltaGroup(), Borland.Vcl.TCheckBoxState.cbUnchecked);
				break;
			}
			 
		}

	}

	if((d > (this.Groups.Items.Count - 1)))
	{
		d = (this.Groups.Items.Count - 1);
	} 
	this.Groups.ItemIndex = d;
	// Ends with GroupsClick so the series list is filtered to the restored selection.
	this.GroupsClick(this);
}

internal void FormSeriesEvent(TeeEdiSeri.TFormTeeSeries Sender, TeeProcs.TTeeEvent Event)
{
	if((Event is TeEngine.TTeeSeriesEvent))
	{
		TeEngine.TTeeSeriesEvent a = Event as TeEngine.TTeeSeriesEvent;
		// Only add, remove and swap series events change the set or order of series nodes, so only
		// they rebuild them.
		if((object.Equals(a.Event, TeEngine.TChartSeriesEvent.seAdd) || object.Equals(a.Event, TeEngine.TChartSeriesEvent.seRemove) || object.Equals(a.Event, TeEngine.TChartSeriesEvent.seSwap)))
		{
			this.AddSeriesNodes();
		} 
	} 
}

internal void GridMouseDown(System.Object Sender, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, System.Int32 X, System.Int32 Y)
{
	// Alt plus right click flips the grid's 3D mode, but only when the first series has Z values.
	if(((Button == Borland.Vcl.TMouseButton.mbRight) && ((Shift & Borland.Vcl.TShiftState.ssAlt) != 0)))
	{
		if((this.Chart.SeriesCount() > 0 && this.Chart[0].HasZValues))
		{
			(Sender as TeeChartGrid.TChartGrid).Grid3DMode = ((Sender as TeeChartGrid.TChartGrid).Grid3DMode == false);
		} 
	} 
}

/// <summary>
/// Returns TabSeries to MainPage, drops the series editor's sub-forms, and assigns the list's
/// selected series.
/// </summary>
internal void InternalSetupFormSeries()
{
	this.TabSeries.Parent = this.MainPage;
	this.TheFormSeries.DestroySeriesForms();
	this.TheFormSeries.TheSeries = this.LBSeries.SelectedSeries;
}

/// <summary>
/// Switches the form into tree mode: the form widens by the tree and splitter, the main page is
/// hidden, and nodes are added for each visible page with their data objects.
/// </summary>
internal void PrepareTree()
{
	Borland.Vcl.TTreeNodes a = default;
	Borland.Vcl.TTreeNode c = default, d = default;
	System.Int32 e = default;
	System.Int32 f = default;
	System.Int32 g = default;
	System.Int32 h = default;
	this.TreeSplitter.Visible = true;
	this.OldWidth = this.Width;
	this.Width = ((this.Width + this.Tree.Width) + this.TreeSplitter.Width);
	this.ButtonHelp.Left = 16;
	this.MainPage.Visible = false;
	this.TreePanel = new TPanel(this);
	this.TreePanel.Parent = this;
	this.TreePanel.Align = Borland.Vcl.TAlign.alClient;
	a = this.Tree.Items;
	a.Clear();
	if((this.TabSeriesList.Visible || this.TabSeries.Visible))
	{
		this.TreeNodeSeries = this.Tree.Items.AddObject(null, this.TabSeriesList.Caption, this.TabSeriesList);
		this.AddSeriesNodes();
		// The series node starts expanded only for fewer than 11 series: 10 expands, 11 stays
		// collapsed.
		this.TreeNodeSeries.Expanded = (this.Chart.SeriesCount() < 11);
	} 
	// The chart node exists only if some sub page other than the series list is visible; its data
	// is SubPage, which TreeChange treats as the whole chart page.
	if(TeeAnySubPage(this))
	{
		c = a.AddObject(null, this.TabChart.Caption, this.SubPage);
	} 
	else
	{
		c = null;
	} 
	// Sub pages start at index 1, as the series list sits on index 0 and has its own node.
	for(e = 1, g = this.SubPage.PageCount - 1; (e <= g); e++)
	{
		if((this.SubPage.get_Pages(e).TabVisible))
		{
			d = a.AddChildObject(c, this.SubPage.get_Pages(e).Caption, this.SubPage.get_Pages(e));
			if(this.SubPage.get_Pages(e) == this.TabAxis)
			{
				a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_LeftAxis, this.Chart.Axes.Left);
				a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_RightAxis, this.Chart.Axes.Right);
				a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_TopAxis, this.Chart.Axes.Top);
				a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_BottomAxis, this.Chart.Axes.Bottom);
				a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_DepthAxis, this.Chart.Axes.Depth);
				a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_DepthTopAxis, this.Chart.Axes.DepthTop);
				// Custom axes follow the six fixed axes, so with 8 axes two custom nodes are
				// added, numbered 0 and 1.
				for(f = 6, h = this.Chart.Axes.Count - 1; (f <= h); f++)
				{
					a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_CustomAxesEditor + Borland.Vcl.Units.SysUtils.IntToStr(f - 6), this.Chart.CustomAxes[f - 6]);
				}

			}
			else
			{
				if(this.SubPage.get_Pages(e) == this.TabTitle)
				{
					a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_Title, this.Chart.Title);
					a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_SubTitle, this.Chart.SubTitle);
					a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_SubFoot, this.Chart.SubFoot);
					a.AddChildObject(d, TeeConst.Units.TeeConst.TeeMsg_Foot, this.Chart.Foot);
				}
				else
				{
					if(this.SubPage.get_Pages(e) == this.TabWalls)
					{
						a.AddChildObject(d, "Left", this.Chart.Walls.Left);
						a.AddChildObject(d, "Right", this.Chart.Walls.Right);
						a.AddChildObject(d, "Bottom", this.Chart.Walls.Bottom);
						a.AddChildObject(d, "Back", this.Chart.Walls.Back);
					} 
				} 
			} 
		} 
	}

	if(c != null)
	{
		c.Expanded = true;
	} 
	// Main pages start at index 2; the first two are covered by the series and chart nodes.
	for(f = 2, h = this.MainPage.PageCount - 1; (f <= h); f++)
	{
		if((this.MainPage.get_Pages(f).TabVisible))
		{
			c = a.AddObject(null, this.MainPage.get_Pages(f).Caption, this.MainPage.get_Pages(f));
			if((this.MainPage.get_Pages(f) == this.TabTools))
			{
				this.TreeNodeTools = c;
				for(System.Int32 b = 0, k = this.Chart.Tools.Count - 1; (b <= k); b++)
				{
					if((this.Chart.Tools[b].ShowInEditor))
					{
						a.AddChildObject(this.TreeNodeTools, (Borland.Delphi.Units.System.GetMetaFromObject(this.Chart.Tools[b]) as TeEngine.TTeeCustomTool.TeeTool).Description(), this.Chart.Tools[b]);
					} 
				}

			} 
		} 
	}

	this.Tree.Selected = this.TreeNodeSeries;
	this.Tree.SetFocus();
}

internal void ReparentAxis()
{
	// Moves the axis page control back into the embedded axis form, undoing TreeChange's move into
	// TreePanel; the tool and title versions below do the same for their own controls.
	if((this.TabAxis.ControlCount > 0))
	{
		TeeEdiAxis.TFormTeeAxis a = (this.TabAxis.get_Controls(0) as TeeEdiAxis.TFormTeeAxis);
		a.PageAxis.Parent = (this.TabAxis.get_Controls(0) as TeeEdiAxis.TFormTeeAxis);
	} 
}

internal void ReparentTitle()
{
	if((this.TabTitle.ControlCount > 0))
	{
		TeeEdiTitl.TFormTeeTitle a = (this.TabTitle.get_Controls(0) as TeeEdiTitl.TFormTeeTitle);
		a.PageControlTitle.Parent = (this.TabTitle.get_Controls(0) as TeeEdiTitl.TFormTeeTitle);
	} 
}

internal void ReparentTools()
{
	if((this.TabTools.ControlCount > 0))
	{
		TeeEditTools.TFormTeeTools a = (this.TabTools.get_Controls(0) as TeeEditTools.TFormTeeTools);
		a.PanelToolEditor.Parent = (this.TabTools.get_Controls(0) as TeeEditTools.TFormTeeTools);
	} 
}

/// <summary>
/// Returns every page of the given control, the inner axis, title and tool controls, and SubPage
/// itself to their home parents.
/// </summary>
internal void ResetParentTab(TPageControl PageControl)
{
	for(System.Int32 a = 0, b = PageControl.PageCount - 1; (a <= b); a++)
	{
		PageControl.get_Pages(a).Parent = PageControl;
	}

	this.ReparentAxis();
	this.ReparentTitle();
	this.ReparentTools();
	this.SubPage.Parent = this.TabChart;
}

/// <summary>
/// Selects the first node whose data equals the object, assigning Selected only when another node
/// is selected.
/// </summary>
internal void SelectTreeNodeData(System.Object AObject)
{
	for(System.Int32 a = 0, b = this.Tree.Items.Count - 1; (a <= b); a++)
	{
		if((object.Equals(this.Tree.Items[a].Data, AObject)))
		{
			if((this.Tree.Selected != this.Tree.Items[a]))
			{
				this.Tree.Selected = this.Tree.Items[a];
			} 
			break;
		} 
	}

}

/// <summary>
/// Stores the chart, registers for its free notification so Notification can clear the reference,
/// and restores saved bounds from the editor's registry key.
/// </summary>
internal void SetChart(Chart.TCustomChart Value)
{
	Borland.Vcl.TRegistry a = default;
	this.TheChart = Value;
	if((this.TheChart != null))
	{
		this.TheChart.FreeNotification(this);
	} 
	this.LBSeries.Chart = this.TheChart;
	this.MainPage.Enabled = (this.TheChart != null);
	this.SubPage.Enabled = (this.TheChart != null);
	if(((this.TheChart != null) && (this.RememberPosition || this.RememberSize)))
	{
		a = new Borland.Vcl.TRegistry();
		try
		{
			if(a.OpenKeyReadOnly("SOFTWARE\\Steema Software\\TeeChart Pro\\Editor"))
			{
				if((this.RememberPosition && a.ValueExists("Left")))
				{
					// Position is reset so the stored Left and Top are used; the position is only
					// restored when Left was saved, and negative values clamp to 0.
					this.Position = 0;
					this.Left = Borland.Vcl.Units.Math.Max(0, a.ReadInteger("Left"));
					this.Top = Borland.Vcl.Units.Math.Max(0, a.ReadInteger("Top"));
				} 
				if((this.RememberSize))
				{
					if((a.ValueExists("Width")))
					{
						// Stored sizes have floors: width and height at least 100, tree width at
						// least 10.
						this.Width = Borland.Vcl.Units.Math.Max(100, a.ReadInteger("Width"));
					} 
					if((a.ValueExists("Height")))
					{
						this.Height = Borland.Vcl.Units.Math.Max(100, a.ReadInteger("Height"));
					} 
					if((a.ValueExists("TreeWidth") && (this.Tree != null)))
					{
						this.Tree.Width = Borland.Vcl.Units.Math.Max(10, a.ReadInteger("TreeWidth"));
					} 
				} 
				// A form left past the screen edge is pulled back: Left 2000 on a 1920-wide screen
				// with width 700 becomes 1220.
				if((this.Left > Borland.Vcl.Units.Forms.Screen.Width))
				{
					this.Left = (Borland.Vcl.Units.Forms.Screen.Width - this.Width);
				} 
				if((this.Top > Borland.Vcl.Units.Forms.Screen.Height))
				{
					this.Top = (Borland.Vcl.Units.Forms.Screen.Height - this.Height);
				} 
			} 
		}
		finally
		{
			a.Free();
		}
	} 
}

/// <summary>
/// Group buttons, panel and splitter follow the ceGroups option, and the list is only filled when
/// the panel is shown.
/// </summary>
internal void ShowHideGroups()
{
	this.BAddGroup.Visible = ((this.EditorOptions & TChartEditorOptions.ceGroups) != 0);
	this.BDeleteGroup.Visible = this.BAddGroup.Visible;
	this.BRenameGroup.Visible = this.BAddGroup.Visible;
	this.PanelGroups.Visible = ((this.EditorOptions & TChartEditorOptions.ceGroups) != 0);
	this.Splitter1.Visible = this.PanelGroups.Visible;
	if((this.PanelGroups.Visible))
	{
		this.FillGroups();
	} 
	this.SpeedSeries.Left = this.LBSeries.Left;
}

/// <summary>
/// Finds the series node whose data is the list's selected series, or returns null when there is no
/// series node or none matches.
/// </summary>
internal TTreeNode TreeNodeCurrentSeries()
{
	TTreeNode result = default;
	System.Int32 a = default;
	System.Int32 b = default;
	result = null;
	if((this.TreeNodeSeries != null))
	{
		for(a = 0, b = this.TreeNodeSeries.Count - 1; (a <= b); a++)
		{
			if((object.Equals(this.TreeNodeSeries[a].Data, this.LBSeries.SelectedSeries)))
			{
				result = this.TreeNodeSeries[a];
				break;
			} 
		}

	} 
	return result;
}

/// <summary>
/// Puts the series list back under the chart tab, lets the series editor refuse leaving its page,
/// and only then moves TabSeries into TreePanel and selects the series.
/// </summary>
internal void TreeSelectSeries(TeEngine.TChartSeries Series)
{
	System.Boolean a = default;
	this.SubPage.Parent = this.TabChart;
	this.TabSeriesList.Parent = this.SubPage;
	this.TabSeriesList.TabVisible = true;
	a = true;
	if((this.TheFormSeries != null))
	{
		this.TheFormSeries.PageSeriesChanging(this.TheFormSeries.PageSeries, ref a);
	} 
	if(a)
	{
		this.TabSeries.Parent = this.TreePanel;
		this.TabSeries.Align = Borland.Vcl.TAlign.alClient;
		//dummy to set handle
		_ = this.LBSeries.Handle;
		this.LBSeries.SelectedSeries = Series;
		this.SetTabSeries();
		this.TabSeries.Show();
		if((this.TheFormSeries != null))
		{
			this.TheFormSeries.PageSeriesChange(this.TheFormSeries.PageSeries);
		} 
	} 
}

/// <summary>
/// Clears the stored chart when that chart component is removed, so no freed chart is used later.
/// </summary>
protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
{
	base.Notification(AComponent, Operation);
	if(((Operation == Borland.Vcl.TOperation.opRemove) && (this.TheChart != null)))
	{
		if((object.Equals(AComponent, this.TheChart)))
		{
			this.TheChart = null;
		} 
	} 
}

/// <summary>
/// When the form has the help border icon, it walks up from the control under the help request to
/// the first parent with a nonzero HelpContext and shows that context; nothing is shown if none has
/// one.
/// </summary>
[Borland.Delphi.MessageMethod(0x53)]
public virtual void WMHelp(ref Borland.Vcl.TWMHelp Message)
{
	Borland.Vcl.TWinControl a = default;
	Borland.Vcl.tagHELPINFO b = default;
	if(((this.BorderIcons & Borland.Vcl.TBorderIcons.biHelp) != 0))
	{
		b = Message.HelpInfo;
		if((b.iContextType == 1))
		{
			a = Borland.Vcl.Units.Controls.FindControl(b.hItemHandle);
			while(((a != null) && (a.HelpContext == 0)))
			{
				a = a.Parent;
			}

			if((a != null))
			{
				Borland.Vcl.Units.Forms.Application.HelpContext(a.HelpContext);
			} 
		} 
	}
	else
	{
		base.WMHelp(ref Message);
	} 
}

/// <summary>
/// With ceHelp, it picks one of two help files depending on bit 16 of the chart's ComponentState,
/// and adds the help border icon only when a file name is found.
/// </summary>
public void CheckHelpFile()
{
	if((this.EditorOptions & TChartEditorOptions.ceHelp) != 0)
	{
		if(((int)Borland.Vcl.TComponentHelper.get_ComponentState(this.Chart) & 16) != 0)
		{
			this.HelpFile = TeeEditCha.Units.TeeEditCha.GetTeeChartHelpFile();
		}
		else
		{
			this.HelpFile = TeeEditCha.Units.TeeEditCha.GetTeeChartUserHelpFile();
		} 
		if(!string.IsNullOrEmpty(this.HelpFile))
		{
			this.BorderIcons |= Borland.Vcl.TBorderIcons.biHelp;
		} 
	}
	else
	{
		this.HelpFile = "";
	} 
	this.ButtonHelp.Visible = ((this.EditorOptions & TChartEditorOptions.ceHelp) != 0);
}

/// <summary>
/// Reuses the series editor when it exists; otherwise it builds it on TabSeries, sharing the list
/// box and its item list with the editor's series combo.
/// </summary>
public void SetTabSeries()
{
	if(this.TheFormSeries != null)
	{
		this.TheFormSeries.TheSeries = this.LBSeries.SelectedSeries;
	}
	else
	{
		this.TheFormSeries = new TeeEdiSeri.TFormTeeSeries(this);
		TeeEdiSeri.TFormTeeSeries a = this.TheFormSeries;
		this.LBSeries.OtherItems = a.CBSeries.Items;
		a.TheListBox = this.LBSeries;
		a.BorderIcons = 0;
		a.BorderStyle = 0;
		a.Parent = this.TabSeries;
		a.Align = Borland.Vcl.TAlign.alClient;
		// The data source, general and marks tabs of the series editor follow the options and
		// hidden-tab flags.
		a.ShowTabDataSource = ((this.EditorOptions & TChartEditorOptions.ceDataSource) != 0);
		a.ShowTabGeneral = ((TheHiddenTabs & TChartEditorHiddenTabs.cetSeriesGeneral) == 0);
		a.ShowTabMarks = ((TheHiddenTabs & TChartEditorHiddenTabs.cetSeriesMarks) == 0);
		a.IsDssGraph = this.IsDssGraph;
		a.TheSeries = this.LBSeries.SelectedSeries;
		this.LBSeries.FillSeries(a.TheSeries);
		TeePenDlg.Units.TeePenDlg.TeeScaleForm(this.TheFormSeries);
		a.set_OnTeeEvent(FormSeriesEvent);
		a.Show();
		TeeProcs.Units.TeeProcs.TeeTranslateControl(this.TheFormSeries, new Borland.Vcl.TControl[] {this.TheFormSeries.CBSeries});
	} 
	this.TheFormSeries.SetCBSeries();
}

/// <summary>
/// Hides each tab whose flag is set in TheHiddenTabs, then hides the chart tab if no sub page
/// remains visible.
/// </summary>
private static void SetChartPages(TChartEditForm Self)
{
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetMain) != 0)
	{
		Self.TabSeriesList.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetGeneral) != 0)
	{
		Self.TabGeneral.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetAxis) != 0)
	{
		Self.TabAxis.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetTitles) != 0)
	{
		Self.TabTitle.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetLegend) != 0)
	{
		Self.TabLegend.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetPanel) != 0)
	{
		Self.TabPanel.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetPaging) != 0)
	{
		Self.TabPaging.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetWalls) != 0)
	{
		Self.TabWalls.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cet3D) != 0)
	{
		Self.Tab3D.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetSeriesData) != 0)
	{
		Self.TabData.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetExport) != 0)
	{
		Self.TabExport.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetTools) != 0)
	{
		Self.TabTools.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetPrintPreview) != 0)
	{
		Self.TabPrint.TabVisible = false;
	}
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetAllSeries) != 0)
	{
		Self.TabSeries.TabVisible = false;
	}
	HideEmptyChartTab(Self);
}

/// <summary>
/// Hides the chart tab only when every sub page, the series list included, is hidden.
/// </summary>
private static void HideEmptyChartTab(TChartEditForm Self)
{
	for(System.Int32 a = 0, b = Self.SubPage.PageCount - 1; (a <= b); a++)
	{
		if(Self.SubPage.get_Pages(a).TabVisible)
		{
			return;
		}
	}
	Self.TabChart.TabVisible = false;
}

/// <summary>
/// Opens the preset page: data, export, tools and print have fixed tabs, and any other value up to
/// 8 is a sub page index; higher values change nothing.
/// </summary>
private static void SetChartActivePage(TChartEditForm Self)
{
	switch((TChartEditorTab)(System.Byte)(Self.TheActivePageIndex))
	{
		case TChartEditorTab.cetSeriesData:
		{
			Self.MainPage.ActivePage = Self.TabData;
			Self.MainPageChange(Self);
			break;
		}

		case TChartEditorTab.cetExport:
		{
			Self.MainPage.ActivePage = Self.TabExport;
			Self.MainPageChange(Self);
			break;
		}

		case TChartEditorTab.cetTools:
		{
			Self.MainPage.ActivePage = Self.TabTools;
			Self.MainPageChange(Self);
			break;
		}

		case TChartEditorTab.cetPrintPreview:
		{
			Self.MainPage.ActivePage = Self.TabPrint;
			Self.MainPageChange(Self);
			break;
		}

		default:
		{
			if(Self.TheActivePageIndex <= 8)
			{
				System.Int32 a = Self.TheActivePageIndex;
				// Searches forward, then backward, for a visible sub page: with page 3 hidden and
				// page 4 visible, index 3 becomes 4.
				while((!Self.SubPage.get_Pages(a).TabVisible) && (a < (Self.SubPage.PageCount - 1)))
				{
					a++;
				}
				if(!Self.SubPage.get_Pages(a).TabVisible)
				{
					a = Self.TheActivePageIndex;
					while((!Self.SubPage.get_Pages(a).TabVisible) && (a > 0))
					{
						a--;
					}
				}
				Self.TheActivePageIndex = a;
				if(Self.SubPage.get_Pages(Self.TheActivePageIndex).TabVisible)
				{
					Self.SubPage.ActivePage = Self.SubPage.get_Pages(Self.TheActivePageIndex);
					Self.SubPageChange(Self.SubPage);
				}
				else
				{
					// With no sub page visible, the first visible tab of data, tools, export or
					// print is opened instead.
					if(Self.TabData.TabVisible)
					{
						Self.MainPage.ActivePage = Self.TabData;
						Self.MainPageChange(Self);
					}
					else
					{
						if(Self.TabTools.TabVisible)
						{
							Self.MainPage.ActivePage = Self.TabTools;
							Self.MainPageChange(Self);
						}
						else
						{
							if(Self.TabExport.TabVisible)
							{
								Self.MainPage.ActivePage = Self.TabExport;
								Self.MainPageChange(Self);
							}
							else
							{
								if(Self.TabPrint.TabVisible)
								{
									Self.MainPage.ActivePage = Self.TabPrint;
									Self.MainPageChange(Self);
								}
							}
						}
					}
				}
			}
			break;
		}
	}
}

/// <summary>
/// Selects the first series (and marks it in multi-select mode), then refreshes the buttons; an
/// empty list does nothing.
/// </summary>
private static void SelectListBoxSeries(TChartEditForm Self)
{
	if((Self.LBSeries.Items.Count > 0))
	{
		if(Self.LBSeries.CanFocus())
		{
			Self.LBSeries.SetFocus();
		}
		Self.LBSeries.ItemIndex = 0;
		if(Self.LBSeries.MultiSelect)
		{
			Self.LBSeries.set_Selected(0, true);
		}
		Self.LBSeriesRefreshButtons(Self.LBSeries);
	}
}

/// <summary>
/// True when any visible sub page other than the series list exists.
/// </summary>
private static bool TeeAnySubPage(TChartEditForm Self)
{
	for(System.Int32 a = 0, b = Self.SubPage.PageCount - 1; (a <= b); a++)
	{
		if(Self.SubPage.get_Pages(a).TabVisible && (Self.SubPage.get_Pages(a) != Self.TabSeriesList))
		{
			return true;
		}
	}
	return false;
}

private static int TeeEditorSize(string Value)
{
	// Scales a stored pixel size from 96 DPI with integer division: a value of 580 at 120 pixels
	// per inch gives 725.
	System.Int32 result = Borland.Vcl.Units.SysUtils.StrToInt(Value) * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96;
	return result;
}

/// <summary>
/// Shows an hourglass while the preview is first built and embedded; the finally block restores the
/// cursor even if creation fails.
/// </summary>
private static void TabPrintShow(TChartEditForm Self)
{
	if((Self.FPreview == null))
	{
		Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
		try
		{
			Self.FPreview = new TeePrevi.TChartPreview(Self);
			TeePrevi.TChartPreview a = Self.FPreview;
			a.HideCloseButton();
			a.Align = Borland.Vcl.TAlign.alClient;
			TeePenDlg.Units.TeePenDlg.AddFormTo(Self.FPreview, Self.TabPrint, Self.Chart);
		}
		finally
		{
			Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crDefault;
		}
	}
	else
	{
		Self.FPreview.TeePreviewPanel1.Invalidate();
	}
}

/// <summary>
/// Builds the tools editor on first display and reloads it on later visits.
/// </summary>
private static void TabToolsShow(TChartEditForm Self)
{
	if((Self.TabTools.ControlCount == 0))
	{
		Self.CreateToolsForm();
	}
	else
	{
		(Self.TabTools.get_Controls(0) as TeeEditTools.TFormTeeTools).Reload();
	}
}

/// <summary>
/// The export form is built once with its close button hidden; each visit unchecks the file-size
/// box and hides the native tab when the flag is set.
/// </summary>
private static void TabExportShow(TChartEditForm Self)
{
	TeExport.TTeeExportForm a = default;
	if((Self.TabExport.ControlCount == 0))
	{
		a = new TeExport.TTeeExportForm(Self);
		TeePenDlg.Units.TeePenDlg.AddFormTo(a, Self.TabExport, Self.Chart);
		a.Align = Borland.Vcl.TAlign.alClient;
		a.BClose.Visible = false;
	}
	else
	{
		a = Self.TabExport.get_Controls(0) as TeExport.TTeeExportForm;
	}
	a.CBFileSize.Checked = false;
	if((Self.TheHiddenTabs & TChartEditorHiddenTabs.cetExportNative) != 0)
	{
		a.TabNative.TabVisible = false;
	}
	a.EnableButtons();
}

/// <summary>
/// Binds the grid to the chart and sets colors, labels, 3D and X-value toggles from the first
/// series; with no series all are off.
/// </summary>
private static void TabGridShow(TChartEditForm Self)
{
	TeeChartGrid.TChartGrid a = Self.ChartGrid1;
	a.Chart = Self.Chart;
	a.ShowColors = ((a.Chart.SeriesCount() > 0) && TeEngine.Units.TeEngine.HasColors(a.Chart[0]));
	a.RecalcDimensions();
	Self.SBGridCol.Down = a.ShowColors;
	Self.SBGridText.Down = a.ShowLabels;
	Self.SBGrid3D.Down = a.Grid3DMode;
	Self.SBGrid3D.Enabled = ((a.Chart.SeriesCount() > 0) && a.Chart[0].HasZValues);
	Self.SBGridX.Down = ((a.Chart.SeriesCount() > 0) && TeEngine.Units.TeEngine.HasNoMandatoryValues(a.Chart[0]));
	if(!Self.Tree.Visible)
	{
		a.SetFocus();
	}
	// Hooks the Alt plus right-click 3D toggle each time the data tab is shown.
	a.set_OnMouseDown(Self.GridMouseDown);
}

/// <summary>
/// Refills the groups, selects the given row and re-filters the series list.
/// </summary>
private static void ModifySelectedGroup(TChartEditForm Self, int Index)
{
	Self.FillGroups();
	Self.Groups.ItemIndex = Index;
	Self.GroupsClick(Self.Groups);
}

/// <summary>
/// Gives the current active page back to MainPage (it may sit in TreePanel) before switching;
/// SynchroNode decides whether the change handler also runs.
/// </summary>
private static void ChangeParent(TChartEditForm Self, TTabSheet TabSheet, bool SynchroNode = true)
{
	Self.MainPage.ActivePage.Parent = Self.MainPage;
	Self.MainPage.ActivePage = TabSheet;
	if((TabSheet == Self.TabTools))
	{
		Self.ReparentTools();
	}
	if(SynchroNode)
	{
		Self.MainPageChange(Self.MainPage);
	}
}

/// <summary>
/// Returns SubPage and its active sheet to their home parents before switching; the Sender passed
/// to SubPageChange decides whether the tree selection is updated.
/// </summary>
private static void ChangeSubParent(TChartEditForm Self, TTabSheet TabSheet, bool SynchroNode = true)
{
	Self.SubPage.Parent = Self.TabChart;
	if((Self.SubPage.ActivePage != null))
	{
		Self.SubPage.ActivePage.Parent = Self.SubPage;
	}
	Self.SubPage.ActivePage = TabSheet;
	if((TabSheet == Self.TabAxis))
	{
		Self.ReparentAxis();
	}
	else
	{
		if((TabSheet == Self.TabTitle))
		{
			Self.ReparentTitle();
		}
	}
	if(SynchroNode)
	{
		Self.SubPageChange(Self.SubPage);
	}
	else
	{
		Self.SubPageChange(Self);
	}
}

}
}

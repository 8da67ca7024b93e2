/*
 * Presents a page control in which each tab holds one chart, created on demand, with an optional
 * commander toolbar docked above it. Whenever a tab is inserted or becomes active, CheckTab gives
 * it a chart (unless the component is loading) and a caption. HasChart and ActiveToolbar find the
 * chart and toolbar by searching the active tab's child controls rather than keeping references to
 * them. A popup menu built in the constructor drives adding, deleting, renaming and editing charts
 * and toggling the toolbar. OnNewChart and OnDeleteChart let the host react to new charts or veto
 * a deletion.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace TeeChartBook
{
    [Borland.Delphi.TUnitNameAttribute("TeeChartBook")]
    public class TChartBook : TPageControl
    {
        /// <summary>
        /// Backing value of ShowToolbar; the popup toggle changes only the active page's toolbar
        /// and leaves this value as it is.
        /// </summary>
        internal bool FToolbar;
        /// <summary>
        /// Kept so Popup can set its check mark to match the active page's toolbar.
        /// </summary>
        internal TMenuItem MenuToolbar;
        /// <summary>
        /// Kept so Popup can disable deletion when there are no pages.
        /// </summary>
        internal TMenuItem DeleteItem;
        /// <summary>
        /// Single handler slot behind OnDeleteChart; null means deletions are never vetoed.
        /// </summary>
        internal TDeleteChartEvent FOnDelete;
        /// <summary>
        /// Single handler slot behind OnNewChart, called at the end of CreateChart.
        /// </summary>
        internal TNewChartEvent FOnNew;

        /// <summary>
        /// Items are added in a fixed order (New, Delete, Rename, a separator, Edit, toolbar
        /// toggle), and the get_Items indices 0, 2, 3 and 4 rely on that order, so adding or moving
        /// an item shifts them. The menu is owned by this book, which Destroy checks before freeing
        /// it.
        /// </summary>
        public TChartBook(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            TabPosition = TTabPosition.tpBottom;
            TPopupMenu P = new TPopupMenu(this);
            P.Items.Add(new TMenuItem(this));
            P.Items.get_Items(0).Caption = TeeProCo.Units.TeeProCo.TeeMsg_MenuNew;
            P.Items.get_Items(0).OnClick = NewClick;
            DeleteItem = new TMenuItem(this);
            P.Items.Add(DeleteItem);
            DeleteItem.Caption = TeeProCo.Units.TeeProCo.TeeMsg_MenuDelete;
            DeleteItem.OnClick = DeleteClick;
            P.Items.Add(new TMenuItem(this));
            P.Items.get_Items(2).Caption = TeeProCo.Units.TeeProCo.TeeMsg_MenuRename;
            P.Items.get_Items(2).OnClick = RenameClick;
            P.Items.Add(new TMenuItem(this));
            P.Items.get_Items(3).Caption = "-";
            P.Items.Add(new TMenuItem(this));
            P.Items.get_Items(4).Caption = TeeProCo.Units.TeeProCo.TeeMsg_MenuEdit;
            P.Items.get_Items(4).OnClick = EditClick;
            MenuToolbar = new TMenuItem(this);
            P.Items.Add(MenuToolbar);
            MenuToolbar.Caption = TeeProCo.Units.TeeProCo.TeeMsg_MenuViewToolbar;
            MenuToolbar.OnClick = ToolbarClick;
            PopupMenu = P;
            P.OnPopup = Popup;
        } // Create

        /// <summary>
        /// Frees the popup menu only when this book owns it, as the constructor's menu is; a menu
        /// assigned from outside with another owner is left alone. Disposed_ makes repeated calls
        /// do nothing.
        /// </summary>
        public override void Destroy()
        {
            if (Disposed_ == false)
            {
                if (System.Object.Equals((object)Borland.Vcl.TComponentHelper.get_Owner(PopupMenu), (object)this))
                    PopupMenu.Free();
                base.Destroy();
                Disposed_ = true;
            }
        } // Destroy

        /// <summary>
        /// Runs for every inserted tab and every newly active tab, so it must stay harmless when
        /// repeated: a chart is created only when the tab has none, and the caption is set only
        /// when it is empty.
        /// </summary>
        internal void CheckTab(TTabSheet ATab)
        {
            Chart.TCustomChart Ch;
            int P;
            if (ATab != null)
            {
                Ch = HasChart(ATab);
                // While the component is being loaded, no chart is created, so tabs read from a
                // stream keep only the controls streamed with them.
                if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & (int)TComponentState.csLoading) == 0 && Ch == null)
                    CreateChart(ATab);
                // An empty caption takes the chart's name if it has one, otherwise the chart
                // message plus the one-based page number; e.g. a tab at PageIndex 2 gets the
                // message followed by 3, and a tab not yet placed (PageIndex -1) is numbered
                // PageCount + 1.
                if (string.IsNullOrEmpty(ATab.Caption))
                {
                    P = ATab.PageIndex;
                    if (P == -1)
                        P = base.PageCount;
                    if (Ch != null && !string.IsNullOrEmpty(Ch.Name))
                        ATab.Caption = Ch.Name;
                    else
                        ATab.Caption = TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart + Borland.Vcl.Units.SysUtils.IntToStr(P + 1);
                }
            }
        } // CheckTab

        /// <summary>
        /// Null when no page is active or the active page holds no chart.
        /// </summary>
        public Chart.TCustomChart ActiveChart()
        {
            Chart.TCustomChart result;
            result = HasChart(base.ActivePage);
            return result;
        } // ActiveChart

        /// <summary>
        /// Returns the first commander among the active page's direct child controls, or null when
        /// there is none or no page is active.
        /// </summary>
        public TeeComma.TTeeCommander ActiveToolbar()
        {
            int I, J;
            TTabSheet Tab;
            if (base.ActivePage != null)
            {
                Tab = base.ActivePage;
                int tmp = 0;
                I = Tab.ControlCount - 1;
                J = tmp;
                if (I >= J)
                {
                    I += 1;
                    do
                    {
                        if (Tab.get_Controls(J) is TeeComma.TTeeCommander)
                            return Tab.get_Controls(J) as TeeComma.TTeeCommander;
                        ++J;
                    } while (J != I);
                }
            }
            return null;
        } // ActiveToolbar

        /// <summary>
        /// Acts only on the active page. Showing reuses an existing toolbar, rebinding it to the
        /// page's chart, or creates one when there is none; hiding only makes it invisible, so it
        /// is kept for later. Nothing is created for a page without a chart.
        /// </summary>
        internal void CheckToolbar(bool Value)
        {
            if (Value)
            {
                if (ActiveToolbar() == null)
                {
                    if (ActiveChart() != null)
                        base.ActivePage.InsertControl(CreateToolBar(ActiveChart()));
                }
                else
                {
                    if (ActiveChart() != null)
                    {
                        ActiveToolbar().Panel = ActiveChart();
                        ActiveToolbar().Show();
                    }
                }
            }
            else
            {
                if (ActiveToolbar() != null)
                    ActiveToolbar().Visible = false;
            }
        } // CheckToolbar

        /// <summary>
        /// CheckTab creates the chart only if the tab has none yet, so calling it here is harmless
        /// even if inserting the tab already ran it. Returns null when no chart was created, e.g.
        /// while the component is loading.
        /// </summary>
        public Chart.TCustomChart AddChart()
        {
            TTabSheet Tab = new Borland.Vcl.TTabSheet(Borland.Vcl.TComponentHelper.get_Owner(this));
            Tab.PageControl = this;
            CheckTab(Tab);
            Chart.TCustomChart result = HasChart(Tab);
            return result;
        } // AddChart

        /// <summary>
        /// The chart and its name belong to the tab's owner, and TeeGetUniqueName picks a name
        /// based on "Chart" that is unused among that owner's components. OnNewChart fires last,
        /// after the chart is placed, named and given any toolbar.
        /// </summary>
        internal void CreateChart(TTabSheet ATab)
        {
            Chart.TChart NewChart = new Chart.TChart(Borland.Vcl.TComponentHelper.get_Owner(ATab));
            NewChart.Align = TAlign.alClient;
            NewChart.BevelOuter = TBevelCut.bvNone;
            ATab.InsertControl(NewChart);
            NewChart.Name = TeeProcs.Units.TeeProcs.TeeGetUniqueName(Borland.Vcl.TComponentHelper.get_Owner(ATab), "Chart");
            if (ShowToolbar)
                ATab.InsertControl(CreateToolBar(NewChart));
            if (FOnNew != null)
                FOnNew(this, NewChart);
        } // CreateChart

        /// <summary>
        /// The commander is aligned to the top and bound to AChart; a one-pixel lowered bevel on
        /// its bottom edge separates it from the chart. The caller inserts it into a tab.
        /// </summary>
        internal TeeComma.TTeeCommander CreateToolBar(Chart.TCustomChart AChart)
        {
            TeeComma.TTeeCommander result = new TeeComma.TTeeCommander(Borland.Vcl.TComponentHelper.get_Owner(this));
            result.Align = TAlign.alTop;
            result.BevelOuter = TBevelCut.bvNone;
            result.Panel = AChart;
            TBevel B = new TBevel(Borland.Vcl.TComponentHelper.get_Owner(result));
            B.Height = 1;
            B.Shape = TBevelShape.bsBottomLine;
            B.Style = TBevelStyle.bsLowered;
            B.Align = TAlign.alBottom;
            result.InsertControl(B);
            return result;
        } // CreateToolBar

        /// <summary>
        /// After the user confirms, OnDeleteChart may veto by clearing the flag. Afterwards the
        /// page that now holds the deleted index is activated: deleting index 1 of 3 activates the
        /// former third page, while deleting the last page leaves the choice to the page control.
        /// </summary>
        internal void DeleteClick(System.Object Sender)
        {
            if (TeePenDlg.Units.TeePenDlg.TeeYesNo(Borland.Vcl.Units.SysUtils.Format(TeeConst.Units.TeeConst.TeeMsg_SureToDelete, new System.Object[1] { base.ActivePage.Caption }), null))
            {
                bool tmpBool = true;
                if (FOnDelete != null)
                    FOnDelete(this, HasChart(base.ActivePage), ref tmpBool);
                if (tmpBool)
                {
                    int i = base.ActivePage.PageIndex;
                    base.ActivePage.Free();
                    if (i < base.PageCount)
                        base.ActivePage = base.get_Pages(i);
                }
            }
        } // DeleteClick

        internal void EditClick(System.Object Sender)
        {
            // Opens the chart editor for the active page's chart.
            EditChar.Units.EditChar.EditChart(null, ActiveChart());
        } // EditClick

        /// <summary>
        /// Returns the first TCustomChart among the tab's direct child controls, or null for a null
        /// tab or a tab without a chart.
        /// </summary>
        internal Chart.TCustomChart HasChart(TTabSheet ATab)
        {
            int I, J;
            Chart.TCustomChart result = null;
            if (ATab != null)
            {
                int tmp = 0;
                J = ATab.ControlCount - 1;
                I = tmp;
                if (J >= I)
                {
                    J += 1;
                    do
                    {
                        if (ATab.get_Controls(I) is Chart.TCustomChart)
                        {
                            result = ATab.get_Controls(I) as Chart.TCustomChart;
                            break;
                        }
                        ++I;
                    } while (I != J);
                }
            }
            return result;
        } // HasChart

        internal void NewClick(System.Object Sender)
        {
            // AddChart appends the new tab at the end, so the last page is the one just created.
            AddChart();
            base.ActivePage = base.get_Pages(base.PageCount - 1);
        } // NewClick

        /// <summary>
        /// Runs just before the menu shows, syncing Delete's enabled state and the toolbar check
        /// mark with the active page.
        /// </summary>
        internal void Popup(System.Object Sender)
        {
            DeleteItem.Enabled = base.PageCount > 0;
            bool tmpVar0;
            if (ActiveToolbar() != null)
                tmpVar0 = ActiveToolbar().Visible;
            else
                tmpVar0 = false;
            MenuToolbar.Checked = tmpVar0;
        } // Popup

        internal void RenameClick(System.Object Sender)
        {
            if (base.ActivePage == null)
                return;
            string S = base.ActivePage.Caption;
            // The caption changes only if the user confirms the input dialog.
            if (Borland.Vcl.Units.Dialogs.InputQuery(TeeProCo.Units.TeeProCo.TeeMsg_RenamePage, TeeProCo.Units.TeeProCo.TeeMsg_NewName, ref S))
                base.ActivePage.Caption = S;
        } // RenameClick

        internal void SetToolbar(bool Value)
        {
            // The value is stored and applied to the active page at once.
            FToolbar = Value;
            CheckToolbar(FToolbar);
        } // SetToolbar

        internal void ToolbarClick(System.Object Sender)
        {
            // Changes the active page's toolbar only; ShowToolbar keeps its value.
            MenuToolbar.Checked = MenuToolbar.Checked == false;
            CheckToolbar(MenuToolbar.Checked);
        } // ToolbarClick

        protected internal override void ControlListChange(bool Inserting, TControl Child)
        {
            base.ControlListChange(Inserting, Child);
            // CheckTab runs whether the tab is being inserted or removed.
            if (Child is TTabSheet)
                CheckTab(Child as TTabSheet);
        } // ControlListChange

        protected internal override void Loaded()
        {
            base.Loaded();
            // The toolbar setting is applied again once loading ends, when the tabs and charts
            // read from the stream are in place.
            if (FToolbar)
                CheckToolbar(FToolbar);
        } // Loaded

        protected internal override void UpdateActivePage()
        {
            base.UpdateActivePage();
            // Gives the newly active page a chart and a caption if it lacks them.
            CheckTab(base.ActivePage);
        } // UpdateActivePage

        new public TPopupMenu PopupMenu
        {
            get
            {
                return base.PopupMenu;
            }
            set
            {
                base.PopupMenu = value;
            }
        }
        public bool stored_PopupMenu()
        {
            bool result = false;
            return result;
        }
        [System.ComponentModel.DefaultValue((short)0), System.ComponentModel.Browsable(true)]
        public bool ShowToolbar
        {
            get
            {
                return FToolbar;
            }
            set
            {
                SetToolbar(value);
            }
        }
        [System.ComponentModel.DefaultValue((short)TTabPosition.tpBottom), System.ComponentModel.Browsable(true)]
        new public TTabPosition TabPosition
        {
            get
            {
                return base.TabPosition;
            }
            set
            {
                base.TabPosition = value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDeleteChartEvent get_OnDeleteChart()
        {
            return FOnDelete;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDeleteChart(TDeleteChartEvent Value)
        {
            FOnDelete = Value;
        }
        /// <summary>
        /// Holds a single handler: add replaces any current one, and remove clears it only when the
        /// given delegate is the stored one.
        /// </summary>
        public event TDeleteChartEvent OnDeleteChart
        {
            add
            {
                set_OnDeleteChart(value);
            }
            remove
            {
                if (FOnDelete == value)
                    set_OnDeleteChart(null);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TNewChartEvent get_OnNewChart()
        {
            return FOnNew;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnNewChart(TNewChartEvent Value)
        {
            FOnNew = Value;
        }
        /// <summary>
        /// Same single-handler behaviour as OnDeleteChart: add replaces, remove clears only a
        /// matching handler.
        /// </summary>
        public event TNewChartEvent OnNewChart
        {
            add
            {
                set_OnNewChart(value);
            }
            remove
            {
                if (FOnNew == value)
                    set_OnNewChart(null);
            }
        }
    } // TChartBook
} // TeeChartBook

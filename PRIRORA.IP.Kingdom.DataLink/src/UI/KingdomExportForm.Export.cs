/*
 * Exports the selected wells, curves and formation tops from the IP project into a Kingdom
 * project, and handles the grid, filter and selection events of the export pages.
 * PerformExportForWells runs the stages in order: it creates any missing Kingdom wells, loads IP
 * wells, exports well headers, groups the chosen curves by Kingdom borehole and exports them in
 * parallel, exports picks, and then tallies and formats the failures. Cancellation is cooperative:
 * cancelBtn_Click sets cancelExport, which the export checks between stages, and each early exit
 * signals exportComplete. The grid handlers keep the Include flags, filtered lists and "selected"
 * labels in step with what the user edits.
 */
using PRIRORA.Common.EventAggregation.API.Farm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DALDELIO.Common.Utils.Net20;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WinForms;
using FENVITEC.IP.UI.WinForms.Controls.Curves;
using FENVITEC.IP.UI.WinForms.DelphiConversion;
using PRIRORA.Common.Sdk;
using PRIRORA.IP.Kingdom.Common.Logging;
using PRIRORA.IP.Kingdom.DataLink.Curves.Queries;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;
using PRIRORA.IP.Kingdom.DataLink.Picks;
using PRIRORA.IP.Kingdom.DataLink.UI.Controls;
using PRIRORA.IP.Kingdom.DataLink.UI.Properties;
using Callemex.Entities.Methon;
using FENVITEC.IP.UI.Services.Enums;
using ILogger = PRIRORA.IP.Kingdom.Common.Logging.ILogger;
using FENVITEC.IP.Services;
using DataTable = System.Data.DataTable;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    public partial class KingdomExportForm : BaseVclConversionForm
    {
        /// <summary>
        /// Returns false only when cancelled, after signalling exportComplete; otherwise it returns
        /// true with the out counts filled and the failure messages appended to the caller's lists,
        /// which may already hold entries from earlier calls.
        /// </summary>
        private bool PerformExportForWells(IReadOnlyList<KingdomWellMatch> wellList, bool unloadAfter,
            List<string> allFailedCurves, out int numSuccessfulCurves, List<string> allFailedPicks,
            out int numSuccessfulPicks)
        {
            numSuccessfulPicks = 0;
            numSuccessfulCurves = 0;

            dataLink.CreateKingdomWellsForIpWells(wellList.Where(w => w.CreateKingdomWell),
                well => UpdateProgress($"{well.IpWell.Identity.WellName}  (create well)"));

            if (cancelExport)
            {
                exportComplete.Set();
                return false;
            }

            var loadFailures = new List<KingdomWellMatch>();
            // Only matches with no IP well loaded yet that will be created or overwritten are
            // loaded. A load failure marks that match as failed and records it, so later stages
            // can skip it.
            foreach (KingdomWellMatch well in wellList.Where(w => (w.IpWell == null) && (w.Overwrite || w.CreateKingdomWell)))
            {
                try
                {
                    TryToLoadIpWell(well);
                }
                catch (Exception ex)
                {
                    well.Result = false;
                    well.ErrorMessage = $"Unable to load well: {ex.Message}";
                    loadFailures.Add(well);
                }
                if (cancelExport)
                {
                    exportComplete.Set();
                    return false;
                }
            }

            // Wells whose IP data failed to load are removed from the header export, so only
            // matches that were created or set to overwrite and loaded successfully get headers.
            dataLink.ExportWellHeaders(wellList.Where(w => w.CreateKingdomWell || w.Overwrite).Except(loadFailures).ToList(),
                well => UpdateProgress($"{well.IpWell.Identity.WellName}  (well header)"));

            if (cancelExport)
            {
                exportComplete.Set();
                return false;
            }

            // compose a dictionary of curves to exports for each well on the Kingdom side
            var exportList = new Dictionary<Borehole, List<KingdomCurveMatch>>();
            var notFound = new List<KingdomCurveMatch>();
            // Builds one curve list per Kingdom borehole. Each included curve row may span several
            // wells, so its IP curves are split by owning well and each group is routed to that
            // well's match.
            foreach (CurveExportItem curveRecord in curvesToExport.Where(c => c.Include))
            {
                foreach (IGrouping<IWell, ICurve> curvesInWell in curveRecord.IpCurveHeaders.GroupBy(c => c.CurveSet.Well))
                {
                    if (cancelExport)
                    {
                        exportComplete.Set();
                        return false;
                    }
                    KingdomWellMatch kingdomMatch = wellList.FirstOrDefault(w => w.IpWell == curvesInWell.Key);
                    if (kingdomMatch == null)
                    {
                        // IP Well has been excluded from the well list display
                        continue;
                    }
                    // A match without a Kingdom borehole has nowhere to receive curves, so its
                    // curves are dropped from the export entirely and do not count as failures.
                    if (kingdomMatch.KingdomBorehole == null) continue;


                    List<KingdomCurveMatch> toExport;
                    // Several curve rows can target the same borehole, so the list is reused if
                    // the borehole already has one.
                    if (!exportList.TryGetValue(kingdomMatch.KingdomBorehole, out toExport))
                    {
                        toExport = new List<KingdomCurveMatch>();
                        exportList.Add(kingdomMatch.KingdomBorehole, toExport);
                    }

                    foreach (ICurve curve in curvesInWell)
                    {
                        var kingdomCurveMatch = new KingdomCurveMatch(null, curve)
                        {
                            IpCurveName = curveRecord.IpCurveName,
                            KingdomLogName = curveRecord.KingdomLogName
                        };
                        toExport.Add(kingdomCurveMatch);
                    }
                }
            }

            // go through the dictionary we just composed and actually export the curves
            ICurveHeaderQueries queries = new CurveHeaderQueries(dataLink.KingdomProject);
            // Log data saves are cached for the whole parallel export on one shared queries
            // object. The finally block makes sure the cache is ended even when a task throws or
            // the export is cancelled.
            queries.BeginLogDataSaveCaching();
            try
            {
                Func<KingdomCurveMatch, bool> ShowProgress = curve =>
                {
                    string progressString = $"{curve.IpCurve.CurveSet.Well.Identity.WellName}  (curve {curve.IpCurveName})";
                    return UpdateProgress(progressString);
                };

                // Runs one task per borehole. A cancelled task just returns, and the shared cancel
                // check after the finally block does the signalling.
                Parallel.ForEach(exportList, exportData =>
                {
                    if (cancelExport)
                    {
                        return;
                    }

                    // first create the curves we need to
                    dataLink.CreateKingdomCurvesForIpCurves(exportData.Key, exportData.Value.Where(b => b.KingdomLogHeader == null), curve => ShowProgress(curve));

                    if (cancelExport)
                    {
                        return;
                    }

                    // now export
                    dataLink.ExportIpCurves(queries, exportData.Value, curve => ShowProgress(curve));
                });
            }
            finally
            {
                UpdateProgress("Finalizing curves", 0);
                queries.EndLogDataSaveCaching();
            }

            if (cancelExport)
            {
                exportComplete.Set();
                return false;
            }

            var failedPicks = new List<string>();
            // The picks to export are the included tops limited to the selected picks sets.
            var toExportTops = new MatchPicks(formationTopsToExport.Where(t => t.Include).Select(s => s.Name), 
                picksSetsNames.Where(nsr => nsr.Selected).Select(nsr => nsr.Name));
            dataLink.ExportPicks(wellList, toExportTops, failedPicks,
                well => UpdateProgress($"{well.IpWell.Identity.WellName}  (formation tops)"));

            if (cancelExport)
            {
                exportComplete.Set();
                return false;
            }

            numSuccessfulCurves = exportList.Sum(c => c.Value.Count(cm => cm.Result));
            // Counts one pick per well per included top, minus failures. For example, tops with 3
            // and 2 wells and 1 failed pick give 3 + 2 - 1 = 4.
            numSuccessfulPicks = formationTopsToExport.Where(t => t.Include).Sum(t => t.NumWells) - failedPicks.Count;

            // now log what happened.
            Func<KingdomCurveMatch, Borehole, string> FormatFailedExport = (curve, borehole) => !curve.Result
                ? $"\tWell '{borehole.Well.Name}', curve '{curve.IpCurveName}' -> '{(curve.KingdomLogHeader != null ? curve.KingdomLogHeader.Name : curve.IpCurveName)}': {curve.ErrorMessage}"
                : null;

            Func<KingdomCurveMatch, string> FormatFailedLoad = curve => $"\tCurve '{curve.IpCurveName}' -> '{curve.KingdomLogHeader.Name}': {curve.ErrorMessage}";

            allFailedPicks.AddRange(failedPicks);
            allFailedCurves.AddRange(exportList.SelectMany(c => c.Value.Select(cv => FormatFailedExport(cv, c.Key))).Where(s => s != null).Concat(notFound.Select(c => FormatFailedLoad(c))));

            if (unloadAfter)
            {
                // One transaction flag is passed by reference through every SaveDataToDB call, so
                // the save state carries over from well to well.
                bool transaction = false;
                // This includes wells loaded earlier in this export. Each one is saved and then
                // closed to free its data.
                foreach (KingdomWellMatch well in wellList.Where(w => w.IpWell != null))
                {
                    if (cancelExport)
                    {
                        exportComplete.Set();
                        return false;
                    }
                    well.IpWell.SaveDataToDB(ref transaction);
                    well.IpWell.Close();
                }
            }

            return true;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            // During an export the button only raises the cancel flag for the running stages to
            // see. Otherwise it closes the form.
            if (exportInProgress)
            {
                cancelExport = true;
            }
            else
            {
                Close();
            }
        }


        private void SelectFormationTops(bool selected)
        {
            // Only the tops that pass the current filter are changed. Hidden tops keep their
            // Include value.
            foreach (IpPickHeader header in filteredFormationTopsToExport)
            {
                header.Include = selected;
            }
            formationTopsDataGridView.Refresh();
            UpdateFormationTopsSelectedLabel();
        }

        private void SelectPicksSets(bool selected)
        {
            foreach (NameSelectionRecord rec in picksSetsNames)
            {
                rec.Selected = selected;
            }

            // The picks-set selection decides which tops are listed, so the formation tops page is
            // rebuilt after the change.
            PrepareFormationTopsPage();
        }

        private void UpdateFormationTopsSelectedLabel()
        {
            // Counts over the full list, not the filtered view, so hidden selected tops are still
            // counted.
            int selectedCount = formationTopsToExport.Count(w => w.Include);
            numTopsSelectedLabel.Text = $"{selectedCount}/{formationTopsToExport.Count} tops selected";
            formationTopsSelectedSummaryLabel.Text = $"{selectedCount} formation tops selected";
        }

        private void ApplyFormationTopsFilter()
        {
            try
            {
                formationTopsDataGridView.SuspendLayout();
                string filterText = filterFormationTopsTextBox.Text;
                // With no filter text the grid binds to the full list itself, so edits go straight
                // to it. Otherwise it gets a new list holding the matching tops in the same order
                // and sharing the original's string comparer.
                if (String.IsNullOrWhiteSpace(filterText))
                {
                    filteredFormationTopsToExport = formationTopsToExport;
                }
                else
                {
                    filteredFormationTopsToExport = new SortableBindingList<IpPickHeader>();
                    filteredFormationTopsToExport.StringSortComparer = formationTopsToExport.StringSortComparer;
                    // Matches by case-insensitive substring in the current culture. For example,
                    // "top" matches "Base Top".
                    foreach (IpPickHeader curve in formationTopsToExport.Where(c => c.Name.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0))
                    {
                        filteredFormationTopsToExport.Add(curve);
                    }
                }
                formationTopsDataGridView.DataSource = filteredFormationTopsToExport;
                // Sorts by top name ascending only when the user has not already picked a sort
                // column, so their choice survives a rebind.
                if (formationTopsDataGridView.SortedColumn == null)
                {
                    formationTopsDataGridView.Sort(sourceTopNameColumn, ListSortDirection.Ascending);
                }
            }
            finally
            {
                formationTopsDataGridView.ResumeLayout();
                formationTopsDataGridView.Refresh();
            }
        }

        private void selectAllTopsBtn_Click(object sender, EventArgs e)
        {
            SelectFormationTops(true);
        }

        private void deselectAllTopsBtn_Click(object sender, EventArgs e)
        {
            SelectFormationTops(false);
        }

        private void filterFormationTopsTextBox_TextChanged(object sender, EventArgs e)
        {
            ApplyFormationTopsFilter();
        }

        private void formationTopsDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only toggling the include column changes the selected count.
            if (e.ColumnIndex == includeFormationTopColumn.Index)
            {
                UpdateFormationTopsSelectedLabel();
            }
        }

        private void includeSetNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The set-name option is applied only to the curves in the current filter, and each
            // curve's set name is recomputed.
            foreach (CurveExportItem item in filteredCurvesToExport)
            {
                item.IncludeSetName = includeSetNameCheckBox.Checked;
                UpdateSetName(item);
            }
            curveDataGridView.Refresh();
        }

        private void wellMatchDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var gridView = sender as DataGridView;
            // A negative row index means the header row, which has no item to update.
            if ((gridView?.DataSource == null) || (e.RowIndex < 0))
            {
                return;
            }
            // Picking a destination well marks the row as included. The row index is used directly
            // as the index into the bound list.
            if (e.ColumnIndex == wellMatchDestWellColumn.Index)
            {
                var matches = gridView.DataSource as SortableBindingList<KingdomWellMatch>;
                matches[e.RowIndex].Include = true;
                gridView.InvalidateRow(e.RowIndex);
            }
            UpdateWellSelectedLabel();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The close request is wrapped with CloseAction.CloseForm before the base class
            // handles it.
            var eventArgs = new CloseActionEventArgs(e)
            {
                CloseAction = CloseAction.CloseForm
            };

            base.OnFormClosing(eventArgs);
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
            // If no help service is registered, nothing is shown.
            IShowHelp show = ((FENVITEC.IP.Services.Services)FENVITEC.IP.Services.ServiceContainer.Instance).GetService<IShowHelp>();
            show?.Display(1602);
        }

        private void PicksSetGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == PicksSetSelectedColumn.Index)
            {
                PrepareFormationTopsPage();
            }
        }

        /// <summary>
        /// Commits a pending edit, such as a checkbox toggle, right away. This makes the grid raise
        /// CellValueChanged at once instead of waiting until the cell loses focus.
        /// </summary>
        private void baseDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var gridView = sender as DataGridView;
            if (gridView.IsCurrentCellDirty)
            {
                gridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void authorListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            nextBtn_Click(sender, e);
        }

        private void CurveSetsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changing which curve sets are selected rebuilds the list of curves to export.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == CurveSetsSelectedColumn.Index))
            {
                ConfigureCurvesToExport();
            }
        }

        /// <summary>
        /// Chooses the select-all action by which grid it is given. Any other grid is ignored.
        /// </summary>
        private void IssueGridViewSelectAll(DataGridView grid, bool select)
        {
            if (grid == curveDataGridView)
            {
                SelectCurves(select);
            }
            else if (grid == CurveSetsGrid)
            {
                SelectCurveSets(select);
            }
            else if (grid == wellMatchDataGridView)
            {
                SelectWells(select);
            }
            else if (grid == formationTopsDataGridView)
            {
                SelectFormationTops(select);
            }
            else if (grid == PicksSetGridView)
            {
                SelectPicksSets(select);
            }
        }

        private void SelectAllMenu_Clicked(object sender, EventArgs e)
        {
            // SourceControl is the control the context menu was opened on. The menu does nothing
            // unless that control is a grid.
            var grid = GridViewContextMenu.SourceControl as DataGridView;
            if (grid != null)
            {
                IssueGridViewSelectAll(grid, true);
            }
        }

        private void DeselectAllMenu_Clicked(object sender, EventArgs e)
        {
            var grid = GridViewContextMenu.SourceControl as DataGridView;
            if (grid != null)
            {
                IssueGridViewSelectAll(grid, false);
            }
        }

        private void AllCurveSetsButton_Click(object sender, EventArgs e)
        {
            SelectCurveSets(true);
        }

        private void NoCurveSetsButton_Click(object sender, EventArgs e)
        {
            SelectCurveSets(false);
        }

        private void AllPicksSetsButton_Click(object sender, EventArgs e)
        {
            SelectPicksSets(true);
        }

        private void NoPicksSetsButton_Click(object sender, EventArgs e)
        {
            SelectPicksSets(false);
        }

        private void ChooseWellLists()
        {
            IWellListUIService service = IpApi.GetService<IWellListUIService>();
            if (service != null)
            {
                // If a well list was active before, the wells are reconfigured even when the user
                // now picks nothing, so clearing it takes effect. If none was active and nothing
                // is picked, no rebuild happens.
                bool filterApplied = wellListWells.Count == 0;
                wellListWells.Clear();
                bool haveFilter = !filterApplied;
                foreach (IWellData data in service.DisplayWellListLoadUI(this, WellListCustomUILoadBehaviour.AlwaysChooseWellList))
                {
                    wellListWells.Add(data);
                    haveFilter = true;
                }
                if (haveFilter)
                {
                    Busy(ConfigureWells);
                }
            }
        }

        private void allWellsBtn_Click(object sender, EventArgs e)
        {
            // Clears the well-list selection and then rebuilds the well matches.
            wellListWells.Clear();
            Busy(ConfigureWells);
        }

        private void wellListsButton_Click(object sender, EventArgs e)
        {
            Busy(ChooseWellLists);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // The form also disposes the data link it holds.
                dataLink?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

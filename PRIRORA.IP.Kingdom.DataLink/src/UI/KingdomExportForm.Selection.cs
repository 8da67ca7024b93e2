/*
 * Drives the well, curve and formation-top selection pages of an export wizard and runs the export
 * itself. Checkbox and filter-text handlers rebuild filtered binding lists (filteredMatchedWells,
 * filteredCurvesToExport) from the full lists, and those filtered lists are what the grids show
 * and what the bulk select and overwrite actions change. The Include and Available flags set here
 * decide which wells and curves ExportThread later picks up. PerformExport starts ExportThread on
 * a worker thread and keeps the UI responsive by pumping messages until exportComplete is set,
 * sharing the cancelExport and exportInProgress flags with the worker and with UpdateProgress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FENVITEC.IP.API;
using DALDELIO.Common.Utils.Net20;
using System.Threading;
using FENVITEC.IP.UI.WinForms;
using Application = System.Windows.Forms.Application;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    public partial class KingdomExportForm : BaseVclConversionForm
    {
        /// <summary>
        /// Unbinds the grid before changing filteredMatchedWells and rebinds it in finally, so the
        /// grid gets the list back on every path, including the early return that leaves it empty
        /// when both show boxes are unchecked.
        /// </summary>
        private void ApplyMatchWellsFilter()
        {
            wellMatchDataGridView.DataSource = null;
            try
            {
                filteredMatchedWells.Clear();
                if (!showUnmatchedWellsCheckBox.Checked && !showMatchedWellsCheckBox.Checked)
                    return;
                string filterText = matchWellsFilterTextBox.Text;
                // With blank text and both boxes checked every Available well passes, so both
                // filters are skipped.
                bool noFilter = string.IsNullOrWhiteSpace(filterText) &&
                                showUnmatchedWellsCheckBox.Checked && showMatchedWellsCheckBox.Checked;

                IEnumerable<KingdomWellMatch> choices = matchedWells.Where(w => w.Available);
                if (!noFilter)
                {
                    // When only one box is checked, "unmatched" means CreateKingdomWell is true;
                    // for example, only the matched box checked keeps wells whose
                    // CreateKingdomWell is false.
                    if (!showUnmatchedWellsCheckBox.Checked || !showMatchedWellsCheckBox.Checked)
                        choices = choices.Where(
                            w => w.CreateKingdomWell == showUnmatchedWellsCheckBox.Checked);

                    // Case-insensitive substring match in the current culture, so "abc" matches
                    // "XABCY".
                    if (!string.IsNullOrWhiteSpace(filterText))
                        choices = choices.Where(w => w.IpWellName.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
                }

                foreach (var well in choices)
                {
                    filteredMatchedWells.Add(well);
                }
            }
            finally
            {
                wellMatchDataGridView.DataSource = filteredMatchedWells;
            }
        }

        /// <summary>
        /// An empty well list makes every matched well available. Otherwise a well is available
        /// only if its IpWellNumber is among the list's WellIds. Unavailable wells also lose
        /// Include, so ExportThread, which takes wells by Include, skips them even though the
        /// filter hides them.
        /// </summary>
        private void ConfigureWells()
        {
            if (wellListWells.Count == 0)
            {
                foreach (var well in matchedWells)
                    well.Available = true;
            }
            else
            {
                // The set gives a quick lookup for each matched well, and duplicate ids collapse
                // into one entry.
                var idsOfWellsInList = new HashSet<int>(wellListWells.Select(w => w.WellId));
                foreach (var well in matchedWells)
                {
                    well.Available = idsOfWellsInList.Contains(well.IpWellNumber);
                    if (!well.Available)
                    {
                        well.Include = false;
                    }
                }
            }
            ApplyMatchWellsFilter();
            UpdateWellSelectedLabel();
        }

        private void MakeValidPickList()
        {
            // Build up choices for destination well:
            wellMatchDestWellColumn.Items.Clear();
            // The two fixed entries always sit at the top, ahead of the Kingdom well names sorted
            // with NameComparer.
            wellMatchDestWellColumn.Items.Add("(create new well)");
            wellMatchDestWellColumn.Items.Add("...");
            var names = availableKingdomWells.Select(kv => kv.Key)
                .OrderBy(name => name, NameComparer);
            wellMatchDestWellColumn.Items.AddRange(names.ToArray());
        }

        private void wellMatchDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            _ = ((SortableBindingList<KingdomWellMatch>)wellMatchDataGridView.DataSource)[e.RowIndex];
            _ = wellMatchDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            e.Cancel = false; // We deal with any changed data in the cell value changed event handler
        }

        /// <summary>
        /// Only the wells that pass the current filter get the new Overwrite value. Refresh redraws
        /// the grid so the changed values show.
        /// </summary>
        private void overwriteHeaderDataCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var well in filteredMatchedWells)
            {
                well.Overwrite = overwriteHeaderDataCheckBox.Checked;
            }
            wellMatchDataGridView.Refresh();
        }

        /// <summary>
        /// Adds or strips a "ShortName:" prefix on KingdomLogName to match IncludeSetName. For
        /// example, with short name S1 and IncludeSetName set, "DT" becomes "S1:DT", and clearing
        /// it turns that back into "DT". The StartsWith checks (case-insensitive) stop the prefix
        /// being added twice. The item needs at least one curve header, and an empty short name
        /// leaves the name unchanged.
        /// </summary>
        private static void UpdateSetName(CurveExportItem item)
        {
            var shortName = item.IpCurveHeaders.First()
                .CurveSet.ShortName;
            if (string.IsNullOrEmpty(shortName)) 
                return;

            var setName = shortName + ":";
            if (item.IncludeSetName)
            {
                if (!item.KingdomLogName.StartsWith(setName, StringComparison.OrdinalIgnoreCase))
                    item.KingdomLogName = setName + item.KingdomLogName;
            }
            else
            {
                if (item.KingdomLogName.StartsWith(setName, StringComparison.OrdinalIgnoreCase))
                    item.KingdomLogName = item.KingdomLogName.Substring(setName.Length);
            }
        }

        private void curveDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Edits in other columns return at once; a negative row index skips the name update
            // but still refreshes the count label.
            if (!(e.ColumnIndex == includeCurveColumn.Index || e.ColumnIndex == includeSetNameColumn.Index)) return;
            if (e.RowIndex >= 0)
            {
                if (curveDataGridView.Rows[e.RowIndex].DataBoundItem is CurveExportItem item)
                {
                    UpdateSetName(item);
                    curveDataGridView.Refresh();
                }
            }
            UpdateCurveSelectedLabel();
        }

        private void UpdateCurveSelectedLabel()
        {
            // Counts over the full curve list, not just the filtered rows, so hidden curves that
            // are included still count.
            var totalSelected = curvesToExport.Count(w => w.Include);
            numCurvesSelectedLabel.Text = $@"Total curves selected: {totalSelected}/{curvesToExport.Count}";
            curvesSelectedSummaryLabel.Text = $@"{totalSelected} curves selected";
        }

        private void selectAllCurvesBtn_Click(object sender, EventArgs e)
        {
            SelectCurves(true);
        }

        private void deselectAllCurvesBtn_Click(object sender, EventArgs e)
        {
            SelectCurves(false);
        }

        private void filterCurvesTextBox_TextChanged(object sender, EventArgs e)
        {
            ApplyCurveFilter();
        }

        private void showCurvesCheckBoxes_CheckedChanged(object sender, EventArgs e)
        {
            ApplyCurveFilter();
        }

        /// <summary>
        /// Only the curves the filter currently shows change; hidden curves keep their Include
        /// value.
        /// </summary>
        private void SelectCurves(bool selected)
        {
            foreach (var curve in filteredCurvesToExport)
                curve.Include = selected;
            curveDataGridView.Refresh();
            UpdateCurveSelectedLabel();
        }

        private void SelectCurveSets(bool selected)
        {
            foreach (var record in curveSetNames)
                record.Selected = selected;
            ConfigureCurvesToExport();
        }

        /// <summary>
        /// With no text filter, both match boxes checked and depth curves included, the grid binds
        /// curvesToExport itself, so edits go straight to the master list. Otherwise a new list is
        /// built that shares the master's sort comparer. Here "matched" means Include is true,
        /// unlike the well filter.
        /// </summary>
        private void ApplyCurveFilter()
        {
            var filterText = filterCurvesTextBox.Text;
            bool filterMatches = showUnmatchedCurvesCheckBox.Checked && showMatchedCurvesCheckBox.Checked;
            bool filterDepth = includeDepthCurvesCheckBox.Checked;
            bool filterCanBypass = string.IsNullOrWhiteSpace(filterText);
            if (filterCanBypass && filterMatches && filterDepth)  
            {
                curveDataGridView.DataSource = curvesToExport;
                filteredCurvesToExport = curvesToExport;
                return;
            }

            filteredCurvesToExport = new SortableBindingList<CurveExportItem>
            {
                StringSortComparer = curvesToExport.StringSortComparer
            };
            if (!showUnmatchedCurvesCheckBox.Checked && !showMatchedCurvesCheckBox.Checked)
            {
                curveDataGridView.DataSource = filteredCurvesToExport;
                return;
            }

            IEnumerable<CurveExportItem> choices = curvesToExport;
            if (!includeDepthCurvesCheckBox.Checked)
                choices = choices.Where(c => !c.IsDepthCurve);
            if (!showUnmatchedCurvesCheckBox.Checked || !showMatchedCurvesCheckBox.Checked)
                choices = choices.Where(c => c.Include == showMatchedCurvesCheckBox.Checked);
            if (!string.IsNullOrWhiteSpace(filterText))
                choices = choices.Where(c => c.IpCurveName.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
   
            foreach (var curve in choices)
            {
                filteredCurvesToExport.Add(curve);
            }

            curveDataGridView.DataSource = filteredCurvesToExport;
        }

        /// <summary>
        /// Each step button needs both enable and the flag from the step before it. Back needs the
        /// current page's Tag, read as a PageIndex, to be past ConnectToDatabase.
        /// </summary>
        private void EnableNavigationButtons(bool enable)
        {
            selectDatabaseBtn.Enabled = enable;
            matchWellsBtn.Enabled = enable && databaseSelected;
            selectLogDataBtn.Enabled = enable && wellsMatched;
            selectFormationTopsBtn.Enabled = enable && logDataSelected;
            summaryBtn.Enabled = enable && topsSelected;
            backBtn.Enabled = enable && (PageIndex) multiPaneControl1.SelectedPage.Tag > PageIndex.ConnectToDatabase;
        }

        private void PerformExport()
        {
            exportLabel1.Text = @"Exporting data...";
            progressProgressPanel.Visible = true;
            progressMainPanel.Visible = false;
            EnableNavigationButtons(false);
            Waitmes.Units.Waitmes.DispWaitMessage(exportLabel1.Text, 0, true, true);
            try
            {
                // Reset must come before the thread starts, or a Set left over from an earlier
                // export would end the wait loop at once.
                exportComplete.Reset();
                exportInProgress = true;
                cancelExport = false;
                var exportThread = new Thread(ExportThread);
                exportThread.Start();
                // Waits in 100 ms slices and pumps messages between them so the form and wait
                // dialog stay live. A Cancel press only sets cancelExport, which the worker sees
                // through UpdateProgress.
                while (!exportComplete.Wait(100))
                {
                    Application.DoEvents();
                    if (Waitmes.Units.Waitmes.FWaitMessage.Cancel)
                    {
                        cancelExport = true;
                    }
                }
                exportInProgress = false;
                progressProgressPanel.Visible = false;
                // Buttons come back only after a cancel so the user can go Back; after success
                // they stay disabled.
                EnableNavigationButtons(cancelExport);
            }
            finally
            {
                Waitmes.Units.Waitmes.KillWaitMessage(true);
            }
            if (cancelExport)
            {
                exportLabel1.Text = @"The export has been cancelled. Please press Back and try again, or press Cancel to close the exporter.";
            }
            else
            {
                cancelBtn.Text = "Close";
                exportLabel1.Text = @"The export has completed successfully. The export report can be found below.";
                progressMainPanel.Visible = true;
                backBtn.Enabled = false;
            }
        }

        /// <summary>
        /// Called from the worker thread. It returns false once cancelExport is set so the caller
        /// can stop. UI changes are posted with BeginInvoke and the bar value is clamped to
        /// Maximum. The dialog percentage is Value/Maximum×100, so 30 of 120 shows 25.
        /// alreadyUpdatingProgress blocks a nested redisplay if DispWaitMessage re-enters.
        /// </summary>
        private bool UpdateProgress(string caption, int incrementBy = 1)
        {
            if (cancelExport)
                return false;
            BeginInvoke((Action)(() =>
            {
                currentItemLabel.Text = caption;
                exportProgressBar.Value = Math.Min(exportProgressBar.Maximum, exportProgressBar.Value + incrementBy);
                if (!alreadyUpdatingProgress && exportInProgress)
                {
                    alreadyUpdatingProgress = true;
                    Waitmes.Units.Waitmes.DispWaitMessage(@"Exporting data...", (int)((double)exportProgressBar.Value / exportProgressBar.Maximum * 100), true, true);
                    alreadyUpdatingProgress = false;
                }
            }));
            return true;
        }

        /// <summary>
        /// Returns false when the name is not in availableIpWells. Otherwise it reuses a well
        /// already in ipDatabase.Wells with that display number, or loads it.
        /// </summary>
        private bool TryToLoadIpWell(KingdomWellMatch well)
        {
            if (!availableIpWells.TryGetValue(well.IpWellName, out var wellNumber))
            {
                return false;
            }
            well.IpWell = ipDatabase.Wells.FirstOrDefault(w => w.DisplayWellNumber == wellNumber);
            if (well.IpWell == null)
            {
                well.IpWell = ipDatabase.LoadWell(wellNumber);
            }
            return true;
        }

        private void ExportThread()
        {
            // Each included curve counts once per IP curve header it carries.
            int numCurvesToExport = curvesToExport.Where(c => c.Include).Sum(c => c.IpCurveHeaders.Count);
            List<KingdomWellMatch> wellsToExport = matchedWells.Where(w => w.Include).ToList();
            int numPicksToExport = formationTopsToExport.Any(t => t.Include) ? wellsToExport.Count : 0;
            Invoke(new Action(() =>
            {
                // One step per new well, one per new or overwritten well, two per curve header,
                // and one per well for picks if any top is included. For example, 3 wells (1 new,
                // 1 overwrite), 5 headers and tops included give 1+2+10+3 = 16.
                exportProgressBar.Maximum = wellsToExport.Count(w => w.CreateKingdomWell) +
                                            wellsToExport.Count(w => w.CreateKingdomWell || w.Overwrite) +
                                            numCurvesToExport * 2 + numPicksToExport;
                exportProgressBar.Minimum = 0;
                exportProgressBar.Value = 0;
            }));
            // Caps each batch so that the batch plus the wells ipDatabase already has loaded comes
            // to 2000.
            int wellBatchSize = 2000 - ipDatabase.Wells.Count(w => w.IsLoaded);

            var curveErrors = new List<string>();
            var pickErrors = new List<string>();
            int numCurvesExportedOK = 0;
            int numPicksExportedOK = 0;
            int startWell = 0;
            // The second argument tells PerformExportForWells whether more wells follow. For
            // example, 4500 wells in batches of 2000 start at 0, 2000 and 4000, with flags true,
            // true, false.
            while (startWell < wellsToExport.Count)
            {
                if (!PerformExportForWells(
                    wellsToExport.Skip(startWell).Take(wellBatchSize).ToList(), startWell + wellBatchSize < wellsToExport.Count,
                    curveErrors, out var numCurvesForWellExportedOK, pickErrors, out var numPicksForWellExportedOK))
                    return;

                // Per-batch success counts add into the totals; the error lists are filled in
                // place by each batch.
                numCurvesExportedOK += numCurvesForWellExportedOK;
                numPicksExportedOK += numPicksForWellExportedOK;
                startWell += wellBatchSize;
            }
            var sb = new StringBuilder();
            // Only created or overwritten wells count toward the well success and failure totals.
            var wellExportData = wellsToExport.Where(w => w.CreateKingdomWell || w.Overwrite).ToList();
            sb.AppendLine("Wells\r\n");
            sb.AppendFormat("{0} wells exported/updated successfully, {1} exports failed\r\n\r\n",
                wellExportData.Count(w => w.Result), 
                wellExportData.Count(w => !w.Result));
            // A well is listed if it failed or if it succeeded with warnings.
            var wellsWithMessages = wellsToExport.Where(w => w.Include &&
                                                             (w.CreateKingdomWell || w.Overwrite) &&
                                                             (!w.Result ||
                                                              w.WarningMessages.Any()));
            bool anyWellMessages = false;
            foreach (var well in wellsWithMessages)
            {
                sb.AppendFormat("\tWell '{0}' -> '{1}': ", well.IpWellName, well.KingdomWellName);
                if (!well.Result)
                {
                    sb.AppendLine(well.ErrorMessage);
                }
                else
                {
                    sb.AppendLine("Succeeded with warnings:");
                    foreach (var warning in well.WarningMessages)
                    {
                        sb.AppendFormat("\t\t{0}\r\n", warning);
                    }
                }
                anyWellMessages = true;
            }
            if (anyWellMessages)
                sb.AppendLine();
            sb.AppendLine("Curves\r\n");
            sb.AppendFormat("{0} individual curves exported/updated successfully, {1} exports failed\r\n\r\n", numCurvesExportedOK, curveErrors.Count);
            sb.Append(string.Join("\r\n", curveErrors));
            if (curveErrors.Any())
                sb.Append("\r\n\r\n");
            sb.AppendLine("Formation Tops\r\n");
            sb.AppendFormat("{0} formation tops exported/updated successfully, {1} exports failed\r\n\r\n", numPicksExportedOK, pickErrors.Count);
            sb.Append(string.Join("\r\n", pickErrors));
            // The report text is posted to the UI thread before exportComplete is set, so it is
            // queued before PerformExport's wait loop ends.
            BeginInvoke(new Action(() =>
            {
                exportErrorsTextBox.Text = sb.ToString();
            }));
            exportComplete.Set();
        }
    }
}

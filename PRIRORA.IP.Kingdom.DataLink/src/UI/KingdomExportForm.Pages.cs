/*
 * Drives a step-by-step wizard that exports wells, curves and formation tops to a Kingdom
 * database, one page per step. nextBtn_Click validates the page being left, using
 * ConnectToDatabase results, ValidateWellMatchingPage or ValidateCurveSelectionPage, and may
 * prepare the next page before ChangePage moves one index forward. On the summary page it switches
 * to the progress page and runs the export instead. The pages share the matchedWells,
 * curvesToExport and formationTopsToExport lists, whose Include flags carry the user's choices
 * between pages. They also share the databaseSelected, wellsMatched, logDataSelected and
 * topsSelected flags, which ChangePage turns into tick marks and the Next button state.
 */
using System.Linq;
using System.Windows.Forms;
using DALDELIO.Common.Controls.WinForms.MultiPane;
using DALDELIO.Common.Utils;
using DALDELIO.Common.Utils.Net20;
using FENVITEC.IP;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.WinForms;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Picks;
using PRIRORA.IP.Kingdom.DataLink.Wells;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

#pragma warning disable 169

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    public partial class KingdomExportForm
    {
        /// <summary>
        /// Runs its checks in order, selecting the offending row and returning false at the first
        /// failure; only when all pass does it load the IP wells, fill the picks-set and curve-set
        /// grids and configure the curves, so the next page sees loaded data.
        /// </summary>
        private bool ValidateWellMatchingPage()
        {
            // at least one well must be included in the export.
            if (!matchedWells.Any(w => w.Include))
            {
                MessageBox.Show(this, "You must select at least one well to export.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // validate that each Kingdom well is used only once - this is a limitation imposed by Petra, as it handles updating
            // wells internally in a WellNotifier. If you export multiple wells to the same Kingdom well, Petra will only process
            // one of the wells (no crash occurs, it just updates only the last processed well)
            var kingdomWells = new HashSet<string>();
            // Wells marked to create a new Kingdom well are skipped here, so neither the
            // uniqueness check nor the borehole lookup applies to them.
            foreach (var wellToExport in matchedWells.Where(w => w.Include && !w.CreateKingdomWell))
            {
                // The HashSet uses the default string comparer, so names differing only by case
                // count as different wells.
                if (kingdomWells.Contains(wellToExport.KingdomWellName))
                {
                    SelectRowInGrid(wellMatchDataGridView, wellToExport);

                    MessageBox.Show(this,
                                    $"You must select a unique Kingdom well for each {IpResources.ApplicationShortName} well. You have already selected well '{wellToExport.KingdomWellName}' " +
                                    $"as the destination for another {IpResources.ApplicationShortName} well.",
                                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                kingdomWells.Add(wellToExport.KingdomWellName);

                // resolve a Kingdom borehole for each selected
                if (!availableKingdomWells.TryGetValue(wellToExport.KingdomWellName, out var borehole))
                {
                    SelectRowInGrid(wellMatchDataGridView, wellToExport);

                    MessageBox.Show(this,
                                    $"The well you selected cannot be found. Please select another well, and if the problem persists, contact {IpResources.ApplicationShortName} Support.",
                                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // The resolved borehole is stored on the match so the export can use it later.
                wellToExport.KingdomBorehole = borehole;
            }


            // validate, that we are not loading more than 2000 wells in total
            if ((ipDatabase.Wells.Count(w => w.IsLoaded) + matchedWells.Count(w => w.Include)) > 2000)
            {
                MessageBox.Show(this, $"You can only load a maximum of {2000} wells at once. Please select a smaller batch of wells to export.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Set before the loading pass, so the tick stays visible even if a later step below
            // returns false.
            wellsMatched = true;

            // load the IP well associated with each selected match.
            var uwiOfLoadedWells = new HashSet<string>();
            // This pass covers every included well, including those that create a new Kingdom
            // well. Answering No aborts, but wells already unticked earlier in the loop stay
            // unticked.
            foreach (var wellToExport in matchedWells.Where(w => w.Include))
            {
                if (!TryToLoadIpWell(wellToExport))
                {
                    SelectRowInGrid(wellMatchDataGridView, wellToExport);

                    if (MessageBox.Show(this, $"An error occurred while trying to load well '{wellToExport.IpWellName}'. Would you like to continue without exporting this well?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        return false;

                    // remove this well and carry on.
                    wellToExport.Include = false;
                }
                // check there are no wells that have the same UWI as others
                else if (!string.IsNullOrWhiteSpace(wellToExport.IpWell.UWI))
                {
                    if (uwiOfLoadedWells.Contains(wellToExport.IpWell.UWI))
                    {
                        SelectRowInGrid(wellMatchDataGridView, wellToExport);

                        if (MessageBox.Show(this, $"Duplicate UWI [{wellToExport.IpWell.UWI}] on well '{wellToExport.IpWellName}'. Would you like to continue without exporting this well?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            return false;

                        // remove this well and carry on.
                        wellToExport.Include = false;
                    }
                    else
                    {
                        uwiOfLoadedWells.Add(wellToExport.IpWell.UWI);
                    }
                }                
            }

            // collect together the unique picks sets names of all the wells to be exported
            var picksSets = (from w in matchedWells
                             where w.Include
                             from zss in w.IpWell.ZoneSets
                             where zss.ZoneSetType == ZoneSet.WellPicks
                             select zss).Distinct(NameEqual.Standard).Cast<IZoneSet>();
            // The list is cleared and refilled so names from an earlier visit to this page don't
            // remain.
            picksSetsNames.Clear();
            foreach (var ps in picksSets)
            {
                picksSetsNames.Add(NameFromZoneSet(ps));
            }
            PicksSetGridView.DataSource = picksSetsNames;

            // collect together the unique curve set names of all the wells to be exported
            var curveSetNameLists = (from w in matchedWells
                                     where w.Include
                                     from zss in w.IpWell.CurveSets
                                     select zss).Distinct(NameEqual.Standard).Cast<ICurveSet>();
            curveSetNames.Clear();
            foreach (var cs in curveSetNameLists)
            {
                curveSetNames.Add(NameFromCurveSet(cs));
            }
            CurveSetsGrid.DataSource = curveSetNames;

            // prepare the data to be exported (will prompt for overwrites is necessary)
            if (!ConfigureCurvesToExport()) return false;

            // Re-ticked on every successful validation, replacing whatever the user chose before.
            includeSetNameCheckBox.Checked = true;

            return true;
        }


        /// <summary>
        /// Rebuilds matchedWells from a fresh match against the Kingdom database and keeps the
        /// user's earlier ticks by IP well name.
        /// </summary>
        private void PrepareWellMatchingPage()
        {
            // prevent binding updates from inuencing the check status of the grid lines - this allows the check in the grid to preserved
            wellMatchDataGridView.DataSource = null;

            // repopulate the combobox items - this will ensure all Kingdom wells are updated to have their wellnames with the correct Uwis
            wellMatchDestWellColumn.Items.Clear();

            // perform matching of wells
            var userMatchedWells = matchedWells.Where(w => w.Include).ToLookup(w => w.IpWellName);
            // The tick for this page disappears until the page is validated again.
            wellsMatched = false;
            availableKingdomWells.Clear();

            matchedWells.Clear();

            foreach (var wellMatch in dataLink.MatchIpWellsToKingdomWells(wellSummaryInformation, true).OrderBy(w => w.IpWellName, NameComparer))
            {
                // Placeholder "(create new well)" entries are not added as rows, but their
                // borehole, if any, still goes into the lookup below.
                if (wellMatch.IpWellName != "(create new well)")
                {
                    matchedWells.Add(wellMatch);

                    wellMatch.Include = userMatchedWells.Contains(wellMatch.IpWellName);                    
                }

                // add the kingdom wells to a look up so they can be found again later
                if (wellMatch.KingdomBorehole != null)
                {
                    // The indexer overwrites instead of throwing, so when two matches share a
                    // Kingdom well name, the last one's borehole is kept.
                    availableKingdomWells[wellMatch.KingdomWellName] = wellMatch.KingdomBorehole;
                }
            }

            MakeValidPickList();

            // Re-run because matchedWells was replaced, so the visible rows come from the new
            // matches.
            ApplyMatchWellsFilter();

            UpdateWellSelectedLabel();
        }

        #region busy
                
        /// <summary>
        /// Shows the wait cursor while task runs and restores the previous cursor even if task
        /// throws; the exception still propagates to the caller.
        /// </summary>
        void Busy(Action task)
        {
            var storeCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                task();
            }
            finally
            {
                Cursor.Current = storeCursor;
            }
        }
        #endregion
        #region Curve selection page

        /// <summary>
        /// Validates data entered on the curve selection page.
        /// </summary>
        bool ValidateCurveSelectionPage()
        {
            // Only included curves are checked.
            var curvesToExport = this.curvesToExport.Where(c => c.Include).ToList();

            foreach (var cve in curvesToExport)
            {
                // Empty or whitespace names are rejected; only the first such curve is reported.
                if (string.IsNullOrWhiteSpace(cve.KingdomLogName))
                {
                    // force refresh
                    curveDataGridView.Refresh();

                    SelectRowInGrid(curveDataGridView, cve);
                    MessageBox.Show(this, "You must specify a valid name for each curve.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }

            // force refresh
            curveDataGridView.Refresh();

            // Kingdom log names must be unique (kLogInfo.NwNam1)
            var duplicateKingdomLogGroup = curvesToExport.GroupBy(g => g.KingdomLogName, StringComparer.OrdinalIgnoreCase).FirstOrDefault(g => g.Count() > 1);
            if (duplicateKingdomLogGroup != null)
            {
                // The group always holds at least two items here, so the second one, the later
                // row, is never null.
                SelectRowInGrid(curveDataGridView, duplicateKingdomLogGroup.Skip(1).FirstOrDefault()); // select second item in group
                MessageBox.Show(this,
                                $"You must select a unique Kingdom curve name for each {IpResources.ApplicationShortName} curve. You have already selected '{duplicateKingdomLogGroup.Key}' " +
                                $"as the destination for another {IpResources.ApplicationShortName} curve.",
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Read by ChangePage to show this page's tick.
            logDataSelected = true;
            return true;
        }

        #endregion
        #region Formation tops selection page

        /// <summary>
        /// Loads the list of available formation tops.
        /// </summary>
        void PrepareFormationTopsPage()
        {
            // Returns without action when there is no connection or when a call is already
            // running. The flag is set for the whole body so a nested call returns at once.
            if (dataLink == null || !dataLink.IsConnected || ignoreFormationTopsUpdate) return;

            ignoreFormationTopsUpdate = true;
            try
            {
                // hold on to what was previously selected
                var includedTops = formationTopsToExport.Where(f => f.Include).ToLookup(f => f.Name);
                formationTopsToExport.Clear();

                // Picks sets ticked by the user, looked up by name with the default case-sensitive
                // comparer.
                var selectedZoneSets = picksSetsNames.Where(n => n.Selected).ToLookup(n => n.Name);

                // With no picks set selected the list stays empty, but the filter and label are
                // still refreshed.
                if (selectedZoneSets.Count > 0)
                {
                    // Zone sets are matched by DisplayName only, with no type filter, and zones
                    // are deduplicated by name across all included wells.
                    var allTops = (from w in matchedWells
                                   where w.Include
                                   from zs in w.IpWell.ZoneSets
                                   where selectedZoneSets.Contains(zs.DisplayName)
                                   from z in zs.Zones
                                   select z).Distinct(NameEqual.Standard);

                    foreach (IZone z in allTops)
                    {
                        var pickBatch = new IpPickHeader(z);
                        formationTopsToExport.Add(pickBatch);

                        // were these previously selected?
                        pickBatch.Include = includedTops.Contains(pickBatch.Name);
                        pickBatch.NumWells++;
                    }
                }

                ApplyFormationTopsFilter();
                UpdateFormationTopsSelectedLabel();
            }
            finally
            {
                // The guard is cleared in finally so an exception cannot leave the page
                // permanently blocked from updating.
                ignoreFormationTopsUpdate = false;
            }
        }

        #endregion
        #region Summary

        /// <summary>
        /// Prepares the information to be displayed on the summary page.
        /// </summary>
        void PrepareSummaryPage()
        {
            // Builds plain text with tab indents and CRLF line breaks for the summary text box.
            var sb = new StringBuilder();

            // AppendLine adds its own line break after the embedded one, leaving a blank line
            // under the heading.
            sb.AppendLine("WELLS\r\n");
            foreach (var w in matchedWells.Where(w => w.Include))
            {
                // For IP well "A-1" going to Kingdom well "K-7" with Overwrite set, this gives a
                // tab, then "A-1 -> K-7 (overwrite headers)". A new well gives "A-1 ->  (create
                // new)", with two spaces, and never the overwrite note.
                sb.AppendFormat("\t{0} -> {1}{2}\r\n",
                                w.IpWellName,
                                w.CreateKingdomWell ? " (create new)" : w.KingdomWellName,
                                !w.CreateKingdomWell && w.Overwrite ? " (overwrite headers)" : string.Empty);
            }

            sb.AppendLine("\r\nCURVES\r\n");

            var curvesToExport = this.curvesToExport.Where(c => c.Include).ToList();
            // An empty selection is written as a message so the section is never blank.
            if (!curvesToExport.Any()) sb.AppendLine("No curves selected.");
            else
            {
                foreach (var c in curvesToExport)
                {
                    sb.AppendFormat("\t{0} -> {1}\r\n", c.IpCurveName, c.KingdomLogName);
                }
            }

            sb.AppendLine("\r\nFORMATION TOPS\r\n");

            var tops = formationTopsToExport.Where(t => t.Include).ToList();
            if (!tops.Any()) sb.AppendLine("No tops selected.");
            else
            {
                foreach (var t in tops)
                {
                    sb.AppendFormat("\t{0}\r\n", t.Name);
                }
            }

            exportSummaryTextBox.Text = sb.ToString();
        }

        #endregion
        #region Navigation - generic

        /// <summary>
        /// Validates the current page and navigates to the next one.
        /// </summary>
        void nextBtn_Click(object sender, EventArgs e)
        {
            // A failed licence check leaves the current page as it is.
            if (!EnsureLicence()) return;

            // Reset to the default cursor in finally, not to the cursor that was showing before,
            // unlike Busy.
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                // Each page's Tag holds its PageIndex. A failed validation returns early, so
                // ChangePage is never reached and the user stays on the page.
                PageIndex oldPageIndex = (PageIndex)multiPaneControl1.SelectedPage.Tag;
                switch (oldPageIndex)
                {
                    case PageIndex.ConnectToDatabase:
                        if (!ValidateDatabaseSelectionPage()) return;
                        break;
                    case PageIndex.WellMatch:
                        if (!ValidateWellMatchingPage()) return;
                        break;
                    case PageIndex.SelectLogData:
                        if (!ValidateCurveSelectionPage()) return;
                        // The tops page is rebuilt only when Next leaves the curve page; the
                        // sidebar buttons don't rebuild it.
                        PrepareFormationTopsPage();
                        break;
                    case PageIndex.SelectTops:
                        // The tops page has no validation, so leaving it by Next always marks it
                        // done.
                        topsSelected = true;
                        PrepareSummaryPage();
                        break;
                    case PageIndex.ExportSummary:
                        // Switches to the progress page before PerformExport so that page is
                        // showing during the export; the return skips the one-step move below.
                        ChangePage(PageIndex.Progress);
                        PerformExport();
                        return;
                }

                // Moving forward adds one to the enum value, so the PageIndex values must follow
                // page order; ChangePage clamps the result.
                ChangePage(oldPageIndex + 1);
            }
            finally
            {               
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Finds the row whose bound item is the same object reference. Rows hidden by a filter are
        /// not in the grid, so nothing happens for them; otherwise the row is selected and scrolled
        /// to the top.
        /// </summary>
        private static void SelectRowInGrid(DataGridView grid, object item)
        {
            var row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.DataBoundItem == item);
            if (row != null)
            {
                row.Selected = true;
                grid.FirstDisplayedScrollingRowIndex = row.Index;
            }
        }

        /// <summary>
        /// Navigates to the previous page.
        /// </summary>
        void backBtn_Click(object sender, EventArgs e)
        {
            // Going back has no validation; on the first page the clamp in ChangePage keeps the
            // index at 0.
            ChangePage((PageIndex)multiPaneControl1.SelectedPage.Tag - 1);
        }

        /// <summary>
        /// Navigates to the specified page.
        /// </summary>
        void ChangePage(PageIndex newPageIndex)
        {
            // clamp index to allowed range
            newPageIndex = (PageIndex)MathsUtils.Clamp((int)newPageIndex, 0, (int)PageIndex.Progress);

            // The target page is found by its Tag, not by its position among the controls.
            multiPaneControl1.SelectedPage = multiPaneControl1.Controls.OfType<MultiPanePage>()
                                                              .FirstOrDefault(p => (PageIndex)p.Tag == newPageIndex);

            // update navigation
            nextBtn.Enabled = databaseSelected && newPageIndex < PageIndex.Progress;
            // The index is zero-based, so index 0 reads "Step 1 of 6".
            stepLabel.Text = $"Step {((int)newPageIndex) + 1} of 6";
            cancelBtn.Text = "Cancel";

            // update ticks and fonts
            selectDatabaseTickImage.Visible = databaseSelected;
            matchWellsTickImage.Visible = wellsMatched;
            selectLogDataTickImage.Visible = logDataSelected;
            selectFormationTopsTickImage.Visible = topsSelected;

            EnableNavigationButtons(true);

            // Only the current page's sidebar button is bold; on the Progress page all of them are
            // regular.
            selectDatabaseBtn.Font = newPageIndex == PageIndex.ConnectToDatabase ? boldFont : regularFont;
            matchWellsBtn.Font = newPageIndex == PageIndex.WellMatch ? boldFont : regularFont;
            selectLogDataBtn.Font = newPageIndex == PageIndex.SelectLogData ? boldFont : regularFont;
            selectFormationTopsBtn.Font = newPageIndex == PageIndex.SelectTops ? boldFont : regularFont;
            summaryBtn.Font = newPageIndex == PageIndex.ExportSummary ? boldFont : regularFont;
        }

        /// <summary>
        /// The sidebar buttons jump straight to a page, with no validation or preparation.
        /// </summary>
        void selectDatabaseBtn_Click(object sender, EventArgs e) { ChangePage(PageIndex.ConnectToDatabase); }
        void matchWellsBtn_Click(object sender, EventArgs e) { ChangePage(PageIndex.WellMatch); }
        void selectLogDataBtn_Click(object sender, EventArgs e) { ChangePage(PageIndex.SelectLogData); }
        void selectFormationTopsBtn_Click(object sender, EventArgs e) { ChangePage(PageIndex.SelectTops); }
        void summaryBtn_Click(object sender, EventArgs e) { ChangePage(PageIndex.ExportSummary); }

        #endregion
        #region Database Selection Page

        /// <summary>
        /// Launch a file selection dialog to choose a database to open.
        /// </summary>
        void browseBtn_Click(object sender, EventArgs e)
        {
            // The dialog is disposed after use; on cancel the path text stays unchanged and no
            // connection is attempted here.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Select Kingdom Database";
                ofd.Filter = "Kingdom database files (*.tks)|*.tks|All files|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    databasePathTextBox.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// Attempt to load a connection to a Kingdom database specified in the database selection page.
        /// </summary>
        bool ConnectToDatabase()
        {
            // Returns true only when the connection succeeds and the author list has been
            // refilled; each failure path shows a message and returns false.
            if (!EnsureLicence()) return false;

            if (string.IsNullOrWhiteSpace(databasePathTextBox.Text))
            {
                MessageBox.Show(this, "You must select a database.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            try
            {
                // The author is reset only when the path differs, ignoring case, from the
                // connected one; reconnecting to the same database keeps it.
                if (!databasePathTextBox.Text.Equals(dataLink.DatabasePath, StringComparison.OrdinalIgnoreCase))
                {
                    // Reset author
                    currentAuthor = string.Empty;
                }
                // The clearing happens before Connect, so even a failed connection leaves the
                // earlier export selections emptied.
                dataLink.Disconnect();
                filteredMatchedWells.Clear();
                curvesToExport.Clear();
                filteredCurvesToExport = null;
                formationTopsToExport.Clear();
                filteredFormationTopsToExport = null;
                dataLink.Connect(databasePathTextBox.Text, databaseUsernameTextBox.Text, databasePasswordTextBox.Text);

                // populate author list
                var selectedAuthor = authorListBox.Text;
                authorListBox.Items.Clear();
                // The "Public" author is left out, compared ignoring case.
                authorListBox.Items.AddRange(dataLink.GetAuthors().Where(author => !author.Equals("Public", StringComparison.OrdinalIgnoreCase)).Cast<object>().ToArray());
                authorListBox.Text = selectedAuthor;
                authorListBox.Enabled = true;

                databaseStatusLabel.Text = $"Status: Connected";
                // Next is enabled only when an author is selected.
                nextBtn.Enabled = authorListBox.SelectedIndex >= 0;
                databasePathLabel.Text = databasePathTextBox.Text;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from disconnecting, connecting or reading authors ends up here and
                // resets the status, Next button and author list.
                databaseStatusLabel.Text = $"Status: Not connected";
                nextBtn.Enabled = false;
                authorListBox.Enabled = false;
                MessageBox.Show(this, $"Unable to open the selected database:\n\n{ex.Message}", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
        }

        /// <summary>
        /// Connect to the selected kingdom database.
        /// </summary>
        void connectToDatabaseBtn_Click(object sender, EventArgs e)
        {
            // The result of ConnectToDatabase is not used here because it updates the UI itself.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ConnectToDatabase();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        void authorListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both a live connection and a selected author are needed; ChangePage reads this flag
            // for the tick and Next button.
            databaseSelected = dataLink.IsConnected && authorListBox.SelectedIndex >= 0;
            nextBtn.Enabled = databaseSelected;
        }

        #endregion
        #region Well match Page

        /// <summary>
        /// Commits check box and combo edits as soon as they are made, except the "..." entry in
        /// the destination column, which opens a well chooser instead.
        /// </summary>
        void wellMatchDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var grid = (DataGridView)sender;
            if (!grid.IsCurrentCellDirty) return;

            var commit = true;

            var col = grid.CurrentCell.ColumnIndex;
            var row = grid.CurrentCell.RowIndex;
            if (col == wellMatchDestWellColumn.Index && (String)grid.CurrentCell.EditedFormattedValue == "...")
            {
                // change the well
                var well = ((SortableBindingList<KingdomWellMatch>)grid.DataSource)[row];

                var originalName = well.KingdomWellName;

                // stop editing this grid to trigger MouseEnter events etc
                grid.EndEdit();
                // The "..." value is therefore never committed as a well name.
                commit = false; // avoid a redundant commit later

                // A null result means nothing was chosen, so the original name is kept.
                Borehole borehole = PopupWellChooser(well);
                var name = originalName;
                if (borehole != null)
                {
                    name = KingdomWellNaming.BuildWellNameWithUwi(borehole);

                    // Choosing a different well ticks Include automatically; choosing the same
                    // well leaves the tick as it was.
                    if (name != originalName) well.Include = true;
                }

                if (name != well.KingdomWellName)
                {
                    // only assign if changed to minimize notifications
                    well.KingdomWellName = name;
                }

                // Invalidate this row to ensure it is redrawn.
                grid.InvalidateRow(grid.CurrentCell.RowIndex);
            }

            if (commit)
            {
                // Pushes the edited value to the bound match at once, so for example a check box
                // toggle updates Include immediately.
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                grid.EndEdit();
            }
        }

        private void UpdateWellSelectedLabel()
        {
            // calculate the number of selected wells
            var selectedCount = matchedWells.Count(w => w.Include);
            // Counts over all matches, not just the filtered rows, for example "Total wells
            // selected: 3/10".
            wellsSelectedLabel.Text = $"Total wells selected: {selectedCount}/{matchedWells.Count}";
            wellsSelectedSummaryLabel.Text = $"{selectedCount} wells selected";
        }

        /// <summary>
        /// Only the rows visible under the current filter change; hidden wells keep their ticks.
        /// Refresh then redraws the check boxes.
        /// </summary>
        private void SelectWells(bool selected)
        {
            // update the only visible wells
            foreach (var w in filteredMatchedWells)
            {
                w.Include = selected;
            }
            wellMatchDataGridView.Refresh();

            UpdateWellSelectedLabel();
        }

        void selectAllWellsBtn_Click(object sender, EventArgs e) => SelectWells(true);

        void deselectAllWellsBtn_Click(object sender, EventArgs e) => SelectWells(false);

        /// <summary>
        /// Each of the filter controls re-applies the same well filter whenever it changes.
        /// </summary>
        void matchWellsFilterTextBox_TextChanged(object sender, EventArgs e) => ApplyMatchWellsFilter();

        void showUnmatchedWellsCheckBox_CheckedChanged(object sender, EventArgs e) => ApplyMatchWellsFilter();

        void showMatchedWellsCheckBox_CheckedChanged(object sender, EventArgs e) => ApplyMatchWellsFilter();

        #endregion
    }
}

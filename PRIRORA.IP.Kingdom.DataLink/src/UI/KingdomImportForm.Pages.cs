/*
 * Runs a seven-step wizard that imports wells, log curves and formation tops from a Kingdom
 * database into IP wells. Each pane's Tag holds a PageIndex. nextBtn_Click checks the current page
 * with its Validate method, prepares later pages where needed and moves one page on, while the
 * back and side buttons jump directly through ChangePage. The Validate methods set the completion
 * flags that ChangePage shows as tick images, and they rebuild the shared lists matchedWells,
 * curvesToImport and formationTopsToImport. Later pages read these lists: curves and tops are
 * fetched for the borehole ids in matchedWells, and the summary reads all three.
 */
namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    using PRIRORA.IP.Kingdom.DataLink.Curves;
    using PRIRORA.IP.Kingdom.DataLink.Interfaces;
    using PRIRORA.IP.Kingdom.DataLink.Picks;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using DALDELIO.Common.Controls.WinForms.MultiPane;
    using global::DALDELIO.Common.Utils;
    using DALDELIO.Common.Utils.Net20;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using global::DALDELIO.Common.Controls.WinForms.MultiPane;
    using DALDELIO.Common.Utils;
    using DALDELIO.Common.Utils.Net20;
    using FENVITEC.IP.API;
    using FENVITEC.IP.Database;
    using FENVITEC.IP.Project;
    using FENVITEC.IP.API.Events;
    using FENVITEC.IP.Services.Interfaces.WellLoader;
    using FENVITEC.IP.UI.WinForms;
    using Callemex;

    public partial class KingdomImportForm : BaseVclConversionForm
    {
        /// <summary>
        /// Values must stay consecutive and in wizard order, because Next and Back move by adding
        /// or subtracting one and ChangePage clamps between ConnectToDatabase and Progress.
        /// </summary>
        private enum PageIndex
        {
            ConnectToDatabase = 0,
            SelectWells = 1,
            WellMatch = 2,
            SelectLogData = 3,

            SelectTops = 4,
            ImportSummary = 5,
            Progress = 6,
        }

        /// <summary>
        /// Runs when leaving the match page: it enforces the database well limit, rejects IP wells
        /// chosen twice or no longer available, loads destination wells where needed, and then
        /// builds the curve list from the matched boreholes. Returns false to keep the user on the
        /// page.
        /// </summary>
        private bool ValidateWellMatchingPage()
        {
            // Ensure it's ok to create XXX new wells.
            var numNewWells = matchedWells.Count(w => w.CreateIpWell);
            if (ProjectManager.Instance.WellCount + numNewWells > ProjectManager.Instance.MaximumNumberOfWells)
            {
                // Number of new wells over the limit; with a maximum of 5000, 4990 existing and 15
                // new, this is 4990 + 15 - 5000 = 5.
                var deselectWellCount = ProjectManager.Instance.WellCount + numNewWells - ProjectManager.Instance.MaximumNumberOfWells;
                if (MessageBox.Show(
                    this,
                    string.Format(
                        "This database can contain a maximum of {0} wells. You have selected {1} wells to import as new wells, and already have {2} wells in this database. Would you like to deselect the last {3} wells you've selected?\n\nPlease note that it can take a very long time to import thousands of wells.",
                        ProjectManager.Instance.MaximumNumberOfWells,
                        numNewWells,
                        ProjectManager.Instance.WellCount,
                        deselectWellCount),
                    Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Takes the excess count from the end of matchedWells, which is sorted by
                    // Kingdom well name, and clears the Selected flag on the cached Kingdom well
                    // behind each match.
                    foreach (var kingdomWellMatch in matchedWells.Where(mw => mw.CreateIpWell).Reverse().Take(deselectWellCount))
                    {
                        KingdomWell kingdomWell;
                        if (cachedLoadableWells.TryGetValue(kingdomWellMatch.KingdomBoreholeId, out kingdomWell))
                        {
                            kingdomWell.Selected = false;
                        }
                    }

                    UpdateWellSelectedLabel();
                    // Re-running the selection validation rebuilds matchedWells from the wells
                    // still selected, so the checks below run on the reduced list; its return
                    // value is not used here.
                    ValidateWellSelectionPage();
                }
                else
                {
                    // The user declined to deselect, so the page stays open with the selection
                    // unchanged.
                    return false;
                }
            }

            // Ensure no duplicate wells have been selected.
            var selectedIpWells = new HashSet<string>();
            // Only matches onto existing IP wells take part; matches that create a new well have
            // no destination to clash with.
            foreach (var matchedWell in matchedWells.Where(w => !w.CreateIpWell))
            {
                if (selectedIpWells.Contains(matchedWell.IpWellName))
                {
                    // The second match that uses the same IP well name is highlighted, not the
                    // first.
                    SelectRowInGrid(wellMatchDataGridView, matchedWell);
                    MessageBox.Show(
                        this,
                        string.Format(
                            "You must select a unique IP well for each Kingdom well. You have already selected well '{0}' as the destination for another Kingdom well.",
                            matchedWell.IpWellName),
                        Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }

                selectedIpWells.Add(matchedWell.IpWellName);

                // Ensure it's a valid well - the well might not be loaded, and could be renamed/deleted while we're matching.
                int wellNumber;
                // availableIpWells maps IP well names to well numbers; a name missing from it is
                // rejected before any load is tried.
                if (!availableIpWells.TryGetValue(matchedWell.IpWellName, out wellNumber))
                {
                    SelectRowInGrid(wellMatchDataGridView, matchedWell);
                    MessageBox.Show(this, 
                        string.Format("The well you selected cannot be found. Please select another well, and if the problem persists, contact {0} Support.", FENVITEC.IP.IpResources.ApplicationShortName),
                        Text, 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return false;
                }

                // If the well isn't already loaded, load it now before the import runs.
                if (matchedWell.IpWell != null && matchedWell.IpWell.DisplayWellNumber != wellNumber)
                {
                    // An already-open well in ipDatabase is preferred; LoadWell is only called
                    // when none has this display number.
                    matchedWell.IpWell = ipDatabase.Wells.FirstOrDefault(w => w.DisplayWellNumber == wellNumber);
                    if (matchedWell.IpWell == null)
                    {
                        try
                        {
                            matchedWell.IpWell = ipDatabase.LoadWell(wellNumber);
                        }
                        catch (Exception ex)
                        {
                            SelectRowInGrid(wellMatchDataGridView, matchedWell);
                            MessageBox.Show(
                                this,
                                string.Format(
                                    "An error occurred while trying to load well '{0}':\n\n{1}\n\nPlease select another well, and if the problem persists, contact {2} Support.",
                                    matchedWell.IpWellName, ex.Message, FENVITEC.IP.IpResources.ApplicationShortName),
                                Text,
                                MessageBoxButtons.OK,
                               MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                }
            }

            // Prompt to check for maximum number of loaded wells.
            if (sortedWells.Count(w => w.Selected) + ipDatabase.Wells.Count(w => w.IsLoaded) > 2000 &&
                MessageBox.Show(
                    this, 
                    string.Format(
                        "You can only load a maximum of {0} wells at once. To import all the selected wells, it will be necessary to import a subset of wells, save them to disk, close them, and continue this process until all wells are imported. If any of the destination wells have current outstanding changes, they would be saved to disk. Would you like to continue?", 
                        2000),
                    Text,
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return false;
            }

            // Set only after every check above has passed, so the tick for this page appears only
            // for a fully valid match.
            wellsMatched = true;

            curvesToImport.Clear();
            // Curve headers from all matched boreholes are grouped by name without regard to case,
            // so "GR" and "gr" become one row that holds every header, and the rows are ordered by
            // name.
            foreach (var logHeader in dataLink.GetCurveHeaders(matchedWells.Select(w => w.KingdomBoreholeId).ToList())
                .GroupBy(c => c.Name, StringComparer.OrdinalIgnoreCase)
                .OrderBy(g => g.Key))
            {
                var item = new CurveImportItem
                {
                    KingdomLogName = logHeader.Key,
                    KingdomLogHeaders = logHeader.ToList(),
                    IpCurveName = GetIpNameForKingdomCurve(dataLink, logHeader.Key),
                    IpCurveSetName = GetIpCurveSetForKingdomCurve(dataLink, logHeader.Key),
                };

                curvesToImport.Add(item);
            }

            // The grid binds to the same list instance, so the user's edits to Include and names
            // are written into curvesToImport.
            curveDataGridView.DataSource = curvesToImport;

            // Update the required filter for the curve grid.
            ApplyCurveFilter();
            UpdateCurveSelectedLabel();

            return true;
        }

        /// <summary>
        /// Takes the curve-name part of a Kingdom curve name through the data link, converts it
        /// with KingdomCurveNameConverter, then renames a result equal to DEPTH in any case. For
        /// example, "Depth" becomes "Depth_Kingdom", keeping the returned casing.
        /// </summary>
        private static string GetIpNameForKingdomCurve(IKingdomDataLink dataLink, string name)
        {
            name = dataLink.SplitCurveName(name, CurveNameSplitOption.CurveName);
            name = KingdomCurveNameConverter.GetIpName(name);

            //IP can't have a curve named DEPTH. Rename it.
            if ("DEPTH".Equals(name, StringComparison.OrdinalIgnoreCase))
            {
                name = String.Format("{0}_Kingdom", name);
            }

            return name;
        }
      
        /// <summary>
        /// Takes the curve-set part of a Kingdom curve name and cuts it to at most 32 characters. A
        /// 40-character set name keeps its first 32 characters, and shorter names pass through
        /// unchanged.
        /// </summary>
        private static string GetIpCurveSetForKingdomCurve(IKingdomDataLink dataLink, string name)
        {
            name = dataLink.SplitCurveName(name, CurveNameSplitOption.CurveSetName);
            if (name.Length > 32)
            {
                name = name.Substring(0,32);
            }
            return name;
        }

        /// <summary>
        /// Runs when leaving the well selection page and rebuilds matchedWells from the selected
        /// Kingdom wells. Matches already made for wells that are still selected are kept, so the
        /// user's earlier edits survive, and only newly selected ids are sent to the data link for
        /// matching.
        /// </summary>
        private bool ValidateWellSelectionPage()
        {
            // A null sortedWells means no wells have been loaded yet, and this is treated the same
            // as an empty selection.
            if ((sortedWells == null) || !sortedWells.Any(w => w.Selected))
            {
                MessageBox.Show(this, "You must select some wells before continuing.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            wellsSelected = true;

            var selectedWellIds = new HashSet<int>(sortedWells.Where(w => w.Selected).Cast<KingdomWell>().Select(w => w.Id));
            var originalMatchedWells = matchedWells.Where(w => selectedWellIds.Contains(w.KingdomBoreholeId)).ToList(); 

            // The grid is detached before the bound list is cleared and refilled, then reattached
            // once the list is complete.
            wellMatchDataGridView.DataSource = null;
            matchedWells.Clear();
            // Any change of selection invalidates the match page until it is validated again.
            wellsMatched = false;

            var newMatchedWells = (IEnumerable<KingdomWellMatch>)originalMatchedWells;
            // The data link is only queried when some selected id has no kept match; for example,
            // 10 selected wells with 7 kept matches sends the 3 remaining ids.
            if (selectedWellIds.Count - originalMatchedWells.Count > 0)
            {
                newMatchedWells = newMatchedWells.Concat(
                    dataLink.MatchKingdomWellsToIpWells(
                        wellSummaryInformation,
                        selectedWellIds.Except(originalMatchedWells.Select(w => w.KingdomBoreholeId))));
            }

            // Kept and new matches are merged and sorted by Kingdom well name;
            // ValidateWellMatchingPage relies on this order when it drops the last wells.
            foreach (var well in newMatchedWells.OrderBy(w => w.KingdomWellName))
            {
                matchedWells.Add(well);
            }

            wellMatchDataGridView.DataSource = matchedWells;

            ApplyMatchWellsFilter();

            // Create the well chooser now that we've loaded all the well data.
            WellChooser = new KingdomWellBrowser();

            return true;
        }

        /// <summary>
        /// Runs when leaving the curve page. For every included curve it normalises the IP curve
        /// and set names the user may have edited, then rejects empty names and rejects two curves
        /// whose full IP names differ only in case.
        /// </summary>
        private bool ValidateCurveSelectionPage()
        {
            var selectedCurves = curvesToImport.Where(c => c.Include).ToList();
            foreach (var item in selectedCurves)
            {
                // Filter the IP name, converting spaces to underscores.
                item.IpCurveName = GetIpNameForKingdomCurve(dataLink, item.IpCurveName);
                // A blank set name falls back to CurveImportItem.DefaultCurveSetName; any other
                // name is converted but is not cut to 32 characters here.
                item.IpCurveSetName = string.IsNullOrWhiteSpace(item.IpCurveSetName) ? CurveImportItem.DefaultCurveSetName : KingdomCurveNameConverter.GetIpName(item.IpCurveSetName);

                // Ensure the user has actually entered a name.
                if (string.IsNullOrWhiteSpace(item.IpCurveName))
                {
                    // The grid is refreshed before the row is highlighted so that the names just
                    // normalised are visible.
                    curveDataGridView.Refresh();
                    SelectRowInGrid(curveDataGridView, item);
                    MessageBox.Show(this, "You must specify a valid name for each curve.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            curveDataGridView.Refresh();

            //ensure there are no duplicated IP names
            //case matters and Streamlog won't allow 2 curves in a well to only differ on namecase.
            var duplicateGroup = selectedCurves
                .GroupBy(g => g.IpFullCurveName, StringComparer.OrdinalIgnoreCase)
                .FirstOrDefault(g => g.Count() > 1);
            if (duplicateGroup != null)
            {
                // The second item of the clashing group is highlighted, leaving the first as the
                // one the user has already chosen.
                var duplicateItem = duplicateGroup.Skip(1).FirstOrDefault();
                SelectRowInGrid(curveDataGridView, duplicateItem);

                MessageBox.Show(
                    this,
                    string.Format(
                        "You must select a unique {1} curve name for each Kingdom curve. You have already selected '{0}' as the destination for another Kingdom curve.",
                        duplicateGroup.Key,
                        FENVITEC.IP.IpResources.ApplicationShortName),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }

            logDataSelected = true;
            return true;
        }

        /// <summary>
        /// Runs when leaving the tops page. With no top included it clears destinationPickSet, and
        /// the summary reads that null as no tops to import. Otherwise a non-blank pick set name is
        /// required.
        /// </summary>
        private bool ValidateTopSelectionPage()
        {
            //If not topsToImport are selected, don't import tops
            bool topsSelected = formationTopsToImport.Any(c => c.Include);
            if (!topsSelected)
            {
                destinationPickSet = null;
                this.topsSelected = true;
                return true;
            }
            // The name is trimmed first, so a name made only of spaces is rejected.
            string picksetName = destinationPickSetTextBox.Text.Trim();
            if (string.IsNullOrEmpty(picksetName))
            {
                MessageBox.Show(this, "You must specify a valid destination pick set name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.topsSelected = false;
                return false;
            }

            // Record the pick set to import into.
            destinationPickSet = picksetName;
            this.topsSelected = true;

            return true;
        }

        /// <summary>
        /// Fills the formation tops grid for the matched boreholes, using the alias mode from the
        /// radio buttons and the chosen strat column. The query is skipped when neither has
        /// changed, unless forceUpdate is set, which happens when arriving from the curve page.
        /// </summary>
        private void PrepareFormationTopsPage(bool forceUpdate = false)
        {
            // ignoreFormationTopsUpdate is set while this method changes the combo box and the
            // list, so any call made during that time returns at once.
            if (dataLink == null || !dataLink.IsConnected || ignoreFormationTopsUpdate)
            {
                return;
            }

            // Get the mode the user wants to use, from the radio buttons above the grid 
            var currentAliasMode = aliasModeAuthorPriorityRadioButton.Checked
                ? FormationTopAliasMode.UseAuthorPriority
                : (aliasModePrimaryTopRadioButton.Checked ? FormationTopAliasMode.UseAliases : FormationTopAliasMode.None);

            // If there are no changes since the last time we were here, don't do anything now.
            if (!forceUpdate && currentFormationTopAliasMode == currentAliasMode && currentStratColumn == stratColumnComboBox.Text)
            {
                return;
            }

            ignoreFormationTopsUpdate = true;
            currentFormationTopAliasMode = currentAliasMode;
            currentStratColumn = stratColumnComboBox.Text;

            // The strat column names are fetched once and cached, with "(none)" added at index 0
            // ahead of the sorted names. Setting the text again after refilling the items keeps
            // the user's choice.
            if (stratColumnNames == null)
            {
                stratColumnNames = new List<string> {"(none)"};
                stratColumnNames.AddRange(dataLink.GetStratColumnNames().OrderBy(n => n));

                stratColumnComboBox.Items.Clear();
                stratColumnComboBox.Items.AddRange(stratColumnNames.Cast<object>().ToArray());

                stratColumnComboBox.Text = currentStratColumn;
            }

            if (string.IsNullOrWhiteSpace(currentStratColumn))
            {
                stratColumnComboBox.SelectedIndex = 0;
            }

            // Record the List of any selected formation tops so we can restore it again in a moment.
            var previouslySelectedTops = formationTopsToImport.ToDictionary(k => k.Id, v => v.Include);
            formationTopsToImport.Clear();

            // Index 0, which is "(none)", or no selection at all, sends a null strat column to the
            // data link.
            foreach (var formationTop in dataLink.GetFormationTopHeaders(matchedWells.Select(w => w.KingdomBoreholeId).ToList(),
                currentAliasMode, stratColumnComboBox.SelectedIndex <= 0 ? null : currentStratColumn).OrderBy(h => h.Name))
            {
                // Reselect the previously imported tops.
                bool includeFormationTop;
                if (previouslySelectedTops.TryGetValue(formationTop.Id, out includeFormationTop))
                {
                    formationTop.Include = includeFormationTop;
                }

                // Add the final item to the List.
                formationTopsToImport.Add(formationTop);
            }

            ApplyFormationTopsFilter();
            UpdateFormationTopsSelectedLabel();

            ignoreFormationTopsUpdate = false;
        }

        /// <summary>
        /// Builds the plain-text review shown before the import, with a WELLS, CURVES and FORMATION
        /// TOPS section. Each line is tab-indented and uses CRLF line breaks.
        /// </summary>
        private void PrepareSummaryPage()
        {
            var builder = new StringBuilder();

            builder.AppendLine("WELLS\r\n");
            foreach (var well in matchedWells)
            {
                var useExistingWell = !well.CreateIpWell;
                // A new well prints " (create new)" in place of the IP name; the overwrite note is
                // only added for existing wells whose Overwrite is set.
                builder.AppendFormat("\t{0} -> {1}{2}\r\n", well.KingdomWellName, well.CreateIpWell ? " (create new)" : well.IpWellName, useExistingWell && well.Overwrite? " (overwrite headers)" : string.Empty);
            }

            builder.AppendLine("\r\nCURVES\r\n");
            var curves = curvesToImport.Where(c => c.Include).ToList();
            if (!curves.Any())
            {
                builder.AppendLine("No curves selected.");
            }
            else
            {
               foreach (var curve in curves)
                {
                    builder.AppendFormat("\t{0} -> {1}:{2}\r\n", curve.KingdomLogName, curve.IpCurveSetName, curve.IpCurveName);
                }
            }

            builder.AppendLine("\r\nFORMATION TOPS\r\n");
            // A null destinationPickSet is the signal set by ValidateTopSelectionPage when no tops
            // are included.
            if (destinationPickSet == null)
            {
                builder.AppendLine("No formation tops selected.");
            }
            else
            {
                builder.AppendFormat("Importing into pick set '{0}'.\r\n\r\n", destinationPickSet);

                foreach (var top in formationTopsToImport.Where(c => c.Include))
                {
                    builder.AppendFormat("\t{0}\r\n", top.Name);
                }
            }

            importSummaryTextBox.Text = builder.ToString();
        }
    
        /// <summary>
        /// Validates the current page and advances one page. The summary page instead goes straight
        /// to Progress and starts the import. A failed licence or validation check leaves the page
        /// as it is.
        /// </summary>
        private void nextBtn_Click(object sender, EventArgs e)
        {
            if (!EnsureLicence())
            {
                return;
            }

            // The page's Tag must hold a boxed PageIndex; the cast throws for a pane whose Tag
            // holds anything else.
            var index = (PageIndex) multiPaneControl1.SelectedPage.Tag;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                switch (index)
                {
                    case PageIndex.ConnectToDatabase:
                        if (!ValidateDatabaseSelectionPage())
                        {
                            return;
                        }

                        break;

                    case PageIndex.SelectWells:
                        if (!ValidateWellSelectionPage())
                        {
                            return;
                        }

                        break;

                    case PageIndex.WellMatch:
                        if (!ValidateWellMatchingPage())
                        {
                            return;
                        }

                        break;

                    case PageIndex.SelectLogData:
                        if (!ValidateCurveSelectionPage())
                        {
                            return;
                        }

                        // Prepare the formation tops.
                        PrepareFormationTopsPage(true);
                        break;

                    case PageIndex.SelectTops:
                        if (!ValidateTopSelectionPage())
                        {
                            return;
                        }

                        // Prepare the summary page
                        PrepareSummaryPage();

                        break;

                    case PageIndex.ImportSummary:
                        ChangePage(PageIndex.Progress);
                        PerformImport();
                        return;
                }

                // Progress is not in the switch, so it would fall through here, where the clamp in
                // ChangePage holds it at Progress.
                ChangePage(index + 1);
            }
            finally
            {
                // Runs on every exit, including the early returns after a failed validation, so
                // the wait cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Finds the row bound to this exact object, comparing by reference, then selects it and
        /// scrolls it into view. Nothing happens if no visible row is bound to the item.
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
        /// Back steps down one page without validating anything; from the first page, -1 is clamped
        /// to ConnectToDatabase.
        /// </summary>
        private void backBtn_Click(object sender, EventArgs e)
        {
            ChangePage((PageIndex)multiPaneControl1.SelectedPage.Tag - 1);
        }

        /// <summary>
        /// Shows the pane whose Tag matches the clamped index, then refreshes the step label, the
        /// tick images and the bold highlight on the side buttons. For example, WellMatch (2) shows
        /// "Step 3 of 7".
        /// </summary>
        private void ChangePage(PageIndex newPageIndex)
        {
            newPageIndex = (PageIndex)MathsUtils.Clamp((int)newPageIndex, (int)PageIndex.ConnectToDatabase, (int)PageIndex.Progress);

            multiPaneControl1.SelectedPage = multiPaneControl1.Controls.OfType<MultiPanePage>().FirstOrDefault(p => (PageIndex) p.Tag == newPageIndex);

            // Next stays disabled until a database is connected, and on the Progress page.
            nextBtn.Enabled = databaseSelected && newPageIndex < PageIndex.Progress;
            stepLabel.Text = String.Format("Step {0} of 7", (int)newPageIndex + 1);
            cancelBtn.Text = "Cancel";

            selectDatabaseTickImage.Visible = databaseSelected;
            selectWellsTickImage.Visible = wellsSelected;
            matchWellsTickImage.Visible = wellsMatched;
            selectLogDataTickImage.Visible = logDataSelected;
            selectFormationTopsTickImage.Visible = topsSelected;

            EnableNavigationButtons(true);

            selectDatabaseBtn.Font = newPageIndex == PageIndex.ConnectToDatabase ? boldFont : regularFont;
            selectWellsBtn.Font = newPageIndex == PageIndex.SelectWells ? boldFont : regularFont;
            matchWellsBtn.Font = newPageIndex == PageIndex.WellMatch ? boldFont : regularFont;
            selectLogDataBtn.Font = newPageIndex == PageIndex.SelectLogData ? boldFont : regularFont;
            selectFormationTopsBtn.Font = newPageIndex == PageIndex.SelectTops ? boldFont : regularFont;
            summaryBtn.Font = newPageIndex == PageIndex.ImportSummary ? boldFont : regularFont;
        }

        /// <summary>
        /// The side buttons jump straight to their page through ChangePage without running any
        /// validation.
        /// </summary>
        private void selectDatabaseBtn_Click(object sender, EventArgs e)
        {
            ChangePage(PageIndex.ConnectToDatabase);
        }

        private void selectWellsBtn_Click(object sender, EventArgs e)
        {
            ChangePage(PageIndex.SelectWells);
        }

        private void matchWellsBtn_Click(object sender, EventArgs e)
        {
            ChangePage(PageIndex.WellMatch);
        }

        private void selectLogDataBtn_Click(object sender, EventArgs e)
        {
            ChangePage(PageIndex.SelectLogData);
        }

        private void selectFormationTopsBtn_Click(object sender, EventArgs e)
        {
            ChangePage(PageIndex.SelectTops);
        }

        private void summaryBtn_Click(object sender, EventArgs e)
        {
            ChangePage(PageIndex.ImportSummary);
        }

        /// <summary>
        /// Only fills in the path text box; connecting to the chosen .tks file happens when the
        /// database page is validated.
        /// </summary>
        private void browseBtn_Click(object sender, EventArgs e)
        {
            using (var d = new OpenFileDialog())
            {
                d.Title = "Select Kingdom Database";
                d.Filter = "Kingdom database files (*.tks)|*.tks|All files|*.*";
                if (d.ShowDialog() == DialogResult.OK)
                {
                    databasePathTextBox.Text = d.FileName;
                }
            }
        }
     }
}

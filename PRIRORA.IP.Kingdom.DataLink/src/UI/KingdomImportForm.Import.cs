/*
 * Imports matched Kingdom wells, their curves and their formation tops into the IP database on a
 * background thread, and handles the form's cancel, curve set, formation top filter and help
 * events. ImportThread sizes the progress bar, splits matchedWells into batches so the number of
 * loaded IP wells stays near 2000, and runs PerformImportForWells on each batch. Each batch
 * creates wells, loads wells to overwrite, imports headers, groups curves by borehole in parallel
 * into per-curve-set lists, imports those curves, adds depth curves and then formation tops. The
 * cancelImport flag, set from the cancel button, is checked between stages; a cancelled run sets
 * importComplete and stops without a summary. A finished run writes its summary to
 * importErrorsTextBox and then sets importComplete.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DALDELIO.Common.Utils.Net20;
using FENVITEC.IP;
using FENVITEC.IP.API;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WinForms;
using FENVITEC.IP.UI.WinForms.DelphiConversion;
using FENVITEC.Utils.Controls.Interfaces;
using FENVITEC.Utils.Exceptions;
using PRIRORA.IP.Kingdom.DataLink.Curves;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;
using PRIRORA.IP.Kingdom.DataLink.Meta;
using PRIRORA.IP.Kingdom.DataLink.Picks;
using PRIRORA.IP.Kingdom.DataLink.Wells;
using IpResources = FENVITEC.IP.Resources.IpResources;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
    public partial class KingdomImportForm : BaseVclConversionForm
    {
        #region Private Methods

        /// <summary>
        /// Touches controls only through Invoke and BeginInvoke, so it can run off the UI thread.
        /// Failures are gathered across all batches and reported once at the end.
        /// </summary>
        private void ImportThread()
        {
            //After successfully connecting, we can determine exactly how many curve chunks
            //we need to check in IP. This [mostly] makes the progress bar more accurate.
            var numCurveSetsToCheck = curvesToImport
                .Where(c => c.Include)
                .Sum(curve => curve.KingdomLogHeaders
                    .GroupBy(c => c.BoreholeId).Count());

            var numCurvesToImport = curvesToImport
                .Where(c => c.Include)
                .Sum(c => c.KingdomLogHeaders.Count);

            var numPicksToImport = formationTopsToImport
                .Where(t => t.Include)
                .Sum(t => t.NumWells);

            Invoke((Action)(() =>
            {
                // Each term matches one progress stage: wells created, overwritten wells that must
                // be loaded first, header imports, curve set groups, single curves and picks.
                importProgressBar.Maximum =
                    matchedWells.Count(w => w.CreateIpWell) +
                    matchedWells.Count(w => w.IpWell == null && w.Overwrite) +
                    matchedWells.Count(w => w.CreateIpWell || w.Overwrite) +
                    numCurveSetsToCheck +
                    numCurvesToImport +
                    numPicksToImport;

                importProgressBar.Minimum = 0;
                importProgressBar.Value = 0;
            }));

            // Batch size is 2000 minus the wells already loaded, but at least 1. Example: 1500
            // loaded gives 500 wells per batch; 2500 loaded gives 1.
            var maxWellsPerIteration = Math.Max(1, 2000 - ipDatabase.Wells.Count(w => w.IsLoaded));

            List<string> errorMessages = new List<string>();  //aggregate errors from each iteration
            List<string> formationTopErrorMessages = new List<string>();
            int successfulCurveImports = 0, successfulTopImports = 0;

            for (int index = 0; index < matchedWells.Count; index += maxWellsPerIteration)
            {
                int curveImportsSucceeded, formationTopImportsSucceeded;
                // unloadAfter is true for every batch except the last. Example: 1200 wells in
                // batches of 500 give true, true, false, so only the last batch's wells stay open.
                // A false return means cancellation, and importComplete was already set.
                if (!PerformImportForWells(matchedWells.Skip(index).Take(maxWellsPerIteration).ToList(), index + maxWellsPerIteration < matchedWells.Count, errorMessages, out curveImportsSucceeded, formationTopErrorMessages, out formationTopImportsSucceeded))
                {
                    //the import was cancelled
                    return;
                }

                successfulCurveImports += curveImportsSucceeded;
                successfulTopImports += formationTopImportsSucceeded;
            }

            var importResults = new StringBuilder();
            importResults.AppendLine("Wells\r\n");

            var wellsCreated = matchedWells.Where(w => w.CreateIpWell || w.Overwrite).ToList();
            // Only wells chosen for creation or overwrite are counted, split by their Result flag.
            importResults.AppendFormat("{0} wells imported/updated successfully, {1} imports failed\r\n\r\n", wellsCreated.Count(w => w.Result), wellsCreated.Count(w => !w.Result));
            // Lists failed wells and successful wells that carry warnings; other wells get no
            // line.
            var wellsWithMessages = matchedWells.Where(w => (w.CreateIpWell || w.Overwrite) && (!w.Result || w.WarningMessages.Any())).ToList();
            foreach (var well in wellsWithMessages)
            {
                importResults.AppendFormat("\tWell '{0}' -> '{1}': ", well.IpWellName, well.KingdomWellName);
                if (!well.Result)
                {
                    importResults.AppendLine(well.ErrorMessage);
                }
                else
                {
                    importResults.AppendLine("Succeeded with warnings:");
                    foreach (var msg in well.WarningMessages)
                        importResults.AppendFormat("\t\t{0}\r\n", msg);
                }
            }

            if (wellsWithMessages.Any())
                importResults.AppendLine();

            importResults.AppendLine("Curves\r\n");
            // The failure count is the number of error strings, one per failed curve, including
            // curves whose well failed to load.
            importResults.AppendFormat("{0} individual curves imported/updated successfully, {1} imports failed\r\n\r\n", successfulCurveImports, errorMessages.Count);
            importResults.Append(string.Join("\r\n", errorMessages));
            if (errorMessages.Any())
                importResults.Append("\r\n\r\n");

            importResults.AppendLine("Formation Tops\r\n");
            // The first number is the count of included tops; the second is the number of pick
            // sets used across batches.
            importResults.AppendFormat("{0} formation tops imported/updated successfully to {1} pick sets, {2} imports failed\r\n\r\n", formationTopsToImport.Count(t => t.Include), successfulTopImports, formationTopErrorMessages.Count);
            importResults.Append(string.Join("\r\n", formationTopErrorMessages));

            BeginInvoke(new Action(() => importErrorsTextBox.Text = importResults.ToString()));
            importComplete.Set();
        }

        /// <summary>
        /// Runs every import stage for one batch and appends failure texts to the shared lists. It
        /// returns false only on cancellation, after setting importComplete; the out counts cover
        /// this batch alone.
        /// </summary>
        private bool PerformImportForWells(IReadOnlyList<KingdomWellMatch> wellList, bool unloadAfter, List<string> allFailedCurves, out int numSuccessfulCurves, List<string> allFailedPicks, out int numSuccessfulPicks)
        {
            // Both out values must be set before any early return.
            numSuccessfulPicks = numSuccessfulCurves = 0;

            dataLink.CreateIpWellsForKingdomWells(ipDatabase, wellList.Where(w => w.CreateIpWell), well => UpdateProgress(well.KingdomWellName));

            if (cancelImport)
            {
                importComplete.Set();
                return false;
            }

            var failedLoadWells = new List<KingdomWellMatch>();

            // Overwritten wells that are not yet open must be loaded before their headers can be
            // written. A load failure marks the match as failed, and the well is left out of the
            // header import below.
            foreach (var well in wellList.Where(w => w.IpWell == null && w.Overwrite))
            {
                //load any overwritten wells
                try
                {
                    UpdateProgress(string.Format("{0}  (load well)", well.KingdomWellName));
                    TryToLoadIpWell(well);
                }
                catch (Exception e)
                {
                    well.Result = false;
                    well.ErrorMessage = string.Format("Unable to load well: {0}", e.Message);
                    failedLoadWells.Add(well);
                }

                if (cancelImport)
                {
                    importComplete.Set();
                    return false;
                }
            }

            dataLink.ImportWellHeaders(ipDatabase, wellList.Where(w => w.CreateIpWell || w.Overwrite).Except(failedLoadWells).ToList(), well => UpdateProgress(string.Format("{0}  (well header)", well.KingdomWellName)));

            if (cancelImport)
            {
                importComplete.Set();
                return false;
            }

            // Concurrent, because the parallel body below adds entries. Each key is a destination
            // curve set, and its value lists the Kingdom headers bound for it.
            var curveImportData = new ConcurrentDictionary<ICurveSet, List<KingdomCurveMatch>>();
            var logHeadersByBoreholeId = GetLogHeadersByBoreholeId();
            var wellsWithCurves = new List<KingdomWellMatch>();
            var failedLoadCurves = new List<KingdomCurveMatch>();

            foreach (var curve in curvesToImport.Where(c => c.Include))
            {
                // One parallel task per borehole for this curve item; shared lists are locked when
                // written.
                Parallel.ForEach(curve.KingdomLogHeaders.GroupBy(c => c.BoreholeId), curvesInBorehole =>
                {
                    if (cancelImport)
                        return;

                    // Only wells in the current batch match. Boreholes from other batches still
                    // report progress, which keeps the total consistent across batches, and then
                    // return.
                    var well = wellList.FirstOrDefault(w => w.KingdomBoreholeId == curvesInBorehole.Key);
                    UpdateProgress(string.Format("{0}  (curve set {1})", well?.KingdomWellName, curve.IpCurveSetName));

                    if (well == null)
                        return;

                    if (well.IpWell == null)
                    {
                        try
                        {
                            //user is not overwriting this well; just load it
                            if (!TryToLoadIpWell(well))
                                return;
                        }
                        catch (Exception e)
                        {
                            // A load failure turns every curve of that borehole into a failed
                            // match, so each one shows in the summary.
                            var failMessage = string.Format("Unable to load {2} well '{0}': {1}", well.IpWellName, e.Message, IpResources.ApplicationShortName);
                            foreach (var c in curvesInBorehole)
                            {
                                var match = new KingdomCurveMatch(c, null) { IpCurveName = curve.IpCurveName, Result = false, ErrorMessage = failMessage };
                                lock (failedLoadCurves)
                                    failedLoadCurves.Add(match);
                            }
                            return;
                        }
                    }

                    // Records wells that received curves so that the depth curve stage below
                    // leaves them out; Except removes any duplicates.
                    lock (wellsWithCurves)
                        wellsWithCurves.Add(well);

                    //find curve set
                    ICurveSet dest;
                    // The default curve set name, compared without case, selects the well's own
                    // default set instead of a named one.
                    if (curve.IpCurveSetName.Equals(CurveImportItem.DefaultCurveSetName, StringComparison.OrdinalIgnoreCase))
                    {
                        dest = well.IpWell.DefaultCurveSet;
                    }
                    else
                    {
                        // A named set is matched on ShortName without case; if none matches, a new
                        // set is created below.
                        dest = well.IpWell.CurveSets.FirstOrDefault(cs => curve.IpCurveSetName.Equals(cs.ShortName, StringComparison.OrdinalIgnoreCase));

                        if (dest == null)
                        {
                            //about to have to create a curve set - also need to make sure the depth curve exists before creating new curve sets
                            //(otherwise the depths will be created in the new curve set)
                            if (well.IpWell.DefaultCurveSet.DepthCurve == null)
                                dataLink.CreateDepthCurvesForIpWells(ipDatabase, new[] { well }, logHeadersByBoreholeId, null);

                            dest = well.IpWell.NewCurveSet(curve.IpCurveSetName);
                        }
                    }

                    List<KingdomCurveMatch> importData;
                    if (!curveImportData.TryGetValue(dest, out importData))
                    {
                        importData = new List<KingdomCurveMatch>();
                        curveImportData.TryAdd(dest, importData);
                    }

                    // Snapshot of the destination's curves. Each Kingdom header is paired with the
                    // curve whose display name equals the target IP name, or with null when there
                    // is none.
                    var existingCurves = dest.Curves.ToList();

                    foreach (var c in curvesInBorehole)
                    {
                        var match = new KingdomCurveMatch(c, existingCurves.FirstOrDefault(ec => ec.DisplayName.Equals(curve.IpCurveName, StringComparison.OrdinalIgnoreCase))) { IpCurveName = curve.IpCurveName };
                        importData.Add(match);
                    }
                });

                if (cancelImport)
                {
                    importComplete.Set();
                    return false;
                }
            }

            //also need to make sure all data is loaded before creating depth curves
            foreach (var importData in curveImportData)
            {
                // Skips the remaining curve sets on cancel; the check after the loop then ends the
                // batch.
                if (cancelImport)
                    continue;

                dataLink.ImportKingdomCurves(importData.Key, importData.Value, curve => UpdateProgress(string.Format("{0}  (curve {1})", importData.Key.Well.Identity.WellName, curve.KingdomLogHeader.Name)));
            }

            if (cancelImport)
            {
                importComplete.Set();
                return false;
            }

            // Newly created wells that got no curves in this batch still need a depth curve from
            // their log headers.
            dataLink.CreateDepthCurvesForIpWells(ipDatabase, wellList.Where(w => w.CreateIpWell).Except(wellsWithCurves), logHeadersByBoreholeId, well => UpdateProgress(string.Format("{0}  (depth curve)", well.KingdomWellName)));


            //Import formation tops

            var selectedFormationTops = formationTopsToImport.Where(t => t.Include).ToList();
            // TryToLoadIpWell is passed in so wells can be loaded while pick sets are found or
            // created. Matches without a pick set are left out of the import but can still add
            // error text below.
            var matchedPickSets = dataLink.FindOrCreateIpPickSets(wellList, selectedFormationTops, destinationPickSet, TryToLoadIpWell).ToList();
            var selectedPickSets = matchedPickSets.Where(ps => ps.PickSet != null).ToList();
            dataLink.ImportFormationTops(ipDatabase, selectedFormationTops, selectedPickSets, currentFormationTopAliasMode, currentStratColumn, (pickSet, numPicks) => UpdateProgress(string.Format("{0}  (formation tops)", pickSet.IpWell.Identity.WellName), numPicks));

            numSuccessfulCurves = curveImportData.Sum(c => c.Value.Count(cm => cm.Result));
            numSuccessfulPicks = selectedPickSets.Count;

            allFailedPicks.AddRange(matchedPickSets.Where(pm => !pm.Result).Select(pm => pm.ErrorMessage));

            // Import failures include the well name from the curve set; load failures use the load
            // message, which already names the well.
            allFailedCurves.AddRange(curveImportData
                .SelectMany(c => c.Value.Select(cv => cv.Result ? null : string.Format("\tWell '{0}', curve '{1}' -> '{2}': {3}", c.Key.Well.Identity.WellName, cv.KingdomLogHeader.Name, cv.IpCurveName, cv.ErrorMessage)))
                .Where(s => s != null)
                .Concat(failedLoadCurves.Select(c => string.Format("\tCurve '{0}' -> '{1}': {2}", c.KingdomLogHeader.Name, c.IpCurveName, c.ErrorMessage))));

            //close the wells we opened
            if (unloadAfter)
            {
                // One didSave flag is passed by reference through every SaveDataToDB call. Wells
                // are saved before being closed so their data is written first.
                var didSave = false;
                foreach (var well in wellList.Where(w => w.IpWell != null))
                {
                    if (cancelImport)
                    {
                        importComplete.Set();
                        return false;
                    }

                    well.IpWell.SaveDataToDB(ref didSave);
                    well.IpWell.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Groups every header of every curve item by borehole, included or not, for depth curve
        /// creation. Example: headers on boreholes 5, 7 and 5 give two keys, with key 5 holding two
        /// headers.
        /// </summary>
        private IDictionary<int, IList<LogHeader>> GetLogHeadersByBoreholeId()
        {
            var results = new Dictionary<int, IList<LogHeader>>();
            foreach (var curve in curvesToImport)
            {
                foreach (var kingdomCurve in curve.KingdomLogHeaders)
                {
                    if (!results.ContainsKey(kingdomCurve.BoreholeId))
                    {
                        results[kingdomCurve.BoreholeId] = new List<LogHeader>();
                    }
                    results[kingdomCurve.BoreholeId].Add(kingdomCurve);
                }
            }

            return results;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// During an import this only raises the flag, which the worker reads at its next stage
        /// check; otherwise it closes the form.
        /// </summary>
        private void cancelBtn_Click(object sender, EventArgs e)
        {
            if (importInProgress)
            {
                cancelImport = true;
            } else
            {
                Close();
            }
        }

        /// <summary>
        /// Rejects empty or whitespace names with a message; any other text is accepted.
        /// </summary>
        private void ValidateCurveSetName(object sender, InputBoxValidatingArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.Text))
            {
                e.Message = "Specify a valid curve set name, or \"Default\" to use the default curve set.";
                e.Cancel = true;
            } else
            {
                e.Cancel = false;
            }
        }

        private void selectDestinationSetBtn_Click(object sender, EventArgs e)
        {
            // Offers the default curve set name as the starting text. On OK, the converted name is
            // applied only to the rows that pass the current curve filter.
            var result = InputBox.Show("Please enter the new curve set name:", "Select Destination Set", CurveImportItem.DefaultCurveSetName, ValidateCurveSetName, this);
            if (!result.OK)
                return;

            //convert to an IP curve set name
            var ipCurveSet = KingdomCurveNameConverter.GetIpName(result.Text);
            foreach (var curve in filteredCurvesToImport)
            {
                curve.IpCurveSetName = ipCurveSet;
            }
            curveDataGridView.Refresh();
        }

        /// <summary>
        /// Changes only the filtered rows, but these are the same objects held in the full list, so
        /// the selected count reflects the change.
        /// </summary>
        private void SelectFormationTops(bool selected)
        {
            foreach (var item in filteredFormationTopsToImport)
                item.Include = selected;

            formationTopsDataGridView.Refresh();
            UpdateFormationTopsSelectedLabel();
        }

        private void UpdateFormationTopsSelectedLabel()
        {
            // Counts across all formation tops, not only the filtered ones.
            var numSelected = formationTopsToImport.Count(w => w.Include);
            numTopsSelectedLabel.Text = string.Format("{0}/{1} tops selected", numSelected, formationTopsToImport.Count);

            formationTopsSelectedSummaryLabel.Text = string.Format("{0} formation tops selected", numSelected);
        }

        /// <summary>
        /// An empty or blank filter restores the full list as the grid source. Otherwise a new list
        /// holds the tops whose name contains the text, ignoring case; for example, "sand" matches
        /// "Upper Sandstone".
        /// </summary>
        private void ApplyFormationTopsFilter()
        {
            var filterText = filterFormationTopsTextBox.Text;
            if (string.IsNullOrWhiteSpace(filterText))
            {
                formationTopsDataGridView.DataSource = formationTopsToImport;
                filteredFormationTopsToImport = formationTopsToImport;

                formationTopsDataGridView.Refresh();
                return;
            }

            filteredFormationTopsToImport = new SortableBindingList<FormationTopHeader>();

            foreach (var fm in formationTopsToImport.Where(c => c.Name.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0))
            {
                filteredFormationTopsToImport.Add(fm);
            }

            formationTopsDataGridView.DataSource = filteredFormationTopsToImport;
            formationTopsDataGridView.Refresh();
        }

        private void AliasModeRadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            // Both the alias mode and the strat column change rebuild the formation tops page with
            // the same argument.
            PrepareFormationTopsPage(false);
        }

        private void stratColumnComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrepareFormationTopsPage(false);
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

        /// <summary>
        /// Only edits to the include column change the selected count, so other columns are
        /// ignored.
        /// </summary>
        private void formationTopsDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != importFormationTopColumn.Index)
                return;

            UpdateFormationTopsSelectedLabel();
        }

        #endregion

        #region Overrides

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Wraps the close arguments so the base form receives CloseAction.Free.
            var closeArgs = new CloseActionEventArgs(e) { CloseAction = CloseAction.Free };

            base.OnFormClosing(closeArgs);
        }

        #endregion

        #region Disposal Stuffs
        private void helpBtn_Click(object sender, EventArgs e)
        {
            var helpDisplayer = ServiceContainer.Instance.GetService<IShowHelp>();
            // The help service may not be registered, in which case nothing is shown.
            helpDisplayer?.Display(IPHelpTopics.ImportingKingdomData);
        }

        private void authorListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click in the list acts the same as pressing Next.
            nextBtn_Click(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed parts, including the data link, are disposed only on an explicit Dispose,
            // not from a finalizer.
            if( disposing )
            {
                components?.Dispose();
                dataLink?.Dispose();
            }

            base.Dispose( disposing );
        }
        #endregion
    }
}

/*
 * Drives the import wizard's selection pages: it connects to a source database through dataLink,
 * fills the author list, and binds well groups, wells, well matches and curves to grids with text
 * and matched or unmatched filters. Each grid keeps a full list and a filtered list. The filtered
 * list either is the full list or holds the same objects, so checkbox edits change the shared
 * items. ConnectToDatabase must run first because it clears every cached and derived list. Picking
 * groups rebuilds the well list, which then has to be filtered again. PerformImport runs the
 * import on a worker thread while the UI thread pumps messages and watches for cancellation.
 */
using System.Windows.Forms;
using DALDELIO.Common.Utils.Net20;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.WellLoader;
using FENVITEC.IP.UI.WinForms;
using PRIRORA.IP.Kingdom.DataLink.Wells;
using PRIRORA.IP.Kingdom.DataLink.Wells.Queries;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace PRIRORA.IP.Kingdom.DataLink.UI
{
	public partial class KingdomImportForm : BaseVclConversionForm
	{
		/// <summary>
		/// Returns false without connecting when the licence check fails or the path is blank, and
		/// returns false after a failed Connect. All state built from the previous connection is
		/// dropped first, because cached wells are keyed by borehole id and those ids would
		/// otherwise be matched against a different database.
		/// </summary>
		private bool ConnectToDatabase()
		{
			if (!EnsureLicence())
			{
				return false;
			}

			if (string.IsNullOrWhiteSpace(databasePathTextBox.Text))
			{
				MessageBox.Show(this, "You must select a database.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// The chosen author is kept only when the path is the same as the current
				// connection's, ignoring case.
				if (!databasePathTextBox.Text.Equals(dataLink.DatabasePath, StringComparison.OrdinalIgnoreCase))
				{
					currentAuthor = string.Empty;
				}

				dataLink.Disconnect();
				cachedLoadableWells.Clear();
				sortedWells = null;
				filteredWells = null;
				filteredMatchedWells = null;
				curvesToImport.Clear();
				filteredCurvesToImport = null;
				formationTopsToImport.Clear();
				filteredFormationTopsToImport = null;

				dataLink.Connect(databasePathTextBox.Text, databaseUsernameTextBox.Text, databasePasswordTextBox.Text);

				// The typed or selected author text is saved before the items are cleared, so it
				// is restored when that author also exists in the new list.
				var authorListBoxText = authorListBox.Text;
				authorListBox.Items.Clear();
				authorListBox.Items.AddRange(
					dataLink.GetAuthors()
						.Where(author => !author.Equals("Public", StringComparison.OrdinalIgnoreCase))
						.Cast<object>().ToArray());
				authorListBox.Text = authorListBoxText;
				authorListBox.Enabled = true;

				databaseStatusLabel.Text = "Status: Connected";
				// Next stays disabled unless the restored text matched an item in the list.
				nextBtn.Enabled = authorListBox.SelectedIndex >= 0;
				databasePathLabel.Text = databasePathTextBox.Text;
				return true;
			}
			catch (Exception e)
			{
				databaseStatusLabel.Text = "Status: Not connected";
				nextBtn.Enabled = false;
				authorListBox.Enabled = false;
				MessageBox.Show(this, string.Format("Unable to open the selected database:\n\n{0}", e.Message), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			finally
			{
				// Restores the cursor after both the success and the failure path.
				Cursor.Current = Cursors.Default;
			}
		}

		private void connectToDatabaseBtn_Click(object sender, EventArgs e)
		{
			ConnectToDatabase();
		}

		private void authorListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// databaseSelected is read later by EnableNavigationButtons to decide whether the
			// wells step can be opened.
			databaseSelected = dataLink.IsConnected && authorListBox.SelectedIndex >= 0;
			nextBtn.Enabled = databaseSelected;
		}

		private void groupDeselectAllBtn_Click(object sender, EventArgs e)
		{
			SelectWellSubsets(false);
		}

		private void groupSelectAllBtn_Click(object sender, EventArgs e)
		{
			SelectWellSubsets(true);
		}

		private void wellsDeselectAllBtn_Click(object sender, EventArgs e)
		{
			SelectWells(false);
		}

		private void wellsSelectAllBtn_Click(object sender, EventArgs e)
		{
			SelectWells(true);
		}

		/// <summary>
		/// A blank filter binds the full list itself. Otherwise a new list holds the groups whose
		/// Name contains the text, ignoring case under the current culture; for example, "nor"
		/// matches both "North A" and "Minor".
		/// </summary>
		private void ApplyWellSubsetFilter()
		{
			var filterText = wellSubsetFilterTextBox.Text;
			if (string.IsNullOrWhiteSpace(filterText))
			{
				groupDataGridView.DataSource = wellSubsetsList;
				filteredWellSubsetList = wellSubsetsList;
				return;
			}
			filteredWellSubsetList = new SortableBindingList<ILoadableWellGroup>();
			foreach (var wellSubset in wellSubsetsList.Where(w => w.Name.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0))
			{
				filteredWellSubsetList.Add(wellSubset);
			}

			groupDataGridView.DataSource = filteredWellSubsetList;
		}

		private void wellSubsetFilterTextBox_TextChanged(object sender, EventArgs e)
		{
			ApplyWellSubsetFilter();
		}

		private void ApplyWellFilter()
		{
			var filterText = wellFilterTextBox.Text;
			// sortedWells is null until groups have been chosen and again after a reconnect; in
			// that case the grid is bound to null. Otherwise a well is kept when the text appears
			// in its Name or its Uwi.
			if ((sortedWells == null) || string.IsNullOrWhiteSpace(filterText))
			{
				wellsDataGridView.DataSource = sortedWells;
				filteredWells = sortedWells;
				return;
			}
			filteredWells = new SortableBindingList<ILoadableWell>();
			foreach (var wellSubset in sortedWells.Where(w => (w.Name.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0) || (w.Uwi.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0)))
			{
				filteredWells.Add(wellSubset);
			}
			wellsDataGridView.DataSource = filteredWells;
		}

		private void wellFilterTextBox_TextChanged(object sender, EventArgs e)
		{
			ApplyWellFilter();
		}

		private void groupDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Only edits to the selection checkbox rebuild the well list.
			if (e.ColumnIndex != groupSelectedColumn.Index)
			{
				return;
			}

			UpdateWellListDataSource();
		}

		/// <summary>
		/// Commits an edit as soon as the cell becomes dirty, so checkbox clicks raise
		/// CellValueChanged at once instead of when the cell loses focus. The one exception is
		/// choosing "..." in the destination-well column: the edit is ended without committing and
		/// a chooser opens, so "..." itself is never stored.
		/// </summary>
		private void DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			var view = (DataGridView)sender;
			if (!view.IsCurrentCellDirty)
			{
				return;
			}

			var doCommit = true;
			var colIndex = view.CurrentCell.ColumnIndex;
			var rowIndex = view.CurrentCell.RowIndex;

			if ((view.Columns[colIndex] == wellMatchDestWellColumn) && ((string)view.CurrentCell.EditedFormattedValue == "..."))
			{
				var wellMatch = ((SortableBindingList<KingdomWellMatch>)view.DataSource)[rowIndex];
				var orgIpWellName = wellMatch.IpWellName;
				view.EndEdit();

				doCommit = false;

				var dlg = PopupWellChooser(wellMatch);
				// A cancelled chooser (null) puts back the name the row had before the edit. A
				// chosen name equal to the row's KingdomWellName is not applied.
				var newIpWellName = dlg != null ? KingdomWellMatch.FormatIpWellName(dlg) : orgIpWellName;

				if (dlg == null || newIpWellName != wellMatch.KingdomWellName)
				{
					wellMatch.IpWellName = newIpWellName;
				}
				// The value was changed outside the grid's own edit, so the row is repainted here.
				view.InvalidateRow(view.CurrentCell.RowIndex);
			}

			if (doCommit)
			{
				view.CommitEdit(DataGridViewDataErrorContexts.Commit);
				view.EndEdit();
			}
		}

		/// <summary>
		/// Gathers the borehole ids of every selected group that is a KingdomLoadableWellGroup.
		/// Using a HashSet means a well shared by two groups is listed once. Wrappers are reused
		/// from cachedLoadableWells, so a well's Selected state survives when the group selection
		/// changes.
		/// </summary>
		private void UpdateWellListDataSource()
		{
			var selectedWellGroups = wellSubsetsList.Where(wellGroup => wellGroup.Selected).OfType<KingdomLoadableWellGroup>().ToList();

			// The count adds up NumWells per group, so a well that belongs to two groups is
			// counted twice.
			var showWellWarning = GetCountOfWellsInSelectedWellGroups(selectedWellGroups) >= wellCountWarningThreshold;
			if (showWellWarning)
			{
				Waitmes.Units.Waitmes.DispWaitMessage("Retrieving well headers...", 0, false, true);
			}

			try
			{
				var selectedIDs = new HashSet<int>(selectedWellGroups.SelectMany(g => g.BoreholeIds));

				sortedWells = new SortableBindingList<ILoadableWell>();

				foreach (var borehole in dataLink.GetWellHeaders(selectedIDs, WellQueryExpansionLevel.ForGetSummaryInfo))
				{
					KingdomWell well;
					if (!cachedLoadableWells.TryGetValue(borehole.Id, out well))
					{
						well = new KingdomWell(borehole);
						cachedLoadableWells.Add(borehole.Id, well);
					}
					sortedWells.Add(well);
				}

				// The current sort is read before rebinding so it can be applied again to the new
				// list. When there is no sort, the list is sorted by well name, ascending.
				var previousSortOrder = wellsDataGridView.SortOrder;
				var previousSortColumn = wellsDataGridView.SortedColumn != null ? wellsDataGridView.SortedColumn.Name : null;
				wellsDataGridView.DataSource = sortedWells;

				UpdateWellSelectedLabel();

				if (previousSortColumn == null)
				{
					previousSortOrder = SortOrder.Ascending;
					previousSortColumn = wellNameColumn.Name;
				}

				var col = wellsDataGridView.Columns[previousSortColumn];
				if (col != null)
				{
					wellsDataGridView.Sort(col, previousSortOrder == SortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
				}

				// Applies the current filter text to the new list, which binds the grid a second
				// time.
				ApplyWellFilter();

			}
			finally
			{
				// Runs even when no wait message was shown.
				Waitmes.Units.Waitmes.KillWaitMessage(true);
			}
		}

		private static int GetCountOfWellsInSelectedWellGroups(IEnumerable<ILoadableWellGroup> groups)
		{
			// An empty group sequence gives 0.
			return groups.Select(g => g.NumWells).Sum();
		}

		/// <summary>
		/// Returns true when loading may go ahead. After the user answers Yes once,
		/// wellWarningShown stops any further prompts. For example, with a threshold of 500 and 620
		/// wells the user is asked; answering No returns false and leaves the flag unset, so the
		/// user is asked again next time.
		/// </summary>
		private bool DisplayWellCountWarning(IEnumerable<ILoadableWellGroup> groups)
		{
			if (wellWarningShown)
			{
				return true;
			}
			var wellCount = GetCountOfWellsInSelectedWellGroups(groups);
			if (wellCount < wellCountWarningThreshold)
			{
				return true;
			}
			if (MessageBox.Show(this, string.Format("The selected well subsets contain {0} wells, and could take a while to load. Do you want to continue?", wellCount), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return false;
			}
			wellWarningShown = true;
			return true;
		}

		private void UpdateWellSelectedLabel()
		{
			// Counts over the whole of sortedWells, not just the filtered rows, so sortedWells
			// must be non-null here.
			var numSelected = sortedWells.Count(w => w.Selected);
			wellsSelectedLabel.Text = string.Format("Total wells selected: {0}/{1}", numSelected, sortedWells.Count);
			wellsSelectedSummaryLabel.Text = string.Format("{0} wells selected", numSelected);
		}

		private void wellsDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != groupSelectedColumn.Index)
			{
				return;
			}

			UpdateWellSelectedLabel();
		}

		private void matchWellsFilterTextBox_TextChanged(object sender, EventArgs e)
		{
			ApplyMatchWellsFilter();
		}

		private void showUnmatchedWellsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ApplyMatchWellsFilter();
		}

		private void showMatchedWellsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			ApplyMatchWellsFilter();
		}

		/// <summary>
		/// Same pattern as the curve filter. Rows with CreateIpWell true count as unmatched. With
		/// both boxes unchecked the grid is bound to an empty list. With only "matched" checked,
		/// only rows with CreateIpWell false are kept.
		/// </summary>
		private void ApplyMatchWellsFilter()
		{
			var filterText = matchWellsFilterTextBox.Text;
			if (string.IsNullOrWhiteSpace(filterText) && showUnmatchedWellsCheckBox.Checked && showMatchedWellsCheckBox.Checked)
			{
				wellMatchDataGridView.DataSource = matchedWells;
				filteredMatchedWells = matchedWells;
				return;
			}
			filteredMatchedWells = new SortableBindingList<KingdomWellMatch>();
			if (!showUnmatchedWellsCheckBox.Checked && !showMatchedWellsCheckBox.Checked)
			{
				wellMatchDataGridView.DataSource = filteredMatchedWells;
				return;
			}

			IEnumerable<KingdomWellMatch> wellsToAdd = matchedWells;

			if (!showUnmatchedWellsCheckBox.Checked || !showMatchedWellsCheckBox.Checked)
			{
				wellsToAdd = wellsToAdd.Where(w => w.CreateIpWell == showUnmatchedWellsCheckBox.Checked);
			}

			if (!string.IsNullOrWhiteSpace(filterText))
			{
				wellsToAdd = wellsToAdd.Where(w => w.KingdomWellName.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
			}

			foreach (var wellSubset in wellsToAdd)
			{
				filteredMatchedWells.Add(wellSubset);
			}
			wellMatchDataGridView.DataSource = filteredMatchedWells;
		}

		private void overwriteHeaderDataCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Only rows visible under the current filter get the new Overwrite value; hidden rows
			// keep theirs. filteredMatchedWells must already be set.
			foreach (var wellMatch in filteredMatchedWells)
			{
				wellMatch.Overwrite = overwriteHeaderDataCheckBox.Checked;
			}
			wellMatchDataGridView.Refresh();
		}

		private void curveDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != importCurveColumn.Index)
			{
				return;
			}

			UpdateCurveSelectedLabel();
		}

		private void UpdateCurveSelectedLabel()
		{
			// Counts over every curve, including curves hidden by the filter.
			var numSelected = curvesToImport.Count(c => c.Include);
			numCurvesSelectedLabel.Text = string.Format("Total curves selected: {0}/{1}", numSelected, curvesToImport.Count);
			curvesSelectedSummaryLabel.Text = string.Format("{0} curves selected", numSelected);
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
		/// Changes only the filtered curves, but the label that follows still counts all curves.
		/// </summary>
		private void SelectCurves(bool selected)
		{
			foreach (var curve in filteredCurvesToImport)
			{
				curve.Include = selected;
			}
			curveDataGridView.Refresh();
			UpdateCurveSelectedLabel();
		}

		/// <summary>
		/// A curve counts as matched when its Include flag is set. Because toggling Include does
		/// not re-run this method, a curve moves between the matched and unmatched views only when
		/// the filter is applied again.
		/// </summary>
		private void ApplyCurveFilter()
		{
			var filterText = filterCurvesTextBox.Text;
			if (string.IsNullOrWhiteSpace(filterText) && showUnmatchedCurvesCheckBox.Checked && showMatchedCurvesCheckBox.Checked)
			{
				curveDataGridView.DataSource = curvesToImport;
				filteredCurvesToImport = curvesToImport;
				return;
			}
			filteredCurvesToImport = new SortableBindingList<CurveImportItem>();
			if (!showUnmatchedCurvesCheckBox.Checked && !showMatchedCurvesCheckBox.Checked)
			{
				curveDataGridView.DataSource = filteredCurvesToImport;
				return;
			}

			IEnumerable<CurveImportItem> curvesToAdd = curvesToImport;

			if (!showUnmatchedCurvesCheckBox.Checked || !showMatchedCurvesCheckBox.Checked)
			{
				curvesToAdd = curvesToAdd.Where(c => c.Include == showMatchedCurvesCheckBox.Checked);
			}

			if (!string.IsNullOrWhiteSpace(filterText))
			{
				curvesToAdd = curvesToAdd.Where(c => c.KingdomLogName.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
			}

			foreach (var curve in curvesToAdd)
			{
				filteredCurvesToImport.Add(curve);
			}

			curveDataGridView.DataSource = filteredCurvesToImport;
		}

		/// <summary>
		/// Each step's button also requires the flag set by the step before it. Back needs a page
		/// whose tag is past the first page.
		/// </summary>
		private void EnableNavigationButtons(bool enable)
		{
			selectDatabaseBtn.Enabled = enable;
			selectWellsBtn.Enabled = enable && databaseSelected;
			matchWellsBtn.Enabled = enable && wellsSelected;
			selectLogDataBtn.Enabled = enable && wellsMatched;
			selectFormationTopsBtn.Enabled = enable && logDataSelected;
			summaryBtn.Enabled = enable && topsSelected;
			backBtn.Enabled = enable && ((PageIndex)multiPaneControl1.SelectedPage.Tag > 0);
		}

		/// <summary>
		/// importComplete is reset before the worker starts so a signal left from an earlier import
		/// cannot end the wait early. The UI thread waits 100 ms at a time and calls DoEvents in
		/// between, so the window keeps painting and the wait dialog's Cancel can set cancelImport,
		/// which the worker sees through UpdateProgress.
		/// </summary>
		private void PerformImport()
		{
			importProgressBar.Value = 0;
			importLabel1.Text = "Importing data...";
			progressProgressPanel.Visible = true;
			progressMainPanel.Visible = false;
			EnableNavigationButtons(false);

			Waitmes.Units.Waitmes.DispWaitMessage("Importing data...", 0, true, true);
			try
			{
				importComplete.Reset();
				importInProgress = true;
				cancelImport = false;
				var thread = new Thread(ImportThread);
				thread.Start();
				while (!importComplete.Wait(100))
				{
					Application.DoEvents();
					if (Waitmes.Units.Waitmes.FWaitMessage.Cancel)
					{
						cancelImport = true;
					}
				}
				importInProgress = false;
				progressProgressPanel.Visible = false;
				// Navigation comes back only after a cancel; after a successful import it stays
				// disabled so the same data is not imported again.
				EnableNavigationButtons(cancelImport);
			}
			finally
			{
				Waitmes.Units.Waitmes.KillWaitMessage(true);
			}

			if (cancelImport)
			{
				importLabel1.Text = "The import has been cancelled. Please press Back and try again, or press Cancel to close the importer.";
				// Refreshes the list of destination wells, since a cancelled import may already
				// have created some.
				UpdateAvailableIpWells();
			}
			else
			{
				cancelBtn.Text = "Close";
				importLabel1.Text = "The import has completed successfully. The import report can be found below.";
				progressMainPanel.Visible = true;
				backBtn.Enabled = false;
			}

			// Published after both cancelled and completed imports.
			var ea = ServiceContainer.Instance.GetService<IEventAggregator>();
			ea.GetEvent<FENVITEC.IP.Events.Misc.DBRefreshEvent>().Publish(new WellEventArgs(null));
		}

		/// <summary>
		/// Called from the worker thread. It returns false once a cancel has been requested so the
		/// worker can stop. UI changes are posted with BeginInvoke, and the bar value is clamped to
		/// its maximum; for example, 98 plus 5 with a maximum of 100 gives 100, shown as 100%.
		/// </summary>
		private bool UpdateProgress(string caption, int incrementBy = 1)
		{
			if (cancelImport)
			{
				return false;
			}
			BeginInvoke(new Action(() =>
			{
				currentItemLabel.Text = caption;
				importProgressBar.Value = Math.Min(importProgressBar.Maximum, importProgressBar.Value + incrementBy);

				// The flag prevents a second DispWaitMessage call from starting while one is still
				// running.
				if (!alreadyUpdatingProgress && importInProgress)
				{
					alreadyUpdatingProgress = true;
					Waitmes.Units.Waitmes.DispWaitMessage("Importing data...", (int)((double)importProgressBar.Value / importProgressBar.Maximum * 100.0), true, true);
					alreadyUpdatingProgress = false;
				}
			}));
			return true;
		}

		/// <summary>
		/// Returns false when the name is not among the known destination wells. Otherwise it uses
		/// the already-loaded well with that number if there is one, and loads it only when there
		/// is not.
		/// </summary>
		private bool TryToLoadIpWell(KingdomWellMatch well)
		{
			int wellNumber;
			if (!availableIpWells.TryGetValue(well.IpWellName, out wellNumber))
			{
				return false;
			}
			// First check if the well is already loaded
			well.IpWell = ipDatabase.Wells.FirstOrDefault(w => w.DisplayWellNumber == wellNumber);
			if (well.IpWell == null)
			{
				// If not, load it
				well.IpWell = ipDatabase.LoadWell(wellNumber);
			}
			return true;
		}
	}
}

/*
 * Shows the project's drawdowns in a grid whose columns are rebuilt from the project's preferences
 * and visible output curves. Only the Print column is bound to a property; every other cell gets
 * its text from GetText during CellFormatting, keyed by the column's Name. Rebind clears and
 * rebuilds columns and rows when the project is set, when a filter or well filter changes, and
 * when a SettingUpdatedEvent named COLUMNS arrives. Parameter updates and other settings only
 * repaint. The subscriptions made in the constructor are removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.UI;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Setup
{
    /// <summary>
    /// The project's data: a row for each drawdown that passes the project's filters, with the
    /// columns the project tree chooses (well, drawdown, depths, statuses, output curves and
    /// model values) and the Print tick that selects the drawdowns whose charts go to the PDF.
    /// Double-clicking a row opens its test in the analysis window; the window's previous and
    /// next buttons move along these rows.
    /// </summary>
    public class SpreadsheetView : UserControl
    {
        /// <summary>
        /// Maps the misc column keys stored in the preferences to header text. Rebind skips keys
        /// that are not in this map, and GetText needs a matching case or the cells stay empty.
        /// </summary>
        private static readonly Dictionary<string, string> MiscHeaders = new Dictionary<string, string>
        {
            { "WellColumn", "Well" }, { "DrawdownColumn", "Drawdown" }, { "DepthColumn", "Depth" }, { "TVDSSColumn", "TVDSS" },
            { "TestStatusColumn", "Test Status" }, { "AnalysisStatusColumn", "Analysis Status" }, { "CommentColumn", "Comment" }
        };

        private readonly DataGridView dataGridView;
        /// <summary>
        /// Holds the BindingList that Rebind creates; the grid is bound to this source, not to the
        /// list itself.
        /// </summary>
        private readonly BindingSource source = new BindingSource();
        /// <summary>
        /// Null means the grid has no columns and no rows.
        /// </summary>
        private FormationTestingProject _project;

        public SpreadsheetView()
        {
            dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersVisible = false
            };
            dataGridView.CellFormatting += dataGridView_CellFormatting;
            dataGridView.CellDoubleClick += dataGridView_CellDoubleClick;
            // Commits a check-box edit as soon as it is made, so ToPrint changes on the click
            // rather than when the cell loses focus.
            dataGridView.CurrentCellDirtyStateChanged += (sender, e) =>
            {
                if (dataGridView.IsCurrentCellDirty)
                    dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            Controls.Add(dataGridView);
            // Subscribes at construction; UnsubscribeFromEvents must remove exactly these
            // handlers.
            SubscribeToEvents();
        }

        public DataGridView DataGridView
        {
            get { return dataGridView; }
        }

        public FormationTestingProject FormationTestingProject
        {
            get { return _project; }
            set
            {
                // Any assignment rebuilds the grid, even if the same project is assigned again;
                // null leaves the grid empty.
                _project = value;
                Rebind();
            }
        }

        /// <summary>Builds the columns and rows again from the project.</summary>
        public void Rebind()
        {
            // Detaches the data before the columns are cleared, so every rebuild starts from an
            // empty grid.
            dataGridView.DataSource = null;
            dataGridView.Columns.Clear();
            if (_project == null)
                return;

            // This is the only data-bound column: the check box reads and writes Drawdown.ToPrint,
            // and CellFormatting leaves it alone.
            dataGridView.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Print", HeaderText = "Print", DataPropertyName = "ToPrint", Width = 40 });
            // Misc columns follow the order of CheckedMiscValues. The column Name holds the key
            // that GetText switches on.
            foreach (string misc in _project.Preferences.CheckedMiscValues.Where(MiscHeaders.ContainsKey))
                dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = misc, HeaderText = MiscHeaders[misc], ReadOnly = true });
            // Curve columns are named by ParameterName, which GetText looks up in
            // drawdown.Parameters.
            foreach (OutputCurve curve in _project.OutputCurves.Where(c => c.Visible))
                dataGridView.Columns.Add(new AxisDataGridViewColumn(curve.BaseCurveName) { Name = curve.ParameterName, HeaderText = curve.Label, ReadOnly = true });
            // The "Model:" prefix lets GetText tell model values from parameter names. For
            // example, a model value X becomes column "Model:X".
            foreach (string model in _project.Preferences.CheckedModelValues)
                dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Model:" + model, HeaderText = model, ReadOnly = true });

            // ToList copies AllDrawdowns, so drawdowns added to the project later appear only
            // after the next Rebind.
            source.DataSource = new BindingList<Drawdown>(_project.AllDrawdowns.ToList());
            dataGridView.DataSource = source;
        }

        /// <summary>The text of a column of a drawdown's row.</summary>
        internal string GetText(Drawdown drawdown, string column)
        {
            FormationTest test = drawdown.Test;
            // Names are tried in this order: the fixed misc keys, the Model: prefix, the
            // drawdown's parameters, then the hydrostatic pressures and comment. Any other name
            // gives an empty string.
            switch (column)
            {
                case "WellColumn":
                    return test.Well == null ? "" : test.Well.Identity.WellName;
                case "DrawdownColumn":
                    // Index is zero-based, so the first drawdown (index 0) shows as 1.
                    return (drawdown.Index + 1).ToString(CultureInfo.CurrentCulture);
                case "DepthColumn":
                    // Two decimals in the user's culture; for example, 2534.567 shows as 2534.57
                    // under en-US.
                    return test.MeasuredDepth.Value.ToString("F2", CultureInfo.CurrentCulture);
                case "TVDSSColumn":
                    return test.TVDSSCurve == null ? "" : test.TVDDepth.Value.ToString("F2", CultureInfo.CurrentCulture);
                case "TestStatusColumn":
                    return test.TestStatus;
                case "AnalysisStatusColumn":
                    return test.AnalysisStatus;
                case "CommentColumn":
                    return test.Comment;
            }
            if (column.StartsWith("Model:"))
            {
                string name = column.Substring("Model:".Length);
                // Empty when the drawdown has no model or its model lacks this value.
                return drawdown.Model != null && drawdown.Model.Values.Contains(name)
                    ? drawdown.Model.Values[name].Value.ToString(CultureInfo.CurrentCulture) : "";
            }
            if (drawdown.Parameters.ContainsKey(column))
                return drawdown.Parameters[column].ToDisplayString();
            if (column == "HydrostaticBefore")
                return test.HydrostaticBefore.ToDisplayString();
            if (column == "HydrostaticAfter")
                return test.HydrostaticAfter.ToDisplayString();
            if (column == "Comments")
                return test.Comment;
            return "";
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells have index -1. Print keeps its bound check-box value.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || dataGridView.Columns[e.ColumnIndex].Name == "Print")
                return;
            var drawdown = dataGridView.Rows[e.RowIndex].DataBoundItem as Drawdown;
            if (drawdown == null)
                return;
            e.Value = GetText(drawdown, dataGridView.Columns[e.ColumnIndex].Name);
            // FormattingApplied stops the grid from formatting e.Value any further.
            e.FormattingApplied = true;
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            var drawdown = dataGridView.Rows[e.RowIndex].DataBoundItem as Drawdown;
            // Only drawdowns of time tests open the analysis window; double-clicks on other rows
            // do nothing.
            if (drawdown != null && drawdown.Test is TimeFormationTest)
                AnalysisForm.Open(drawdown);
        }

        /// <summary>Moves to the row of the next test up or down and shows it in the analysis window.</summary>
        private void TestSelection_Changing(TestSelectionChangingEventArgs args)
        {
            if (dataGridView.Rows.Count == 0)
                return;
            // With no current row, the search starts from row 0.
            int row = dataGridView.CurrentRow == null ? 0 : dataGridView.CurrentRow.Index;
            var current = dataGridView.Rows[row].DataBoundItem as Drawdown;
            int step = args.Direction == Direction.Up ? -1 : 1;
            // Walks away from the current row and stops at the first drawdown of a different time
            // test, skipping further drawdowns of the same test. For example, with rows 3 and 4 of
            // test A and row 5 of test B, Down from row 3 lands on row 5. Past either end, nothing
            // changes.
            for (int i = row + step; i >= 0 && i < dataGridView.Rows.Count; i += step)
            {
                var drawdown = dataGridView.Rows[i].DataBoundItem as Drawdown;
                if (drawdown != null && (current == null || drawdown.Test != current.Test) && drawdown.Test is TimeFormationTest)
                {
                    // Moving the current cell moves CurrentRow, so the next call continues from
                    // this row.
                    dataGridView.CurrentCell = dataGridView.Rows[i].Cells[0];
                    AnalysisForm.Open(drawdown);
                    return;
                }
            }
        }

        private void Values_Changed(ParameterUpdatedEventArgs args)
        {
            // A repaint is enough: CellFormatting recomputes each visible cell's text.
            dataGridView.Invalidate();
        }

        private void Filter_Updated(FilterEventArgs args)
        {
            Rebind();
        }

        private void WellFilter_Updated(WellFilterEventArgs args)
        {
            Rebind();
        }

        private void Setting_Updated(SettingUpdatedEventArgs args)
        {
            // Only the COLUMNS setting changes which columns exist; any other setting only
            // repaints.
            if (args.SettingName == "COLUMNS")
                Rebind();
            else
                dataGridView.Invalidate();
        }

        private void SubscribeToEvents()
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            aggregator.GetEvent<ParameterUpdatedEvent>().Subscribe(Values_Changed);
            aggregator.GetEvent<FilterUpdatedEvent>().Subscribe(Filter_Updated);
            aggregator.GetEvent<WellFilterUpdatedEvent>().Subscribe(WellFilter_Updated);
            aggregator.GetEvent<SettingUpdatedEvent>().Subscribe(Setting_Updated);
            aggregator.GetEvent<TestSelectionChangingEvent>().Subscribe(TestSelection_Changing);
        }

        internal void UnsubscribeFromEvents()
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            aggregator.GetEvent<ParameterUpdatedEvent>().Unsubscribe(Values_Changed);
            aggregator.GetEvent<FilterUpdatedEvent>().Unsubscribe(Filter_Updated);
            aggregator.GetEvent<WellFilterUpdatedEvent>().Unsubscribe(WellFilter_Updated);
            aggregator.GetEvent<SettingUpdatedEvent>().Unsubscribe(Setting_Updated);
            aggregator.GetEvent<TestSelectionChangingEvent>().Unsubscribe(TestSelection_Changing);
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers are removed only on the disposing path, before the base disposes the
            // control.
            if (disposing)
                UnsubscribeFromEvents();
            base.Dispose(disposing);
        }
    }
}

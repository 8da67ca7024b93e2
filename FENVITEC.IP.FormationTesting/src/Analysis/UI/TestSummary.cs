/*
 * A user control that shows a read-only grid with one row for each name in a fixed parameter list
 * and one column for each drawdown of the assigned FormationTest. Setting FormationTest labels the
 * row headers and fills every cell through InitializeGrid and SetRow, which also highlight final
 * pressure candidates and the current final pressure. The constructor subscribes to parameter,
 * drawdown, model and unit events, and each of these rebuilds the whole grid. A right-click
 * records the clicked drawdown and parameter and picks one of three context menus, whose handlers
 * change the link on that drawdown's final pressure. Dispose removes the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Setup;
using FENVITEC.IP.FormationTesting.Setup.Preferences;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.WinForms.Components;

namespace FENVITEC.IP.FormationTesting.Analysis.UI
{
    public partial class TestSummary : UserControl
    {
        private FormationTest _test;
        /// <summary>
        /// Starts unscaled, and ScaleControl folds each scaling factor into it; the constructor
        /// uses it to size the row header width from 100 and the row height from the template
        /// height.
        /// </summary>
        private ScaleFactor _scaleFactor = new ScaleFactor();
        /// <summary>
        /// A name's position in this list is its grid row index; SetRow and the right-click handler
        /// both rely on this mapping, so the 15 names give 15 rows, and reordering the list
        /// reorders the rows.
        /// </summary>
        private readonly List<string> _parameterOrder = new List<string>(new[]
            {
                "DeltaTime", "FlowingPressure", "FinalBuildUpPressure", "DrawdownPressure", "Flowrate", "Volume",
                "DrawdownPermeability", "DrawdownMobility", "SphericalPressure", "SphericalPermeability",
                "SphericalMobility", "RadialPressure", "RadialPermeability", "RadialMobility", "FinalPressure"
            });

        /// <summary>
        /// Set by grdSummary_CellMouseDown and read by the menu click handlers; every mouse down
        /// first resets it to null.
        /// </summary>
        private Drawdown _clickedDrawdown;
        private Parameter _clickedParameter;
        /// <summary>
        /// Computed once in the constructor from the template height of 30 and applied to every row
        /// when FormationTest is set.
        /// </summary>
        private int _rowScaleHeight;

        public TestSummary()
        {
            InitializeComponent();

            // The row count is fixed by the parameter list and does not depend on the test.
            grdSummary.RowCount = _parameterOrder.Count;
            grdSummary.RowHeadersWidth = _scaleFactor.GetScaleWidth(100);
            _rowScaleHeight = _scaleFactor.GetScaleHeight(grdSummary.RowTemplate.Height);

            grdSummary.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            grdSummary.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            SubscribeToEvents();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the rows, scaling and event subscriptions
        /// exist before the setter fills the grid.
        /// </summary>
        public TestSummary(FormationTest test) : this()
        {
            FormationTest = test;
        }

        public FormationTest FormationTest
        {
            get { return _test; }
            // Assigning null stores null and leaves the grid's current contents as they are.
            set
            {
                _test = value;
                if (_test != null)
                {
                    var index = 0;
                    foreach (var n in _parameterOrder)
                    {
                        // When the project has an output curve with this name, its Label becomes
                        // the row header; otherwise the raw parameter name is shown.
                        var outputCurve = _test.TestRun.Project.OutputCurves[n];
                        if (outputCurve != null)
                        {
                            grdSummary.Rows[index].HeaderCell.Value = outputCurve.Label;
                        }
                        else
                        {
                            grdSummary.Rows[index].HeaderCell.Value = n;
                        }

                        grdSummary.Rows[index].Height = _rowScaleHeight;
                        index++;
                    }

                    InitializeGrid();
                }
            }
        }

        /// <summary>
        /// Rebuilds all cells from the current test. Every event handler below calls it, so it must
        /// tolerate repeated calls.
        /// </summary>
        private void InitializeGrid()
        {
            if (_test == null)
            {
                return;
            }

            // With zero drawdowns the column count is not changed, so the columns already present
            // stay.
            if (_test.Drawdowns.Count > 0)
            {
                grdSummary.ColumnCount = _test.Drawdowns.Count;
            }

            // Column headers are numbered only when there are two or more drawdowns; for example,
            // Index 0 gives "DD# 1". Columns are addressed by drawdown.Index, so each Index is
            // expected to lie between 0 and Count minus 1.
            if (_test.Drawdowns.Count > 1)
            {
                foreach (var drawdown in _test.Drawdowns)
                {
                    grdSummary.Columns[drawdown.Index].HeaderText = "DD# " + (drawdown.Index + 1);
                }
            }

            foreach (var n in _parameterOrder)
            {
                SetRow(n);
            }

        }

        /// <summary>
        /// Fills the row for one parameter name across all drawdowns, writing each cell at column
        /// drawdown.Index and the name's row from the parameter list.
        /// </summary>
        private void SetRow(string parameterName)
        {
            var rowIndex = _parameterOrder.IndexOf(parameterName);
            foreach (var drawdown in _test.Drawdowns)
            {
                // The cast throws InvalidCastException if a drawdown's FinalPressure is not a
                // LinkedParameter. The parameter it links to is shown in bold.
                var linkedParameter =
                    ((LinkedParameter)drawdown.FinalPressure).LinkedToParameter;
                var parameter = drawdown.Parameters[parameterName];


                if (parameter != null)
                {
                    grdSummary[drawdown.Index, rowIndex].Value = parameter.ToDisplayString();
                    // is it a possible candidate
                    if (parameter.IsFinalPressureCandidate)
                    {
                        // Light yellow marks a parameter that can be chosen as final pressure.
                        grdSummary[drawdown.Index, rowIndex].Style.BackColor = Color.LightYellow;
                    }

                    // This check comes after the yellow one, so the FinalPressure cell itself
                    // shows light cyan even when it is also a candidate.
                    if (parameter == drawdown.FinalPressure)
                    {
                        grdSummary[drawdown.Index, rowIndex].Style.BackColor = Color.LightCyan;
                    }

                    // Both the final pressure and the parameter linked to it appear bold; every
                    // other cell is reset to the grid's normal font.
                    if (parameter == drawdown.FinalPressure || parameter == linkedParameter)
                    {
                        grdSummary[drawdown.Index, rowIndex].Style.Font = new Font(grdSummary.Font, FontStyle.Bold);
                    }
                    else
                    {
                        grdSummary[drawdown.Index, rowIndex].Style.Font = grdSummary.Font;
                    }
                }
                else
                {
                    // A drawdown without this parameter gets an empty cell; its colours and font
                    // are not touched here.
                    grdSummary[drawdown.Index, rowIndex].Value = string.Empty;
                }

            }
        }

        #region EVENTS

        #region HANDLERS

        /// <summary>
        /// Each of the handlers below ignores its event arguments and rebuilds the whole grid
        /// through InitializeGrid.
        /// </summary>
        internal void Parameter_Updated(ParameterUpdatedEventArgs args)
        {
            InitializeGrid();
        }

        internal void Drawdown_Updated(DrawdownEventArgs args)
        {
            InitializeGrid();
        }

        internal void Drawdowns_Updated(DrawdownsEventArgs args)
        {
            InitializeGrid();
        }

        internal void Model_Applied(EventArgs args)
        {
            InitializeGrid();
        }

        internal void Units_Updated(EventArgs args)
        {
            InitializeGrid();
        }

        #endregion

        /// <summary>
        /// The drawdown added, removed and reset events all share Drawdown_Updated.
        /// UnsubscribeFromEvents must remove the same delegates, one for one.
        /// </summary>
        private void SubscribeToEvents()
        {
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<ParameterUpdatedEvent>()
                .Subscribe(Parameter_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DrawdownAddedEvent>()
                .Subscribe(Drawdown_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DrawdownsAddedEvent>()
                .Subscribe(Drawdowns_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DrawdownRemovedEvent>()
                .Subscribe(Drawdown_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DrawdownResetEvent>()
                .Subscribe(Drawdown_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<ModelAppliedEvent>()
                .Subscribe(Model_Applied);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<UnitsUpdatedEvent>()
                .Subscribe(Units_Updated);
        }

        /// <summary>
        /// Called from Dispose so that the event aggregator stops calling into a disposed control.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<ParameterUpdatedEvent>()
                .Unsubscribe(Parameter_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DrawdownAddedEvent>()
                .Unsubscribe(Drawdown_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DrawdownsAddedEvent>()
                .Unsubscribe(Drawdowns_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DrawdownRemovedEvent>()
                .Unsubscribe(Drawdown_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<DrawdownResetEvent>()
                .Unsubscribe(Drawdown_Updated);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<ModelAppliedEvent>()
                .Unsubscribe(Model_Applied);
            ServiceContainer.Instance.GetService<API.Services.IEventAggregator>().GetEvent<UnitsUpdatedEvent>()
                .Unsubscribe(Units_Updated);
        }

        #endregion

        #region GRID

        /// <summary>
        /// Clearing the menu and the clicked state first means that a click on a cell that does not
        /// qualify shows no menu at all.
        /// </summary>
        private void grdSummary_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            grdSummary.ContextMenuStrip = null;
            _clickedDrawdown = null;
            _clickedParameter = null;
            // Only a right-click on a real data cell in a drawdown column counts. The column index
            // is used as a position in _test.Drawdowns, so that position must match
            // drawdown.Index, which SetRow uses to place columns.
            if (e.Button == MouseButtons.Right && e.ColumnIndex >= 0 && e.RowIndex >= 0 &&
                e.ColumnIndex < _test.Drawdowns.Count)
            {

                _clickedDrawdown = _test.Drawdowns[e.ColumnIndex];
                var paramName = _parameterOrder[e.RowIndex];
                _clickedParameter = _clickedDrawdown.Parameters[paramName];
                // A candidate cell other than the FinalPressure row offers "do not use" if it is
                // already the linked parameter, and "use as final pressure" if it is not.
                if (_clickedParameter != null && _clickedParameter.IsFinalPressureCandidate &&
                    _clickedParameter.Name != "FinalPressure")
                {
                    if (((LinkedParameter)_clickedDrawdown.FinalPressure).LinkedToParameter == _clickedParameter)
                    {
                        grdSummary.ContextMenuStrip = contextMenuStrip2;
                    }
                    else
                    {
                        grdSummary.ContextMenuStrip = contextMenuStrip1;
                    }
                }
                else if (_clickedParameter != null && _clickedParameter.Name == "FinalPressure" &&
                         ((LinkedParameter)_clickedDrawdown.FinalPressure).LinkedToParameter != null)
                {
                    grdSummary.ContextMenuStrip = contextMenuStrip3;
                }
            }
        }

        /// <summary>
        /// Reset is called on the drawdown's final pressure before the clicked parameter is linked
        /// to it.
        /// </summary>
        private void useAsFinalPressureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((LinkedParameter)_clickedDrawdown.FinalPressure).Reset();
            ((LinkedParameter)_clickedDrawdown.FinalPressure).LinkedToParameter = _clickedParameter;
        }

        /// <summary>
        /// Shown for a candidate that is currently linked, and clears that link.
        /// </summary>
        private void doNotUseAsFinalPressureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((LinkedParameter)_clickedDrawdown.FinalPressure).LinkedToParameter = null;
        }

        /// <summary>
        /// Shown on the FinalPressure row, and clears the same link as the handler above.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((LinkedParameter)_clickedDrawdown.FinalPressure).LinkedToParameter = null;
        }

        /// <summary>
        /// Checks the control's own Enabled state. Visual styles for the headers are turned off
        /// when disabled, so the grey header fore colour takes effect.
        /// </summary>
        private void grdSummary_EnabledChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                grdSummary.EnableHeadersVisualStyles = true;
                grdSummary.RowHeadersDefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                grdSummary.DefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
                grdSummary.DefaultCellStyle.BackColor = Color.White;
            }
            else
            {
                grdSummary.EnableHeadersVisualStyles = false;
                grdSummary.RowHeadersDefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.ControlDark);
                grdSummary.DefaultCellStyle.ForeColor = Color.FromKnownColor(KnownColor.ControlDark);
                grdSummary.DefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
            }
        }

        /// <summary>
        /// Sorting would reorder the rows and break the mapping between row index and the parameter
        /// list, so every new column is made not sortable.
        /// </summary>
        private void grdSummary_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        #endregion

        /// <summary>
        /// Each scaling pass multiplies into _scaleFactor, but the header width and row height were
        /// already computed in the constructor.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            _scaleFactor = _scaleFactor.AddFactor(factor);
        }

        #region DISPOSE

        /// <summary>
        /// Unsubscribing happens only on an explicit dispose, before the designer components are
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeFromEvents();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

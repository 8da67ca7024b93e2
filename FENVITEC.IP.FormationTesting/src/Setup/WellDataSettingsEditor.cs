/*
 * Edits the project's time test runs in a grid, one row per run. The combo columns take their
 * choices from a list or from a property path on the row, such as the tool's models or the well's
 * curve sets and curves. When the project is set, every project well gets a run and each run's
 * setup signature is recorded. ValidateTests stops at the first configured run that lacks
 * something, and InitialiseTests rebuilds only valid runs whose signature changed or that have no
 * tests. FTWellAddedEvent and FTWellRemovedEvent keep a run for each well of the project, and a
 * change of current row publishes TestRunSelectedEvent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Tools;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.UI.WinForms.Components.Helpers;

namespace FENVITEC.IP.FormationTesting.Setup
{
    /// <summary>
    /// The test runs of the project's wells, one row each: the tool and its model, the curve set
    /// whose depths are the tests, the set the results go to, and the test curves (pressure,
    /// time, volume, rate, temperature, porosity and TVDSS). Leaving the tab applies and checks
    /// the rows; the tests of the runs whose setup changed are then built again. The New Set and
    /// TVDSS buttons ask the host to make a curve set or a TVDSS curve for the well of the row.
    /// </summary>
    public class WellDataSettingsEditor : UserControl
    {
        private const string ToolsFolder = "FormationTesting";

        private readonly DataGridView dataGridView;
        private readonly BindingSource source = new BindingSource();
        private readonly Button btnNewSet = new Button { Text = "New Set...", Width = 90 };
        private readonly Button btnTVDSS = new Button { Text = "TVDSS...", Width = 90 };
        /// <summary>
        /// Holds the setup signature each run had when its tests were last built; InitialiseTests
        /// compares against it.
        /// </summary>
        private readonly Dictionary<TestRun, string> _initialisedSetups = new Dictionary<TestRun, string>();
        private FormationTestingProject _project;
        private EventHandler _onLaunchTVDSS;
        private EventHandler _onLaunchNewSet;
        private ToolManager _toolManager;

        public WellDataSettingsEditor()
        {
            dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                EditMode = DataGridViewEditMode.EditOnEnter
            };
            dataGridView.CellFormatting += dataGridView_CellFormatting;
            // Data errors from the combo cells are swallowed instead of thrown.
            dataGridView.DataError += (sender, e) => e.ThrowException = false;
            source.CurrentChanged += source_CurrentChanged;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.AddRange(new Control[] { btnNewSet, btnTVDSS });
            btnNewSet.Click += (sender, e) => Launch(_onLaunchNewSet);
            btnTVDSS.Click += (sender, e) => Launch(_onLaunchTVDSS);
            Controls.Add(dataGridView);
            Controls.Add(buttons);
            // Subscribes at construction; UnsubscribeFromEvents, called from Dispose, removes the
            // same handlers.
            SubscribeToEvents();
        }

        /// <summary>The folder of the tool files (*.ftt) and their schema, beside the part's assembly.</summary>
        public static string ToolFolderPath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(WellDataSettingsEditor).Assembly.Location), ToolsFolder); }
        }

        /// <summary>The curve set chosen on the setup screen's bar: it becomes the input set of the current row when it is of its well.</summary>
        public ICurveSet curveSet
        {
            get
            {
                var run = source.Current as TimeTestRun;
                return run == null ? null : run.InputCurveSet;
            }
            set
            {
                var run = source.Current as TimeTestRun;
                // Ignored when there is no current run or no value, or when the set belongs to
                // another well.
                if (run != null && value != null && run.Well != null && value.Well == run.Well)
                {
                    run.InputCurveSet = value;
                    dataGridView.Invalidate();
                }
            }
        }

        public FormationTestingProject FormationTestingProject
        {
            get { return _project; }
            set
            {
                _project = value;
                // Signatures of the previous project are dropped. Each run of the new project
                // starts recorded as built, so it is rebuilt only after its setup changes or while
                // it has no tests.
                _initialisedSetups.Clear();
                if (_project != null)
                {
                    AddMissingRuns();
                    foreach (TimeTestRun run in _project.TimeTestRuns)
                        _initialisedSetups[run] = Setup(run);
                }
                BuildColumns();
                // With no project, binding to the type keeps the columns' schema with no rows.
                source.DataSource = _project == null ? (object)typeof(TimeTestRun) : _project.TimeTestRuns;
                dataGridView.DataSource = source;
            }
        }

        /// <summary>Keeps the host's handlers for making a TVDSS curve and a curve set; each is called with the well of the current row.</summary>
        public void Initialize(EventHandler onLaunchTVDSS, EventHandler onLaunchNewSet)
        {
            _onLaunchTVDSS = onLaunchTVDSS;
            _onLaunchNewSet = onLaunchNewSet;
        }

        private ToolManager Tools
        {
            get
            {
                // Made once, on first use. If the folder is missing, null is returned and the
                // folder is checked again on the next call.
                if (_toolManager == null && Directory.Exists(ToolFolderPath))
                    _toolManager = new ToolManager(ToolFolderPath);
                return _toolManager;
            }
        }

        private void BuildColumns()
        {
            dataGridView.Columns.Clear();
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = "Well", HeaderText = "Well", ReadOnly = true });
            // Without the tool folder, the Tool column offers an empty list.
            object tools = Tools == null ? (object)new List<Tool>() : Tools.Tools;
            Add(new CommonRowColumn("Tool", tools), "Tool");
            Add(new CommonRowColumn("Model", "Tool.Models"), "Model");
            Add(new CommonRowColumn("InputCurveSet", "Well.CurveSets"), "Input Set");
            Add(new CommonRowColumn("OutputCurveSet", "Well.CurveSets"), "Output Set");
            Add(new CommonRowColumn("TestCurves.PressureCurve", "InputCurveSet.Curves"), "Pressure");
            Add(new CommonRowColumn("TestCurves.TimeCurve", "InputCurveSet.Curves"), "Time");
            Add(new CommonRowColumn("TestCurves.VolumeCurve", "InputCurveSet.Curves"), "Volume");
            Add(new CommonRowColumn("TestCurves.RateCurve", "InputCurveSet.Curves"), "Rate");
            Add(new CommonRowColumn("TestCurves.Temperature", "InputCurveSet.Curves"), "Temperature");
            Add(new CommonRowColumn("TestCurves.PorosityCurve", "Well.Curves"), "Porosity");
            Add(new CommonRowColumn("TestCurves.TVDSSCurve", "Well.Curves"), "TVDSS");
        }

        private void Add(CommonRowColumn column, string header)
        {
            // Naming the column by its property path lets CellFormatting resolve the value from
            // the column name.
            column.Name = column.Property;
            column.HeaderText = header;
            dataGridView.Columns.Add(column);
        }

        /// <summary>Gives every well of the project a time test run.</summary>
        private void AddMissingRuns()
        {
            foreach (Wellbore well in _project.Wells)
                AddRun((IWell)well);
        }

        private void AddRun(IWell well)
        {
            // Runs are matched to wells by database number, so a well that already has a run gets
            // no second one.
            int number = CurvesGlobalMethods.GetProperDBNumByWell((Wellbore)well);
            if (_project.TimeTestRuns.Any(run => run.WellDatabaseNumber == number))
                return;
            var newRun = new TimeTestRun(number, _project);
            newRun.Well = well;
            _project.TimeTestRuns.Add(newRun);
        }

        private static string Setup(TestRun run)
        {
            var timeRun = run as TimeTestRun;
            // The signature joins the tool name, the input set's short name, and the pressure and
            // time curves' full names with "|". Tool T, set S and curves P and t give "T|S|P|t"; a
            // missing piece leaves an empty field, as in "T||P|t". Changes to the model or to
            // other curves leave it unchanged.
            return string.Join("|", new[]
            {
                run.Tool == null ? "" : run.Tool.Name,
                timeRun == null || timeRun.InputCurveSet == null ? "" : timeRun.InputCurveSet.ShortName,
                CurveName(run.TestCurves.PressureCurve), CurveName(run.TestCurves.TimeCurve)
            });
        }

        private static string CurveName(ICurve curve)
        {
            return curve == null ? "" : curve.FullName;
        }

        private static bool IsConfigured(TimeTestRun run)
        {
            // A run counts as configured once it has a tool, an input set or any test curve;
            // untouched rows are skipped by validation and building.
            return run.Tool != null || run.InputCurveSet != null || run.TestCurves.Count > 0;
        }

        /// <summary>Takes the edits of the rows into the test runs.</summary>
        public void ApplySetup()
        {
            // Commits the grid's pending cell edit, then the binding source's, so the runs hold
            // the edited values before they are checked.
            dataGridView.EndEdit();
            source.EndEdit();
        }

        /// <summary>
        /// Checks the rows that have been set up; the first that lacks something is reported, and
        /// then false is returned.
        /// </summary>
        public bool ValidateTests()
        {
            if (_project == null)
                return true;
            foreach (TimeTestRun run in _project.TimeTestRuns.Where(IsConfigured).ToList())
            {
                // Validate gives an empty string for a complete run; otherwise its text names what
                // is missing and fills the message.
                string missing = run.Validate();
                if (!string.IsNullOrEmpty(missing))
                {
                    // Falls back to the database number when the run has no well object.
                    string well = run.Well == null ? run.WellDatabaseNumber.ToString() : run.Well.Identity.WellName;
                    MessageBox.Show(string.Format("The test run of well {0} needs {1}.", well, missing), "Well Data", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds the tests of the valid runs whose setup changed, or that have none, and gives
        /// them the run's model; then announces that the tests are ready.
        /// </summary>
        public void InitialiseTests()
        {
            if (_project == null)
                return;
            foreach (TimeTestRun run in _project.TimeTestRuns.Where(IsConfigured).ToList())
            {
                string setup = Setup(run);
                string previous;
                // Rebuilds when the run was never recorded, its signature differs, or it has no
                // tests. For example, choosing another input set changes the signature.
                bool changed = !_initialisedSetups.TryGetValue(run, out previous) || previous != setup || run.Tests.Count == 0;
                // An invalid run is not built and keeps its previous signature, so it is tried
                // again on the next call.
                if (changed && string.IsNullOrEmpty(run.Validate()))
                {
                    run.InitializeTests();
                    // The model is applied after InitializeTests, so it reaches the newly built
                    // tests.
                    run.ApplyModel();
                    _initialisedSetups[run] = setup;
                }
            }
            // Published on every call with a project, even when no run was rebuilt.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TestsInitializedEvent>().Publish(new EventArgs());
        }

        private void Launch(EventHandler handler)
        {
            var run = source.Current as TestRun;
            // The handler receives the row's well as sender. Nothing is called without a current
            // run that has a well, but the grid repaints either way.
            if (handler != null && run != null && run.Well != null)
                handler(run.Well, EventArgs.Empty);
            dataGridView.Invalidate();
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var run = dataGridView.Rows[e.RowIndex].DataBoundItem as TestRun;
            if (run == null)
                return;
            string column = dataGridView.Columns[e.ColumnIndex].Name;
            if (column == "Well")
                e.Value = run.Well == null ? "(" + run.WellDatabaseNumber + ")" : run.Well.Identity.WellName;
            else
            {
                // Other columns resolve their property path on the run, such as
                // TestCurves.PressureCurve. Sets and curves show their DisplayName, and null shows
                // empty.
                object value = ReflectionHelper.BindPropertyAsObject(run, column);
                var set = value as ICurveSet;
                var curve = value as ICurve;
                e.Value = set != null ? set.DisplayName : curve != null ? curve.DisplayName : value == null ? "" : value.ToString();
            }
            e.FormattingApplied = true;
        }

        private void source_CurrentChanged(object sender, EventArgs e)
        {
            var run = source.Current as TestRun;
            // Published only for a current run that has a well.
            if (run != null && run.Well != null)
                ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<TestRunSelectedEvent>().Publish(new TestRunEventArgs(run));
        }

        private void Well_Added(FTWellPositionEventArgs args)
        {
            // Only wells in the project's list get a run. A move also announces an addition, and
            // AddRun then finds the existing run and adds nothing.
            if (_project != null && _project.Wells.Contains((Wellbore)args.Well))
            {
                AddRun(args.Well);
                source.ResetBindings(false);
            }
        }

        private void Well_Removed(FTWellPositionEventArgs args)
        {
            // A move announces the removal with a new position of 0 or more; only a real removal,
            // with NewPosition -1, drops the well's runs.
            if (_project == null || args.NewPosition >= 0)
                return;
            // The matching runs are copied first, so TimeTestRuns is not changed while it is being
            // enumerated.
            foreach (TimeTestRun run in _project.TimeTestRuns.Where(r => r.WellDatabaseNumber == args.Well.DatabaseNumber).ToList())
            {
                _project.TimeTestRuns.Remove(run);
                // The signature is dropped with the run, so a run made later for the same well
                // starts unrecorded.
                _initialisedSetups.Remove(run);
            }
            source.ResetBindings(false);
        }

        private void SubscribeToEvents()
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            aggregator.GetEvent<FTWellAddedEvent>().Subscribe(Well_Added);
            aggregator.GetEvent<FTWellRemovedEvent>().Subscribe(Well_Removed);
        }

        internal void UnsubscribeFromEvents()
        {
            var aggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            aggregator.GetEvent<FTWellAddedEvent>().Unsubscribe(Well_Added);
            aggregator.GetEvent<FTWellRemovedEvent>().Unsubscribe(Well_Removed);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                UnsubscribeFromEvents();
            base.Dispose(disposing);
        }
    }
}

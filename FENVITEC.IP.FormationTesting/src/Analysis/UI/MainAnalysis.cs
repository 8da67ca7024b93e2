/*
 * Hosts the analysis view for one time-based formation test. It hands the loaded test to a
 * drawdown chart, two build-up charts, a derivative plot and the summary panels, and fills the
 * header labels with well, tool, depth and hydrostatic values. Most updates arrive through the
 * shared event aggregator, which is subscribed in the constructor and released in Dispose.
 * Drawdown_Selecting may rebuild the chart and switch the test, while Drawdown_Selected points the
 * build-up and derivative charts at one drawdown. Assigning FormationTest saves and unhooks the
 * previous test before loading the next.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.UI.Charting;
using FENVITEC.IP.FormationTesting.Analysis.Tools;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Units;
using FENVITEC.IP.Events;
using FENVITEC.IP.UI.WinForms.Components;

namespace FENVITEC.IP.FormationTesting.Analysis.UI
{
    public partial class MainAnalysis : UserControl
    {
        #region Fields
        
        /// <summary>
        /// Holds only time-based tests; the FormationTest setter stores null for any other type.
        /// </summary>
        private TimeFormationTest _test;
        /// <summary>
        /// Created by AddChart, and its concrete type follows the test type. Initialized reads from
        /// it, so it must exist before that property is used.
        /// </summary>
        private DrawdownChart _chart;
        /// <summary>
        /// The last confirmed model. It is used to detect a real change in the model list and to
        /// restore the selection when the user declines.
        /// </summary>
        private Model _model;
        private int _helpID;
        /// <summary>
        /// Combines the scaling factors passed to ScaleControl; the constructor uses it to rescale
        /// the designer splitter distances.
        /// </summary>
        private ScaleFactor _scaleFactor = new ScaleFactor();

        #endregion

        #region Constructor

        public MainAnalysis()
        {
            // The labels and the derivative plot's link to its parameter panel must be set after
            // InitializeComponent, which creates these controls and sets DerivativeAnalysis to
            // null.
            InitializeComponent();
            SphericalBuildUpChart.Label = "Spherical";
            CylindricalBuildUpChart.Label = "Radial";
            derivativePlot.DerivativeAnalysis = this.derivativeAnalysis1;

            IPToolTip.SetForm(this);

            SubscribeToEvents();

            // Scaling
            this.splitContainerMain.SplitterDistance = _scaleFactor.GetScaleWidth(this.splitContainerMain.SplitterDistance);
            // The main split is scaled by width because it divides left from right. The left split
            // is scaled by height because its orientation is horizontal.
            this.splitContainerLeft.SplitterDistance = _scaleFactor.GetScaleHeight(this.splitContainerLeft.SplitterDistance);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls and event subscriptions exist
        /// before the test is assigned.
        /// </summary>
        public MainAnalysis(FormationTest test)
            : this()
        {
            FormationTest = test;
        }

        #endregion

        #region Properties

        public FormationTest FormationTest
        {
            get { return _test; }
            set
            {
                // The outgoing test is saved with events fired and then unhooked before the field
                // is replaced, so its edits are stored before the switch.
                if (_test != null)
                {
                    _test.Save(true);
                    _test.UnhookEvents();
                }

                // A null or non-time test clears _test without calling InitializeForm, so the
                // labels and charts keep showing their previous values.
                if (value is TimeFormationTest)
                {
                    _test = (TimeFormationTest)value;
                    InitializeForm();
                }
                else
                {
                    _test = null;
                }
            }
        }

        /// <summary>
        /// Reads straight from _chart, which stays null until InitializeForm or Drawdown_Selecting
        /// has run AddChart.
        /// </summary>
        public bool Initialized
        {
            get { return _chart.Initialized; }
        }

        /// <summary>
        /// The context ID of the form
        /// </summary>
        public int HelpID
        {
            get { return _helpID; }
            set { _helpID = value; }
        }
        
        #endregion

        #region Private Functions

        private void InitializeForm()
        {
            // The chart is built here only when none exists; a later test of the other kind gets a
            // new chart through Drawdown_Selecting.
            if (_chart == null)
            {
                AddChart(_test.TestType);
            }

            // Set up chart and analysis with the formation test;
            _chart.FormationTest = _test;
            SphericalBuildUpChart.FormationTest = _test;
            CylindricalBuildUpChart.FormationTest = _test;
            derivativePlot.FormationTest = this._test;
            testSummary.FormationTest = _test;
            testOverview.FormationTest = _test;
            
            Scalar tvd = _test.TVDDepth;
            // The TVD label is filled only when a TVDSS curve exists; otherwise it is cleared.
            if (this._test.TVDSSCurve != null)
            {
                lblTVD.Text = tvd.ToString(new NumericFormat(1, 1));
            }
            else
            {
                lblTVD.Text = string.Empty;
            }
            lblWell.Text = _test.Well.Identity.WellName;

            lblTool.Text = _test.TestRun.Tool.ToString();
            // Setting SelectedItem in code does not raise SelectionChangeCommitted, so loading a
            // test asks for no model confirmation.
            modelList.DataSource =_test.TestRun.Tool.Models;
            modelList.SelectedItem = _test.TestRun.Model;
            _model = _test.TestRun.Model;

            lblDepth.Text = _test.MeasuredDepth.ToString(new NumericFormat(1, 1));

            lblEnd.Text = this._test.HydrostaticAfter.ToDisplayString();
            lblStart.Text = this._test.HydrostaticBefore.ToDisplayString();                        

            // Resets the help context to the ID for tab 0 even when another tab is showing.
            HelpID = 5216;
            
        }

        private void AddChart(TestType testType)
        {
            // Clearing the panel removes the old chart from view; Drawdown_Selecting disposes the
            // old instance before calling here.
            this.splitContainerDrawdown.Panel1.Controls.Clear();
            // RFT tests get the RFT-specific chart, and every other test type uses the base
            // DrawdownChart.
            if (testType.Equals(TestType.RFT))
            {
                _chart = new RFTDrawdownChart();
            }
            else
            {
                _chart = new DrawdownChart();
            }

            _chart.AutoScroll = true;
            _chart.Dock = DockStyle.Fill;
            _chart.Visible = true;

            this.splitContainerDrawdown.Panel1.Controls.Add(_chart);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps tab order (drawdown, derivative, spherical, radial) to the help context used by
            // MainAnalysis_HelpRequested. Any other index, such as -1 when no tab is selected,
            // falls to the default.
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    HelpID = 5216;
                    break;

                case 1:
                    HelpID = 5217;
                    break;

                case 2:
                    HelpID = 5218;
                    break;

                case 3:
                    HelpID = 5219;
                    break;

                default:
                    HelpID = 5221;
                    break;
            }
        }

        /// <summary>
        /// fireEvents is passed straight to the test's Save. Nothing is saved when no time-based
        /// test is loaded.
        /// </summary>
        public void Save(bool fireEvents)
        {
            // Make sure all controls' datasource's are up to date.
            Validate();

            if (FormationTest != null)
            {
                FormationTest.Save(fireEvents);
            }
        }

        /// <summary>
        /// Closing is requested by publishing an event rather than by closing anything here.
        /// </summary>
        private void CloseForm()
        {
            var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            eventAggregator.GetEvent<FTAnalysisWindowClosingEvent>().Publish(new FTCloseEventArgs());
        }
        #endregion

        #region Event Handlers

        #region Windows.Forms

        private void AnalysisForm_Activated(object sender, EventArgs e)
        {
            _chart.Focus();
        }

        #endregion

        #region Application Event Handlers

        internal void Parameter_Updated(ParameterUpdatedEventArgs args)
        {
            // Only the two hydrostatic parameters affect this view; all other parameter names are
            // ignored.
            switch(args.Parameter.Name)
            {
                case "HydrostaticBefore":
                    this.lblStart.Text = this._test.HydrostaticBefore.ToDisplayString();
                    break;

                case "HydrostaticAfter":
                    this.lblEnd.Text = this._test.HydrostaticAfter.ToDisplayString();
                    break;
            }
        }

        internal void Drawdown_Selected(DrawdownEventArgs args)
        {
            // A depth drawdown disables the whole control and returns before the charts are
            // touched, so they keep their previous drawdown. Any other selection re-enables the
            // control.
            if (args != null && args.Drawdown is DepthDrawdown)
            {
                this.Enabled = false;
                return;
            }
            else
            {
                this.Enabled = true;
            }
            Drawdown drawdown;

            // For an RFT test with at least two drawdowns, the second one (index 1) is charted
            // whatever was selected. For example, selecting the first of three drawdowns still
            // charts Drawdowns[1].
            if (_test.TestType == TestType.RFT && _test.Drawdowns.Count > 1)
            {
                drawdown = _test.Drawdowns[1];
            }
            else
            {
                drawdown = args.Drawdown;
            }

            // Time functions and properties are rebound only when a drawdown came with the event.
            // The CurrentDrawdown assignments below run either way, and the cast passes null
            // through unchanged.
            if (args.Drawdown != null)
            {
                SphericalBuildUpChart.AnalysisTimeFunction = drawdown.SphericalTime;
                // Each Property is built from the SetDisplayValue method of the chosen drawdown's
                // gradient or pressure value, which ties the chart to that drawdown.
                SphericalBuildUpChart.GradientProperty = new Property(drawdown.SphericalBuildupGradient.SetDisplayValue);
                SphericalBuildUpChart.PressureProperty = new Property(drawdown.SphericalPressure.SetDisplayValue);
                SphericalBuildUpChart.ChartType = AnalysisHelper.BuildUpChartType.SphericalBuildUpChart;

                // The radial time function, gradient and pressure all come from the chosen
                // drawdown above.
                CylindricalBuildUpChart.AnalysisTimeFunction = drawdown.CylindricalTime;
                CylindricalBuildUpChart.GradientProperty = new Property(drawdown.RadialBuildupGradient.SetDisplayValue);
                CylindricalBuildUpChart.PressureProperty = new Property(drawdown.RadialPressure.SetDisplayValue);
                CylindricalBuildUpChart.ChartType = AnalysisHelper.BuildUpChartType.RadialBuildUpChart;
            }
            SphericalBuildUpChart.CurrentDrawdown = (TimeDrawdown)drawdown;
            CylindricalBuildUpChart.CurrentDrawdown = (TimeDrawdown)drawdown;
            this.derivativePlot.CurrentDrawdown = (TimeDrawdown)drawdown;
        }

        internal void Drawdown_Selecting(DrawdownEventArgs args)
        {
            // An empty selection leaves both the chart and the test unchanged.
            if (args == null || args.Drawdown == null) return;
            // The chart is rebuilt when none exists or when its RFT or non-RFT kind no longer
            // matches the selected drawdown's test.
            if (_chart == null || (!args.Drawdown.Test.TestType.Equals(TestType.RFT) &&
                _chart is RFTDrawdownChart) || (args.Drawdown.Test.TestType.Equals(TestType.RFT) && !(_chart is RFTDrawdownChart)))
            {
                if (_chart != null)
                {
                    _chart.Dispose();
                    _chart = null;
                }
                AddChart(args.Drawdown.Test.TestType);

                // After a rebuild the test is assigned, which runs InitializeForm and binds the
                // new chart. The check below then finds _test already equal and skips.
                if (args.Drawdown.Test is TimeFormationTest)
                {
                    FormationTest = args.Drawdown.Test;
                }
            }
            // A drawdown from another time-based test loads that test through the setter, which
            // saves the previous test first.
            if(args != null && 
                args.Drawdown != null && 
                args.Drawdown.Test is TimeFormationTest &&
                args.Drawdown.Test != _test)
            {
                FormationTest = args.Drawdown.Test;
            }
        }

        internal void TestRun_Initializing(TestRunEventArgs args)
        {
            CloseForm();
        }

        internal void Units_Updated(EventArgs args)
        {
            // Only the hydrostatic labels are refreshed for new units; the depth and TVD labels
            // keep the text set in InitializeForm.
            if (this._test == null) return;
            lblStart.Text = this._test.HydrostaticBefore.ToDisplayString();
            lblEnd.Text = this._test.HydrostaticAfter.ToDisplayString();
        }
        #endregion

        #region Controls

        private void modelList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var newModel = (Model)this.modelList.SelectedItem;
            // Re-selecting the current model does nothing.
            if (_model != newModel)
            {
                string message = "Please confirm changing of the test tool model to " + newModel.Name + ".";

                // No is the default button, so pressing Enter keeps the current model.
                if (MessageBox.Show(message, "Update test tool model", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    _test.ApplyModel(newModel);
                    ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<ModelAppliedEvent>().Publish(new EventArgs());
                    _model = newModel;
                }
                else
                {
                    // Declining restores the previous selection, and this change from code does
                    // not raise SelectionChangeCommitted again.
                    this.modelList.SelectedItem = _model;
                }
            }
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            // Up asks for the previous test; the test itself is chosen by whatever handles this
            // event, not by this control.
            eventAggregator.GetEvent<TestSelectionChangingEvent>().Publish(new TestSelectionChangingEventArgs(Direction.Up));
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            // Down asks for the next test, mirroring btnPrevious_Click.
            eventAggregator.GetEvent<TestSelectionChangingEvent>().Publish(new TestSelectionChangingEventArgs(Direction.Down));
        }
        #endregion

        private void MainAnalysis_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // _helpID holds the context set by the last tab change or by InitializeForm.
            Borland.Vcl.Units.Forms.Application.HelpSystem.ShowContextHelp(_helpID, "");
        }

        #endregion

        #region Event Subscription

        private void SubscribeToEvents()
        {
            // Each subscription here has a matching Unsubscribe in UnsubscribeFromEvents, which
            // the Dispose override calls, so a new subscription needs both.
            var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            eventAggregator.GetEvent<ParameterUpdatedEvent>().Subscribe(Parameter_Updated);
            eventAggregator.GetEvent<DrawdownSelectedEvent>().Subscribe(Drawdown_Selected);
            eventAggregator.GetEvent<DrawdownSelectingEvent>().Subscribe(Drawdown_Selecting);
            eventAggregator.GetEvent<TestRunInitializingEvent>().Subscribe(TestRun_Initializing);
            eventAggregator.GetEvent<UnitsUpdatedEvent>().Subscribe(Units_Updated);
        }

        private void UnsubscribeFromEvents()
        {
            var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            eventAggregator.GetEvent<ParameterUpdatedEvent>().Unsubscribe(Parameter_Updated);
            eventAggregator.GetEvent<DrawdownSelectedEvent>().Unsubscribe(Drawdown_Selected);
            eventAggregator.GetEvent<DrawdownSelectingEvent>().Unsubscribe(Drawdown_Selecting);
            eventAggregator.GetEvent<TestRunInitializingEvent>().Unsubscribe(TestRun_Initializing);
            eventAggregator.GetEvent<UnitsUpdatedEvent>().Unsubscribe(Units_Updated);
        }

        #endregion

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // The factor from each scaling pass is combined into _scaleFactor through AddFactor,
            // whose result replaces the field.
            this._scaleFactor = _scaleFactor.AddFactor(factor);
        }
    }
}

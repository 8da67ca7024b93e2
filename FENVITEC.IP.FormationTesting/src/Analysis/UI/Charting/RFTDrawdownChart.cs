/*
 * Adapts the drawdown chart to a test analysed as two linked drawdowns, adding a toolbar button
 * for picking the end of the second drawdown. Assigning the formation test hides the per-drawdown
 * selection controls, shows the drawdown selector and resets the analysis windows of the first two
 * drawdowns. SetCurrentDrawdown binds every pick button to picks of drawdowns 0 and 1, whichever
 * drawdown is passed. GetNextPick then steps the user through a fixed pick order.
 */
using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Properties;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    public class RFTDrawdownChart : DrawdownChart
    {
        #region Component Designer generated code

        /// <summary> 
        /// Free all used resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Construction / destruction

        /// <summary>
        /// Create a new <see cref="RFTDrawdownChart"/>.
        /// </summary>
        public RFTDrawdownChart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Create a new <see cref="RFTDrawdownChart"/>.
        /// </summary>
        /// <param name="subscribeToEvents">
        /// Specify whether to subscribe to events.
        /// </param>
        public RFTDrawdownChart(bool subscribeToEvents)
            : base(subscribeToEvents)
        {
            InitializeComponent();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private PickToolStripButton SecondDrawdownEndToolStripButton;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SecondDrawdownEndToolStripButton = new PickToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(chart)).BeginInit();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.Insert(toolStrip1.Items.IndexOf(DrawdownEndToolStripButton) + 1, SecondDrawdownEndToolStripButton);
            // 
            // SecondDrawdownEndToolStripButton
            // 
            SecondDrawdownEndToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            SecondDrawdownEndToolStripButton.Enabled = false;
            SecondDrawdownEndToolStripButton.Image = Properties.Resources.SecondDrawdownEndNormal;
            SecondDrawdownEndToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            SecondDrawdownEndToolStripButton.MergeAction = System.Windows.Forms.MergeAction.Insert;
            SecondDrawdownEndToolStripButton.Name = "SecondDrawdownEndToolStripButton";
            SecondDrawdownEndToolStripButton.Pick = null;
            SecondDrawdownEndToolStripButton.Size = new System.Drawing.Size(23, 25);
            SecondDrawdownEndToolStripButton.Text = "toolStripButton1";
            SecondDrawdownEndToolStripButton.ToolTipText = "Second Drawdown End";
            // 
            // RFTDrawdownChart
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "RFTDrawdownChart";
            ((System.ComponentModel.ISupportInitialize)chart).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public override TimeFormationTest FormationTest
        {
            set
            {
                base.FormationTest = value;
                DrawdownSelectionToolStripButton.Visible = false;
                ResetDrawdownsToolStripButton.Visible = false;
                DrawdownViewCheckbox.Visible = false;
                DrawdownSelector.Visible = true;
                // With two or more drawdowns, the analysis start and end of the first two are
                // replaced by a point with NaN coordinates. Tests with a single drawdown keep
                // their values.
                if (value.Drawdowns.Count > 1)
                {
                    DataPoint unset = new DataPoint(double.NaN, double.NaN);
                    value.Drawdowns[0].AnalysisStart = unset;
                    value.Drawdowns[1].AnalysisStart = unset;
                    value.Drawdowns[0].AnalysisEnd = unset;
                    value.Drawdowns[1].AnalysisEnd = unset;
                }
            }
        }

        protected override void SetCurrentDrawdown(TimeDrawdown drawdown)
        {
            CurrentDrawdown = drawdown;
            // A non-null drawdown only selects which branch runs. The bound picks always come from
            // drawdowns 0 and 1, so the test must hold at least two drawdowns here.
            if (drawdown != null)
            {
                DrawdownStartToolStripButton.Pick = (_test.Drawdowns[0] as TimeDrawdown).DrawdownStart;
                DrawdownEndToolStripButton.Pick = (_test.Drawdowns[0] as TimeDrawdown).DrawdownEnd;
                SecondDrawdownEndToolStripButton.Pick = (_test.Drawdowns[1] as TimeDrawdown).DrawdownEnd;
                FinalBuildUpToolStripButton.Pick = (_test.Drawdowns[0] as TimeDrawdown).FinalBuildUpPressure;
            }
            else
            {
                // The chained assignment clears all four buttons at once.
                DrawdownStartToolStripButton.Pick =
                    DrawdownEndToolStripButton.Pick =
                    FinalBuildUpToolStripButton.Pick =
                    SecondDrawdownEndToolStripButton.Pick = null;
            }
        }

        /// <summary>
        /// The order is hydrostatic before, hydrostatic after, drawdown start, first end, second
        /// end, then final build-up. The method returns null when the following pick is already set
        /// or the name is not in this list.
        /// </summary>
        protected override Pick GetNextPick(Pick currentPick)
        {
            Pick result = null;
            switch (currentPick.Name)
            {
                case "HydrostaticBefore":
                    if (!_test.HydrostaticAfter.IsSet)
                        result = _test.HydrostaticAfter;
                    break;
                case "HydrostaticAfter":
                    if (!_test.Drawdowns[0].DrawdownStart.IsSet)
                        result = (_test.Drawdowns[0] as TimeDrawdown).DrawdownStart;
                    break;
                case "DrawdownStart":
                    if (!_test.Drawdowns[0].DrawdownEnd.IsSet)
                        result = (_test.Drawdowns[0] as TimeDrawdown).DrawdownEnd;
                    break;
                case "DrawdownEnd":
                    // Both end picks are named DrawdownEnd, so the drawdown index tells them
                    // apart. For example, finishing the end of drawdown 0 while drawdown 1's end
                    // is unset yields drawdown 1's end.
                    if ((currentPick as DrawdownPick).Drawdown.Index == 0 && !_test.Drawdowns[1].DrawdownEnd.IsSet)
                        result = (_test.Drawdowns[1] as TimeDrawdown).DrawdownEnd;
                    else if ((currentPick as DrawdownPick).Drawdown.Index == 1 && !_test.Drawdowns[0].FinalBuildUpPressure.IsSet)
                        result = (_test.Drawdowns[0] as TimeDrawdown).FinalBuildUpPressure;
                    break;
            }
            return result;
        }

        protected override void ResetPicksToolStripButton_Click(object sender, EventArgs e)
        {
            // The whole test is passed to ResetTestPicks, not just the current drawdown.
            ResetTestPicks(_test);
        }
    }
}

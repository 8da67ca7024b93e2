/*
 * Edits the output side of the histogram plot settings: whether output curves are nulled, the
 * summation direction, one threshold row per output curve, and the output curve set. Initialise
 * stores the settings and fills the controls, so it must run before any other member that reads
 * settings. UpdateSettings writes the controls back, and InitializeOutputCurves builds or reuses a
 * curve and a cumulative curve for each row plus one extra pair. The curve set button events set
 * the isCreatingNewCurveSet flag, which the event aggregator handler registered by
 * SubscribeToEvents reads.
 */
using System;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.WinForms.Components;
using System.Collections.Generic;
using PRIRORA.Common.EventAggregation;
using FENVITEC.IP.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.API.Services;
using System.Linq;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    /// <summary>
    /// Editor to configure the output curves
    /// </summary>
    public partial class HistogramPlotOutputEditor : UserControl
    {
        #region Member Variables
        //The Plugin Settings object
        protected HistogramPlotSettings settings;
        /// <summary>
        /// Set while the button's create-new flow is open, so Output_CurveSetCreated adopts a newly
        /// created set only during that flow and ignores sets created elsewhere for the same well.
        /// </summary>
        bool isCreatingNewCurveSet = false;
        #endregion

        #region Public Properties
        /// <summary>
        /// Rows in the order AddControl added them; UpdateSettings and InitializeOutputCurves walk
        /// this list rather than thresholdControl.Controls.
        /// </summary>
        ICollection<HistogramPlotOutputCurve> controls = new List<HistogramPlotOutputCurve>();
        #endregion

        #region Constructor(s)
        public HistogramPlotOutputEditor()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Assigns the settings and populates the controls from them
        /// </summary>
        /// <param name="settings">HistogramPlotSettings to display</param>
        public void Initialise(HistogramPlotSettings settings)
        {
            this.settings = settings;
            PopulateFromSettings();
        }

        /// <summary>
        /// set's the parameters for the settings from the control's properties
        /// </summary>
        public virtual void UpdateSettings()
        {
            // Validation handlers report into errorProvider; if any error remains, none of the
            // settings below are changed.
            this.ValidateChildren();
            if (!ErrorProviderHelper.AreThereAnyErrors(this.errorProvider, this))
            {
                settings.NullOutputCurves = this.chkCurves.Checked;
                if (cbxTopDown.Checked == true)
                {
                    settings.AnalysisDirection = HistogramPlotsAnalysisDirection.TopDown;
                }
                else
                {
                    settings.AnalysisDirection = HistogramPlotsAnalysisDirection.BottomUP;
                }


                // The list from settings.Thresholds is cleared and refilled from every row's value
                // passed through CalculatePlotValue, then assigned back.
                List<float> thresholds = settings.Thresholds;

                thresholds.Clear();
                bool dirty = false;
                foreach (HistogramPlotOutputCurve control in controls)
                {
                    thresholds.Add((float)settings.CalculatePlotValue(control.CurveValue));
                    // Dirty is only ever raised here, never cleared, so a flag already set on
                    // settings survives a pass with no edited rows.
                    if (control.Dirty)
                    {
                        dirty = true;
                    }
                }
                // Sorting ascending makes the stored order independent of row order; for example,
                // rows giving 0.6 and 0.2 store [0.2, 0.6].
                thresholds.Sort();
                settings.Thresholds = thresholds;
                if (dirty)
                {
                    settings.Dirty = true;
                }
            }

        }

        public virtual void PopulateFromSettings()
        {
            btnOutput.Well = settings.Well;
            this.chkCurves.Checked = settings.NullOutputCurves;

            // Any direction other than BottomUP shows Top Down, which matches UpdateSettings
            // mapping an unchecked Top Down back to BottomUP.
            if (settings.AnalysisDirection == HistogramPlotsAnalysisDirection.BottomUP)
            {
                this.cbxBottomUp.Checked = true;
                this.cbxTopDown.Checked = false;
            }
            else
            {
                this.cbxTopDown.Checked = true;
                this.cbxBottomUp.Checked = false;
            }

            if (settings != null)
            {
                List<double> thresholds = settings.MakeThresholds(false);
                if (thresholds.Count > 0)
                {
                    // Rows are added from the last threshold to the first, each named with its
                    // 1-based index, so three thresholds add CutOff3, CutOff2, CutOff1 in that
                    // order. Rows are appended; nothing here removes earlier ones.
                    for (int i = thresholds.Count - 1; i >= 0; i--)
                    {
                        AddControl(i + 1, thresholds[i]);
                    }
                }

                if (settings.OutputCurveSet != null)
                {
                    ChangeOutputCurveSet(settings.OutputCurveSet);
                }
                else
                {
                    // With no set stored, the reference curve's set becomes the default, but
                    // ChangeOutputCurveSet is not called, so rows are not told of it.
                    settings.OutputCurveSet = settings.Tool.GetReferenceCurve().CurveSet;
                }
            }
        }

        private void AddControl(int itemIndex, double curveValue)
        {
            string curveName = "CutOff";
            curveName += itemIndex.ToString();
            HistogramPlotOutputCurve control = new HistogramPlotOutputCurve(curveName, curveValue);
            control.Top = Int32.MaxValue;
            control.Dock = DockStyle.Top;
            // Starting clean means only edits made after population mark settings dirty in
            // UpdateSettings.
            control.Dirty = false;
            thresholdControl.Controls.Add(control);
            controls.Add(control);
        }

        private void ChangeOutputCurveSet(ICurveSet curveSet)
        {
            // The set is stored even with no controls, as the extra curve pair is still written to it.
            settings.OutputCurveSet = curveSet;
            foreach (HistogramPlotOutputCurve control in controls)
            {
                control.ChangeOutputCurveSet(curveSet);
            }
        }

        /// <summary>
        /// Select CurveSet button Complete Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutput_CreateNewCurveSetCompleted(object sender, CurveSetEventArgs e)
        {
            isCreatingNewCurveSet = false;
        }

        /// <summary>
        /// Select CurveSet button Create New CurveSet Event Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutput_CreateNewCurveSetSelected(object sender, EventArgs e)
        {
            isCreatingNewCurveSet = true;
        }

        /// <summary>
        /// Select Curve Set CurveSet SelectedSet Handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOutput_CurveSetSelected(object sender, ICurveSet curveSet)
        {
            // A null selection is ignored and the current output set is kept.
            if (curveSet != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    settings.OutputCurveSet = curveSet;
                    this.ChangeOutputCurveSet(curveSet);
                }
                finally
                {
                    // Restored in finally so the cursor does not stay busy if updating a row
                    // throws.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        protected bool IsCurveSetForCurrentWell(ICurveSet curveSet)
        {
            // A null set counts as not belonging to the current well.
            if (curveSet != null && curveSet.Well == settings.Well )
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Output Curve Set Created Event Handler
        /// </summary>
        /// <param name="e"></param>
        private void Output_CurveSetCreated(FENVITEC.IP.Events.CurveSetEventArgs e)
        {
            if (IsCurveSetForCurrentWell(e.CurveSet) && isCreatingNewCurveSet)
            {
                this.ChangeOutputCurveSet(e.CurveSet);
            }
        }

        public void InitializeOutputCurves()
        {
            // A fresh iterator is taken from the well on each call, and both output lists are
            // cleared, so repeated calls do not pile up curves.
            this.settings.OutputIterator = this.settings.Well.GetCurveDataIterator();

            ICurve c = this.settings.Tool.GetReferenceCurve();

            settings.OutputCurves.Clear();
            settings.CumOutputCurves.Clear();

            string curveName;
            string cumCurveName;
            int itemIndex = 1;
            string rootCurveName = "";

            // The trimmed root name prefixes every curve name; an empty box leaves the row names
            // unchanged.
            rootCurveName = txtRootCurve.Text.Trim();
            foreach (HistogramPlotOutputCurve control in controls)
            {
                curveName = rootCurveName + control.CurveName;
                cumCurveName = rootCurveName + control.CumCurveName;
                AddCurvesToOutputIterator(curveName, cumCurveName, c);
                itemIndex++;

            }
            // After the loop itemIndex is one past the row count: with three rows it is 4, giving
            // "<root>CutOff4" and "<root>CumCutOff4", so n rows produce n+1 curve pairs.
            curveName = rootCurveName + "CutOff";
            curveName += itemIndex.ToString();
            cumCurveName = rootCurveName + "Cum";
            cumCurveName = cumCurveName + "CutOff" + itemIndex.ToString();
            AddCurvesToOutputIterator(curveName, cumCurveName, c);
            // Runs after every curve has been added to the iterator.
            settings.SetOutputIteratorReferenceCurve();
        }

        public ICurve GetCurve(string curveName, ICurve referenceCurve)
        {
            ICurve newCurve = null;

            // Names match case-insensitively; an existing curve is reused and is only nulled when
            // NullOutputCurves is set.
            foreach (ICurve activeCurve in settings.OutputCurveSet.Curves)
            {
                if (activeCurve.DisplayName.ToLower() == curveName.ToLower())
                {
                    newCurve = activeCurve;
                    break;
                }
            }
            if (newCurve == null)
            {
                int yDimension;
                int xDimension;
                int zDimension;
                // Only 1/spacing is rounded before multiplying: reference spacing 0.3 and
                // YDimension 100 give 3*100 = 300, and output spacing 0.3 would then give 90. The
                // equal-spacing case below overrides this with 100.
                yDimension = (int)Math.Round(1d / referenceCurve.CurveSet.Spacing, MidpointRounding.AwayFromZero) * referenceCurve.YDimension;
                xDimension = (int)Math.Round(yDimension * settings.OutputCurveSet.Spacing, MidpointRounding.AwayFromZero);
                zDimension = 1;
                if (referenceCurve.CurveSet.Spacing == settings.OutputCurveSet.Spacing)
                {
                    xDimension = referenceCurve.YDimension;
                }

                newCurve = settings.OutputCurveSet.NewArrayCurve(curveName, zDimension, xDimension, false);
            }
            else if( settings.NullOutputCurves)
            {
                newCurve.NullCurve();
            }
            // Units are set on every returned curve, whether it is new or reused.
            newCurve.Units = "v/v";

            return newCurve;
        }

        public void AddCurvesToOutputIterator(string curveName, string cumCurveName, ICurve referenceCurve)
        {
            ICurve newCurve = GetCurve(curveName, referenceCurve);
            if (newCurve != null)
            {
                settings.OutputCurves.Add(newCurve);
                // Contains keeps a reused curve from entering the iterator twice. The OutputCurves
                // and CumOutputCurves lists are filled without that check.
                if (!settings.OutputIterator.Contains(newCurve))
                {
                    settings.OutputIterator.Add(newCurve);
                }
            }

            ICurve cumCurve = GetCurve(cumCurveName, referenceCurve);
            if ( cumCurve != null )
            {
                settings.CumOutputCurves.Add(cumCurve);
                if (!settings.OutputIterator.Contains(cumCurve))
                {
                    settings.OutputIterator.Add(cumCurve);
                }
            }
        }

        public void UnSubscribeToEvents()
        {
            // The service is looked up on each call, and the same handler method is passed, so
            // this undoes the subscription made by SubscribeToEvents.
            var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            QueuedEvent<Events.CurveSetEventArgs> createdCurveSetEvent = eventAggregator.GetEvent<Events.CurveSetCreatedEvent>();
            createdCurveSetEvent.Unsubscribe(Output_CurveSetCreated);
        }

        public void SubscribeToEvents()
        {
            var eventAggregator = ServiceContainer.Instance.GetService<IEventAggregator>();
            QueuedEvent<Events.CurveSetEventArgs> createdCurveSetEvent = eventAggregator.GetEvent<Events.CurveSetCreatedEvent>();
            createdCurveSetEvent.Subscribe(Output_CurveSetCreated);
        }
    }
}

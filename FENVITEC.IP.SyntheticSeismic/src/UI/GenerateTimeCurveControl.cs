/*
 * Collects the inputs for generating one-way and two-way time curves from a sonic or velocity
 * curve in the active well. The curves are calibrated either by a replacement velocity at a
 * reference depth or by check shot depth-time pairs. Initialize must run first: it resolves the
 * working well, subscribes to application events, fills the curve combo boxes and restores the
 * newest saved settings or defaults. Edits funnel into ReValidate, which reads the form through
 * GetParameters, runs the parameter validator against the well, paints three error providers and
 * sets IsValid. Run hands the read parameters to a BackgroundWorker that calls
 * TimeCurveGenerationManager. The isCodeChangingData, runInProgress and parentFormHasFocus flags
 * gate revalidation and deferred curve refreshes, and Close auto-saves before it unsubscribes and
 * disposes.
 */
using System;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.Services;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.SyntheticSeismic.Enums.Extensions;
using FENVITEC.IP.SyntheticSeismic.Logic;
using FENVITEC.IP.SyntheticSeismic.Logic.CalculationManagers;
using FENVITEC.IP.SyntheticSeismic.Logic.Validation;
using FENVITEC.IP.SyntheticSeismic.Management;
using FENVITEC.IP.SyntheticSeismic.UI.HelperManagers;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.IP.UI.WinForms.ControlInterfaces;
using FENVITEC.IP.Units;
using FENVITEC.Utils.Units;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CurveUtils = FENVITEC.IP.Core.Utils.CurveUtils;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
    public partial class GenerateTimeCurveControl : SyntheticSeismicBaseControl, ISyntheticSeismicTimeCurve, IControlBase
    {
        /// <summary>
        /// Unit symbols taken from the unit catalogue when the control is built. SetControlDefaults
        /// uses them as the first text of the output time units, the check shot time units and the
        /// replacement velocity units.
        /// </summary>
        private string defaultTimeUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Time).Symbol;
        private string defaultReplacementVelocityUnits = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.VerticalVelocity).Symbol;
        /// <summary>
        /// Name of the settings entry written by AutoSaveSettings on Close. An existing entry with
        /// this name is replaced in place, so repeated closes do not keep adding entries.
        /// </summary>
        private const string autoSaveSettingsName = "Auto_Save";
        /// <summary>
        /// Log reading value treated as absent when SetReplacementVelocityDepth looks for the first
        /// real sample. It is compared with an exact inequality, so only this precise value is
        /// skipped.
        /// </summary>
        private const double NullValue = -999.0;
        /// <summary>
        /// Largest absolute difference allowed between a depth curve's first and last values and
        /// its TopDepth and BottomDepth for CurveValuesIndicateMeasuredDepth to treat the curve as
        /// measured depth.
        /// </summary>
        private const double measuredDepthTolerance = 0.001;
        /// <summary>
        /// Curve type string used to spot depth curves among changed curves. It is also the plain
        /// grid header text when the check shot depth reference type is Other.
        /// </summary>
        private const string depthCurveType = "Depth";
        private const string defaultOneWayTimeCurveName = "OWT";
        private const string defaultTwoWayTimeCurveName = "TWT";
        /// <summary>
        /// Matches any name holding two colons with anything between them, or any name ending in a
        /// colon. For example, "Set:Sub:OWT" and "OWT:" match and produce an error, while "Set:OWT"
        /// does not, because a single colon separates the curve set from the curve name.
        /// </summary>
        private const string regexInvalidCurveName = ":.*:|:$";
        /// <summary>
        /// Decimal places used to round the suggested replacement depth. When rounding goes down,
        /// the step added back is 10^-2, which is 0.01.
        /// </summary>
        private const int replacementVelocityDepthDigits = 2;

        /// <summary>
        /// False while a child dialog such as new curve set creation holds focus. Curve events then
        /// only set curvesChangedResponseRequired, and the refresh is done later by
        /// SetParentFocus(true).
        /// </summary>
        private bool parentFormHasFocus = true;
        /// <summary>
        /// Cursor saved before a run so that worker_RunWorkerCompleted can restore it in place of
        /// the wait cursor.
        /// </summary>
        private Cursor currentCursor = Cursors.Default;

        /// <summary>
        /// Stays false until the first Run. Before then, ReValidate and the grid's row check do
        /// nothing, so no error icons appear while the form is being filled in.
        /// </summary>
        private bool _shouldValidate;
        /// <summary>
        /// Set around programmatic SetParameters calls, so the TextChanged handlers they fire do
        /// not validate a half-filled form. Each caller revalidates once afterwards.
        /// </summary>
        private bool isCodeChangingData;
        /// <summary>
        /// Set while pasting, so RowEnter events raised as cells are filled do not validate a
        /// half-pasted grid.
        /// </summary>
        private bool _isPastingCheckshotData;
        /// <summary>
        /// True between choosing "create new set" on the output set button and that action
        /// completing. Only during this window does a CurveSetCreated event rename the output
        /// curves to the new set.
        /// </summary>
        private bool isCreatingNewCurveSet;
        /// <summary>
        /// Written by PerformRun on the worker thread and read on the UI thread. While it is true,
        /// revalidation, curve and curve set event handling, TVD updates and CanClose are all
        /// blocked.
        /// </summary>
        private bool runInProgress;
        /// <summary>
        /// Curve set chosen with the selector button. It is passed to every CurveComboBox.Populate
        /// call and is cleared when that set is being deleted.
        /// </summary>
        private ICurveSet selectedCurveSet;
        /// <summary>
        /// Records that curve or curve set changes arrived while the parent form lacked focus.
        /// SetParentFocus then repopulates once when focus comes back.
        /// </summary>
        private bool curvesChangedResponseRequired;
        /// <summary>
        /// Last curve handled by RespondToSonicOrVelocityCurveChange. The replacement depth and the
        /// input units are reset only when the resolved curve differs from this one. SetParameters
        /// clears it, so the next selection counts as a change.
        /// </summary>
        private ICurve selectedSonicOrVelocityCurve;

        #region Control Event Interface Implementation

        // Interface method implementation for close events when this user control is hosted in a form.
        private CloseHostDelegate _CloseHost;
        // Interface method implementation for title settings when this user control is hosted in a form.
        private SetHostTitleDelegate _SetHostTitle;
        /// <summary>
        /// Host callback that applies the minimum size. InitializeUI calls it only when a host has
        /// assigned one.
        /// </summary>
        private SetHostMinimumSizeDelegate _SetHostMinimumSize;
        /// <summary>
        /// Result of the most recent TryGetValidParameters call. PerformRun runs the generation
        /// only when this is true.
        /// </summary>
        private bool _isValid;

        /// <summary>
        /// Set only by TryGetValidParameters. It is true when the last validation found no error of
        /// type Error; warnings and information messages do not make it false.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds the designer controls, adds header sorting at run time and makes every nested
        /// control revalidate when it loses focus. The well and event wiring waits for Initialize.
        /// </summary>
        public GenerateTimeCurveControl()
        {
            InitializeComponent();

            // Sorting relies on CheckshotRowComparer, so it is attached only at run time and never
            // inside the designer.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                AddCheckshotDataSorting();
            }

            // Covers every descendant, including controls nested inside the group boxes. The walk
            // happens once, so only controls that exist after InitializeComponent get the
            // LostFocus hook.
            var children = GetDescendantsRecursively(this);
            foreach (var child in children)
            {
                child.LostFocus += ((object o, EventArgs e) => ReValidate());
            }

        }

        /// <summary>
        /// Triggers re-validation of user input when data changes are complete.
        /// </summary>
        private void ReValidate()
        {
            // All three gates must pass: validation has been enabled by a first Run, no
            // programmatic fill is under way, and no background run is reading the form. The
            // returned parameters are discarded; only the error icons and IsValid change.
            if (_shouldValidate && !isCodeChangingData && !runInProgress)
            {
                TryGetValidParameters();
            }
        }


        /// <summary>
        /// Returns the direct children first and then each child's descendants through recursion.
        /// The query is lazy, so it reflects the control tree at the moment it is enumerated.
        /// </summary>
        private IEnumerable<Control> GetDescendantsRecursively(Control control)
        {
            var controls = control.Controls.OfType<Control>();

            return controls.Concat(controls.SelectMany(GetDescendantsRecursively));
        }

        #region Control Event Handlers

        /// <summary>
        /// Both radio buttons sit in the same container, so checking one unchecks the other and
        /// both handlers run. Each handler enables only its own group box, which leaves exactly one
        /// calibration group enabled.
        /// </summary>
        private void radioButtonVelocityCalibration_CheckedChanged(object sender, EventArgs e)
        {
            //Reset the visible state of cal groups.
            groupBoxReplacementVelocity.Enabled = radioButtonVelocityCalibration.Checked;

            //Check validity.
            ReValidate();
        }

        private void radioButtonCheckShotCalibration_CheckedChanged(object sender, EventArgs e)
        {
            //Reset the visible state of cal groups.
            groupBoxCheckShot.Enabled = radioButtonCheckShotCalibration.Checked;

            //Check validity.
            ReValidate();
        }

        /// <summary>
        /// Load/Save only opens a context menu below the button; the four menu items do the actual
        /// loading and saving.
        /// </summary>
        private void buttonLoadSave_Click(object sender, EventArgs e)
        {
            HandleLoadSaveButtonEvent();
        }

        /// <summary>
        /// Pressing Enter on the focused button does the same as clicking it; the other button
        /// KeyDown handlers follow the same pattern.
        /// </summary>
        private void buttonLoadSave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                HandleLoadSaveButtonEvent();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            RequestClose();
        }

        private void buttonClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                RequestClose();
            }
        }

        /// <summary>
        /// Passes the current, unvalidated form state to the dialog by reference. The collected
        /// errors are not checked, so settings with input errors can still be saved to the well.
        /// </summary>
        private void toolStripMenuItemSaveWell_Click(object sender, EventArgs e)
        {
            List<ValidationError<GenerateTimeCurveErrorElement>> errors = new List<ValidationError<GenerateTimeCurveErrorElement>>();
            IFormSettings parameters = GetParameters(errors);
            LoadSaveForm.Display(WorkingWell, UI.Enums.LoadSaveFormType.SaveTimeCurveSettings, ref parameters);
        }

        /// <summary>
        /// Passes the current state in so the dialog has a parameter object it can replace. Only
        /// when the result is OK is the returned object, cast to GenerateTimeCurveParameters,
        /// applied to the form.
        /// </summary>
        private void toolStripMenuItemLoadWell_Click(object sender, EventArgs e)
        {
            List<ValidationError<GenerateTimeCurveErrorElement>> errors = new List<ValidationError<GenerateTimeCurveErrorElement>>();
            IFormSettings parameters = GetParameters(errors);
            DialogResult result = LoadSaveForm.Display(WorkingWell, UI.Enums.LoadSaveFormType.LoadTimeCurveSettings, ref parameters);
            if (result == DialogResult.OK)
            {
                // Held true across SetParameters so its many TextChanged events skip validation.
                // The finally restores the flag even if applying fails, and a single ReValidate
                // follows.
                isCodeChangingData = true;
                try
                {
                    SetParameters((GenerateTimeCurveParameters)parameters);
                }
                finally
                {
                    isCodeChangingData = false;
                }

                ReValidate();
            }
        }

        private void toolStripMenuItemSaveFile_Click(object sender, EventArgs e)
        {
            SaveSettingsToFile();
        }

        private void toolStripMenuItemLoadFile_Click(object sender, EventArgs e)
        {
            LoadSettingsFromFile();
        }

        /// <summary>
        /// Renames the output combo box texts to the chosen set, but leaves selectedCurveSet
        /// unchanged.
        /// </summary>
        private void curveSetButtonOutputSet_CurveSetSelected(object sender, ICurveSet curveSet)
        {
            SetSelectedCurveSet(curveSet);
        }

        /// <summary>
        /// Marks the form as unfocused while the create-new-set dialog runs, which defers curve
        /// refreshes. It also arms GenerateTimeCurveControl_CurveSetCreated to adopt the new set.
        /// </summary>
        private void curveSetButtonOutputSet_CreateNewCurveSetSelected(object sender, EventArgs e)
        {
            isCreatingNewCurveSet = true;
            parentFormHasFocus = false;
        }

        /// <summary>
        /// Sets the focus flag directly without calling SetParentFocus. Any deferred refresh
        /// therefore waits for the next SetParentFocus(true), for example when a control is
        /// entered.
        /// </summary>
        private void curveSetButtonOutputSet_CreateNewCurveSetCompleted(object sender, CurveSetEventArgs e)
        {
            isCreatingNewCurveSet = false;
            parentFormHasFocus = true;
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            HandleRunButtonEvent();
        }

        private void buttonRun_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                HandleRunButtonEvent();
            }
        }

        /// <summary>
        /// Performs UI updating after a calculation has been completed
        /// </summary> 
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // This is needed so that cross-thread calls will work.

            this.Invoke(new Action(() => this.Cursor = currentCursor));

            // When the run has completed, RunWorkerCompleted (this event) fires.
            // This method then invokes the UI updating action in the
            // UI thread - this step is *necessary* because this method
            // cannot by itself change any UI elements.
            if ((bool)e.Result)
            {
                // e.Result is the flag PerformRun writes in its finally block. It is false when
                // validation failed or generation threw, so only a successful run refreshes the
                // combo boxes and checks the new curves.
                this.Invoke(new System.Action(PerformRunCompleteActions));
            }
        }

        /// <summary>
        /// Repopulating with the current filter checkbox state makes the newly written time curves
        /// selectable. Revalidation here is not blocked, because PerformRun clears runInProgress
        /// before the completion event fires.
        /// </summary>
        private void PerformRunCompleteActions()
        {
            // Need to re-populate the combo boxes to show the new curves
            // Only override applyFilter if it differs
            PopulateCurveComboBoxes(this.Controls, curveTypeFilterCheckBox.Checked);

            // Re-validate to enable/disable controls as appropriate now.
            ReValidate();

            // Runs after repopulation, so the selected items it checks are curves from the
            // refreshed combo boxes.
            CheckTimeCurves();
        }

        /// <summary>
        /// Checks only one curve: the one-way curve if one is selected, otherwise the two-way
        /// curve. With neither selected, the result stays Okay and no warning is shown.
        /// </summary>
        private void CheckTimeCurves()
        {
            ValidationHelper.CurveMonotonicResult result = ValidationHelper.CurveMonotonicResult.Okay;
            if (comboBoxOneWayCurve.SelectedItem != null)
            {
                result = ValidationHelper.ValidateCurveMonotonicity(comboBoxOneWayCurve.SelectedItem as ICurve);
            }
            else if (comboBoxTwoWayCurve.SelectedItem != null)
            {
                result = ValidationHelper.ValidateCurveMonotonicity(comboBoxTwoWayCurve.SelectedItem as ICurve);
            }
            // Any result other than Okay triggers the same warning, whatever the specific failure
            // was.
            if (result != ValidationHelper.CurveMonotonicResult.Okay)
            {
                MessageBox.Show("The calculated time curve(s) are invalid so can not be used for a synthetic analysis. Please check your calibration and other input data.", 
                    "Generate time curve", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The TVD button only opens a menu that offers the quick vertical-well form or the full
        /// TVD setup form.
        /// </summary>
        private void generateTvdCurveButton_Click(object sender, EventArgs e)
        {
            HandleGenerateTvdButtonEvent();
        }

        private void generateTimeCurveButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                HandleGenerateTvdButtonEvent();
            }
        }

        /// <summary>
        /// The "Any well (advanced setup)" menu item is wired to this handler.
        /// </summary>
        private void deviatedWellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowTvdCreateForm();
        }

        private void verticalWellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowVerticalTvdCreateForm();
        }

        private void buttonCheckShotPaste_Click(object sender, EventArgs e)
        {
            PasteClipboardDataIntoSelectedCells();
        }

        private void buttonCheckShotPaste_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                PasteClipboardDataIntoSelectedCells();
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearCheckshotDataGrid();
        }

        private void buttonClear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ClearCheckshotDataGrid();
            }
        }

        /// <summary>
        /// Delete either blanks values or removes whole rows, depending on how many columns the
        /// selection spans; see DeleteSelectedCells.
        /// </summary>
        private void dataGridViewCheckShot_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedCells();
            }
        }

        /// <summary>
        /// Choosing Sonic or Velocity swaps the unit list offered for the input curve. It also sets
        /// the input curve combo's type filter to the enum name.
        /// </summary>
        private void comboBoxInputCurveType_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedCurveType = (InputCurveType)comboBoxInputCurveType.SelectedItem;
            if (selectedCurveType == InputCurveType.Sonic)
            {
                UIHelper.PopulateComboBoxFromString(comboBoxSonicOrVelocityUnits, SyntheticSeismicManager.acceptedSonicUnits);
            }
            else
            {
                UIHelper.PopulateComboBoxFromString(comboBoxSonicOrVelocityUnits, SyntheticSeismicManager.acceptedVelocityUnits);
            }

            ApplyCurveTypeFilter(selectedCurveType, curveComboBoxSonicOrVelocity);
        }

        /// <summary>
        /// Wired to RowEnter, so every move into a row rechecks the whole grid. Only the first grid
        /// error is shown on the grid's error icon.
        /// </summary>
        private void dataGridViewCheckShot_RowValidate(object sender, DataGridViewCellEventArgs e)
        {
            if (_shouldValidate && !_isPastingCheckshotData)
            {
                List<ValidationError<GenerateTimeCurveErrorElement>> errors = new List<ValidationError<GenerateTimeCurveErrorElement>>();
                GetGridContents(errors);
                if (errors.Count > 0)
                {
                    errorProviderError.SetError(dataGridViewCheckShot, errors[0].DescriptionForUser);
                    return;
                }
                
                GenerateTimeCurveParameters parameters = new GenerateTimeCurveParameters();
                parameters.CheckshotDepthReferenceCurveNo = UIHelper.GetComboBoxCurveNo(comboBoxCheckshotDepthReference, WorkingWell);
                parameters.InputSonicOrVelocityCurveNo = UIHelper.GetComboBoxCurveNo(curveComboBoxSonicOrVelocity, WorkingWell);
                parameters.CheckshotDepthUnits = UIHelper.GetComboBoxUnits(comboBoxCheckshotDepthUnits);
                
                if (errors.Count > 0)
                {
                    errorProviderError.SetError(dataGridViewCheckShot, errors[0].DescriptionForUser);
                    return;
                }

                // Setting an empty string removes the grid's error icon once the grid contents
                // parse.
                errorProviderError.SetError(dataGridViewCheckShot, string.Empty);
            }
        }

        /// <summary>
        /// A list selection and typed text both resolve the combo's text to a curve; see
        /// RespondToSonicOrVelocityCurveChange.
        /// </summary>
        private void curveComboBoxSonicOrVelocity_SelectedIndexChanged(object sender, EventArgs e)
        {
            RespondToSonicOrVelocityCurveChange();
        }

        private void curveComboBoxSonicOrVelocity_TextUpdate(object sender, EventArgs e)
        {
            RespondToSonicOrVelocityCurveChange();
        }

        /// <summary>
        /// Only records the chosen set; the combo boxes use it at their next repopulation.
        /// </summary>
        private void GenerateTimeCurveControl_SelectedCurveSetChanged(object sender, CurveSetChangedEventArgs e)
        {
            selectedCurveSet = e.CurveSet;
        }

        private void comboBoxCheckshotDepthReference_SelectedIndexChanged(object sender, EventArgs e)
        {
            RespondToCheckShotDepthReferenceChange();
        }

        private void comboBoxCheckshotDepthReference_TextUpdate(object sender, EventArgs e)
        {
            RespondToCheckShotDepthReferenceChange();
        }

        /// <summary>
        /// SubscribeControlsToOnEnterEvent wires this to Enter on every control. Entering any
        /// control counts as the form regaining focus, which runs any deferred repopulation.
        /// </summary>
        private void OnEnterControl_EventHandler(object sender, EventArgs e)
        {
            SetParentFocus(true);
        }

        /// <summary>
        /// This handler and the TextChanged handlers below all route to ReValidate, which does
        /// nothing until the first Run.
        /// </summary>
        private void comboBoxInputCurveType_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void curveComboBoxSonicOrVelocity_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void comboBoxSonicOrVelocityUnits_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void curveComboBoxInputDepthReference_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void comboBoxOneWayCurve_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void comboBoxTwoWayCurve_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void comboBoxOutputTimeUnits_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        /// <summary>
        /// The two text boxes revalidate on Leave rather than on every keystroke.
        /// </summary>
        private void textBoxReplacementVelocityValue_Leave(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void textBoxReplacementDepth_Leave(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void comboBoxReplacementVelocityUnits_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void comboBoxReplacementVelocityReferenceDepthUnits_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void comboBoxReplacementVelocityDepthReferenceCurve_TextChanged(object sender, EventArgs e)
        {
            ReValidate();
        }

        private void comboBoxCheckshotDepthReference_TextChanged(object sender, EventArgs e)
        {
             ReValidate();
        }

        private void comboBoxCheckshotDepthUnits_TextChanged(object sender, EventArgs e)
        {
             ReValidate();
        }

        private void comboBoxCheckShotTimeType_TextChanged(object sender, EventArgs e)
        {
             ReValidate();
        }

        private void comboBoxCheckShotTimeUnits_TextChanged(object sender, EventArgs e)
        {
             ReValidate();
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// Fires when the user changes active well
        /// </summary>
        /// <param name="e"></param>
        private void GenerateTimeCurveControl_ActiveWellChanged(WellEventArgs e)
        {
            // Controls are enabled only while the active well is this control's working well.
            // Switching to another well disables everything except Close, and switching back
            // re-enables them.
            bool enabled = e.Well != null && e.Well == WorkingWell.Well;
            SetControlsEnabled(enabled);
        }

        /// <summary>
        /// Fires when the user attempts to close the Well in which a change was made
        /// </summary>
        /// <param name="e"></param>
        private void GenerateTimeCurveControl_WellClosed(WellEventArgs e)
        {
            // Closing the working well closes the host; closing any other well is ignored.
            if (e.Well != null && e.Well == WorkingWell.Well)
            {
                RequestClose();
            }
        }

        private void GenerateTimeCurveControl_CurvesChanged(CurveEventArgs e)
        {
            // Shared by the curve created, renamed and name-assigned events. Events for other
            // wells, or events arriving during a run, are ignored; after a run, the completion
            // handler repopulates instead.
            if (IsCurveForCurrentWell(e.Curve) && !runInProgress)
            {
                if (parentFormHasFocus)
                {
                    PopulateCurveComboBoxes(this.Controls);
                    //Update TVD Textbox
                    if (e.Curve.CurveType == depthCurveType)
                    {
                        // Any changed curve of type Depth becomes the input TVD selection.
                        UpdateTvdCurve(e.Curve);
                    }
                }
                else
                {
                    // The refresh is deferred until SetParentFocus(true).
                    curvesChangedResponseRequired = true;
                }
            }
        }

        private void GenerateTimeCurveControl_CurveSetCreated(CurveSetEventArgs e)
        {
            // Adopts a new set only when this control asked for it through the output set button,
            // so sets created elsewhere do not rename the output curves.
            if (IsCurveSetForCurrentWell(e.CurveSet) && (!runInProgress) && (isCreatingNewCurveSet) )
            {
                SetSelectedCurveSet(e.CurveSet);
            }
        }

        private void GenerateTimeCurveControl_CurveSetDeleting(CurveSetEventArgs e)
        {
            if (IsCurveSetForCurrentWell(e.CurveSet) && !runInProgress)
            {
                // Compares sets by ID. If the deleted set is the selector's set, the filter is
                // cleared and the selector is hidden and unchecked, so later repopulations no
                // longer refer to that set.
                if ((selectedCurveSet != null) && (e.CurveSet.ID == selectedCurveSet.ID))
                {
                    selectedCurveSet = null;
                    curveSetSelectorButton.HideSelector();
                    curveSetSelectorButton.Checked = false;
                }
                if (parentFormHasFocus)
                {
                    PopulateCurveComboBoxes(this.Controls);
                }
                else
                {
                    curvesChangedResponseRequired = true;
                }
            }
        }

        private void GenerateTimeCurveControl_CurveDeleted(CurveDeletedEventArgs e)
        {
            // Unlike the other curve handlers, this one matches on the event's Well rather than on
            // a curve.
            if (e.Well != null && e.Well == WorkingWell.Well && !runInProgress)
            {
                if (parentFormHasFocus)
                {
                    this.PopulateCurveComboBoxes(this.Controls);
                }
                else
                {
                    curvesChangedResponseRequired = true;
                }
            }
        }

        private void GenerateTimeCurveControl_TvdCurveChanged(CurveEventArgs e)
        {
            // Forwards without filtering; UpdateTvdCurve itself ignores other wells and runs in
            // progress.
            UpdateTvdCurve(e.Curve);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Order matters here. WorkingWell is resolved first because every later step reads it. The
        /// input type data source is set before InitialiseControls selects Sonic in it. Enter
        /// handlers are attached last, over the fully built control tree.
        /// </summary>
        private void InitializeUI()
        {
            // The connected database's active well becomes the working well. The control stays
            // bound to it; later active-well changes only enable or disable the controls.
            IDatabase db = new FenleVexAPI().GetService<IDatabaseFactory>().GetConnectedDatabase();
            WorkingWell = Manager.GetWell(db.ActiveWell);

            SubscribeToEvents();

            SetTitle(WorkingWell.Well);
            if (_SetHostMinimumSize != null)
            {
                _SetHostMinimumSize(this.MinimumSize.Width, this.MinimumSize.Height);
            }

            this.curveSetSelectorButton.Well = WorkingWell.Well;
            this.curveSetButtonOutputSet.Well = WorkingWell.Well;

            // Selector changes update selectedCurveSet, which later repopulations pass to each
            // curve combo.
            this.curveSetSelectorButton.CurveSetChanged += new CurveSetSelectorButton.CurveSetChangedHandler(GenerateTimeCurveControl_SelectedCurveSetChanged);

            // Only the information and warning providers are passed here; the error provider keeps
            // its designer setup.
            UIHelper.InitializeErrorProviders(this.errorProviderInformation, this.errorProviderWarning);

            SetInputCurveComboBoxDataSource();

            this.PopulateCurveComboBoxes(this.Controls);

            InitialiseControls();

            SubscribeControlsToOnEnterEvent(this.Controls);
        }

        /// <summary>
        /// Recurses so that controls inside group boxes also report Enter, walking the live
        /// Controls collections directly.
        /// </summary>
        private void SubscribeControlsToOnEnterEvent(Control.ControlCollection controls)
        {
            foreach(Control control in controls)
            {                
                control.Enter += OnEnterControl_EventHandler;
                if (control.HasChildren)
                {
                    SubscribeControlsToOnEnterEvent(control.Controls);
                }
            }
        }

        private void InitialiseControls()
        {
            // Any saved entry, including the auto-save written by a previous Close, restores the
            // newest settings instead of applying defaults.
            if (WorkingWell.SavedFormSettings.GenerateTimeCurveFormSettings.Count > 0)
            {
                LoadPreviouslySavedSettings();
            }
            else
            {
                SetControlDefaults();
            }
        }

        private void SetControlDefaults()
        {
            string wellDepthUnits = WorkingWell.Well.DepthCurveUnits;
            // Selecting Sonic fires SelectedIndexChanged, which loads the sonic unit list and type
            // filter before the sonic curve and its units are set.
            comboBoxInputCurveType.SelectedItem = InputCurveType.Sonic;
            ICurve sonicCurve = WorkingWell.Well.FindCurve("@Sonic");
            ICurve depthCurve = null;
            if (sonicCurve != null)
            {
                // The default sonic curve is the one named "@Sonic" in the well root.
                UIHelper.SelectCurveComboBoxItem(sonicCurve.ID, curveComboBoxSonicOrVelocity, WorkingWell);
                comboBoxSonicOrVelocityUnits.Text = sonicCurve.Units;
                depthCurve = sonicCurve.CurveSet.DepthCurve;
            }
            ICurve tvdCurve = WorkingWell.Well.TVDCurve;
            if (tvdCurve != null)
            {
                // The default TVD curve is the well.TVDCurve.  If there is none, leave combobox blank.
                UIHelper.SelectCurveComboBoxItem(tvdCurve.ID, curveComboBoxInputDepthReference, WorkingWell);
            }
            
            // Output names default to OWT and TWT with no set prefix; GetParameters later splits
            // any "Set:Name" text.
            comboBoxOneWayCurve.Text = defaultOneWayTimeCurveName;
            comboBoxTwoWayCurve.Text = defaultTwoWayTimeCurveName;
            comboBoxOutputTimeUnits.Text = defaultTimeUnits;
            comboBoxReplacementVelocityUnits.Text = defaultReplacementVelocityUnits;

            if (depthCurve != null)
            {
                UIHelper.SelectCurveComboBoxItem(depthCurve.ID, comboBoxReplacementVelocityDepthReferenceCurve, WorkingWell);
                // Fills the replacement depth from the first non-null sonic reading and sets its
                // units from that curve set's depth curve.
                SetReplacementVelocityDepth(sonicCurve);
            }
            else
            {
                comboBoxReplacementVelocityReferenceDepthUnits.Text = wellDepthUnits;
            }
            comboBoxCheckShotTimeUnits.Text = defaultTimeUnits;
            // Index 0 is "One way" in the designer's item list.
            comboBoxCheckShotTimeType.SelectedIndex = 0;
            if (depthCurve != null)
            {
                comboBoxCheckshotDepthUnits.Text = depthCurve.Units;
                UIHelper.SelectCurveComboBoxItem(depthCurve.ID, comboBoxCheckshotDepthReference, WorkingWell);
            }
            else
            {
                comboBoxCheckshotDepthUnits.Text = wellDepthUnits;
            }
        }

        /// <summary>
        /// Keeps only the Sonic and Velocity values, so other enum members never appear. The order
        /// follows Enum.GetValues, which sorts by underlying value.
        /// </summary>
        private void SetInputCurveComboBoxDataSource()
        {
            // Vertical velocity or sonic are acceptable inputs for this control
            var inputCurveTypes = new List<InputCurveType>();
            foreach (InputCurveType curveType in Enum.GetValues(typeof(InputCurveType)))
            {
                switch (curveType)
                {
                    case InputCurveType.Sonic:
                    case InputCurveType.Velocity:
                        inputCurveTypes.Add(curveType);
                        break;
                    // No default cause unnecessary warning
                }
            }
            //  Data source for comboBoxInputCurveType
            comboBoxInputCurveType.DataSource = inputCurveTypes;
        }

        /// <summary>
        /// The menu opens just below the button's bottom-left corner.
        /// </summary>
        private void HandleGenerateTvdButtonEvent()
        {
            contextMenuStripCreateTvd.Show(this.generateTimeCurveButton, 0, generateTimeCurveButton.Height);
        }

        /// <summary>
        /// Saves the cursor, permanently enables validation and hands the run to a new
        /// BackgroundWorker. PerformRun does the work off the UI thread, and
        /// worker_RunWorkerCompleted restores the cursor.
        /// </summary>
        private void HandleRunButtonEvent()
        {
            if (!runInProgress)
            {
                currentCursor = this.Cursor;
                // From the first Run onwards, every edit revalidates.
                _shouldValidate = true;
                var worker = new BackgroundWorker();
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                worker.DoWork += new DoWorkEventHandler(PerformRun);
                worker.RunWorkerAsync();
                this.Cursor = Cursors.WaitCursor;
            }
        }

        private void HandleLoadSaveButtonEvent()
        {
            contextMenuStripLoadSave.Show(this.buttonLoadSave, 0, buttonLoadSave.Height);
        }

        /// <summary>
        /// Each subscription here has a matching Unsubscribe in UnsubscribeFromEvents, which Close
        /// calls. Adding an event means adding it to both methods.
        /// </summary>
        private void SubscribeToEvents()
        {
            var eventAggregator =
                ServiceContainer.Instance.GetService<IEventAggregator>();
            eventAggregator.GetEvent<WellActiveChangedEvent>().Subscribe(GenerateTimeCurveControl_ActiveWellChanged);
            eventAggregator.GetEvent<WellClosingEvent>().Subscribe(GenerateTimeCurveControl_WellClosed);
            eventAggregator.GetEvent<CurveCreatedEvent>().Subscribe(GenerateTimeCurveControl_CurvesChanged);
            eventAggregator.GetEvent<CurveNameChangedEvent>().Subscribe(GenerateTimeCurveControl_CurvesChanged);
            eventAggregator.GetEvent<CurveNameAssignedEvent>().Subscribe(GenerateTimeCurveControl_CurvesChanged);
            eventAggregator.GetEvent<CurveDeletedEvent>().Subscribe(GenerateTimeCurveControl_CurveDeleted);
            eventAggregator.GetEvent<CurveSetCreatedEvent>().Subscribe(GenerateTimeCurveControl_CurveSetCreated);
            eventAggregator.GetEvent<CurveSetDeletingEvent>().Subscribe(GenerateTimeCurveControl_CurveSetDeleting);
            eventAggregator.GetEvent<WellTvdCurveChangedEvent>().Subscribe(GenerateTimeCurveControl_TvdCurveChanged);
        }

        private void UnsubscribeFromEvents()
        {
            var eventAggregator =
                ServiceContainer.Instance.GetService<IEventAggregator>();
            eventAggregator.GetEvent<WellActiveChangedEvent>().Unsubscribe(GenerateTimeCurveControl_ActiveWellChanged);
            eventAggregator.GetEvent<WellClosingEvent>().Unsubscribe(GenerateTimeCurveControl_WellClosed);
            eventAggregator.GetEvent<CurveCreatedEvent>().Unsubscribe(GenerateTimeCurveControl_CurvesChanged);
            eventAggregator.GetEvent<CurveNameChangedEvent>().Unsubscribe(GenerateTimeCurveControl_CurvesChanged);
            eventAggregator.GetEvent<CurveNameAssignedEvent>().Unsubscribe(GenerateTimeCurveControl_CurvesChanged);
            eventAggregator.GetEvent<CurveDeletedEvent>().Unsubscribe(GenerateTimeCurveControl_CurveDeleted);
            eventAggregator.GetEvent<CurveSetCreatedEvent>().Unsubscribe(GenerateTimeCurveControl_CurveSetCreated);
            eventAggregator.GetEvent<CurveSetDeletingEvent>().Unsubscribe(GenerateTimeCurveControl_CurveSetDeleting);
            eventAggregator.GetEvent<WellTvdCurveChangedEvent>().Unsubscribe(GenerateTimeCurveControl_TvdCurveChanged);
        }

        /// <summary>
        /// Walks top-level controls only, since disabling a group box disables its children. When
        /// enabling, the two calibration group boxes follow their radio buttons instead of turning
        /// on. Close is never changed, so the user can always leave.
        /// </summary>
        private void SetControlsEnabled(bool enabled)
        {
            foreach (Control control in this.Controls)
            {
                if (enabled && (control == groupBoxReplacementVelocity || control == groupBoxCheckShot))
                {
                    this.groupBoxReplacementVelocity.Enabled = radioButtonVelocityCalibration.Checked;
                    this.groupBoxCheckShot.Enabled = radioButtonCheckShotCalibration.Checked;
                }
                else
                {
                    if (control != this.buttonClose)
                    {
                        control.Enabled = enabled;
                    }
                }
            }
        }

        // We only want to populate curve combo boxes with curves in chosen set
        private void PopulateCurveComboBoxes(Control.ControlCollection controls)
        {
            // Recurses into containers and populates only leaf CurveComboBoxes, each keeping its
            // current text and limited to selectedCurveSet. Unlike the two-argument overload, it
            // passes no selected curve and leaves filtering unchanged.
            foreach (Control control in controls)
            {
                if (control.HasChildren)
                {
                    PopulateCurveComboBoxes(control.Controls);
                }
                else
                {
                    if (control is CurveComboBox)
                    {
                        var curveCombo = (CurveComboBox)control;
                        curveCombo.Populate(WorkingWell.Well, null, curveCombo.Text, selectedCurveSet);
                    }
                }
            }
        }

        /// <summary>
        /// This procedure runs through the coontrols and resets the output curve name to
        /// refect the actual result.
        /// </summary>
        /// <param name="curveSet"></param>
        private void SetSelectedCurveSet(ICurveSet curveSet)
        {
            // We don't set the selectedCurveSet variable here as doing so causes
            // no curves to be shown in the combo box.
            if (curveSet != null)
            {
                // Only the combo boxes in the output group are renamed to the chosen set's
                // DisplayName; the input and calibration combos keep their curves.
                foreach (Component control in groupBoxOutput.Controls)
                {
                    if (control is CurveComboBox)
                    {
                        var curveCombo = (CurveComboBox)control;
                        CurveComboHelper.ChangeCurveSetName(curveCombo, curveSet.DisplayName, false, null);
                    }
                }
            }
        }

        /// <summary>
        /// For example, a well whose display name is W1 gives the title "Create time curve - W1"; a
        /// null well gives "?".
        /// </summary>
        private void SetTitle(IWell ipWell)
        {
            // Set the title in the host form if we are in form hosted mode.
            if (_SetHostTitle != null)
            {
                _SetHostTitle(string.Format("Create time curve"
                            + " - {0}", ipWell == null ? "?" : ipWell.DisplayName));
            }
        }

        /// <summary>
        /// Property to set for minimum size target in user control hosted forms, when used.
        /// </summary>
        /// <remarks>
        /// This is required as the .minimize size property is ignored for this user control 
        /// when hosted in a .NET form.
        /// </remarks>
        public SetHostMinimumSizeDelegate SetHostMinimumSize
        {
            get { return _SetHostMinimumSize; }
            set { _SetHostMinimumSize = value; }
        }

        private void UpdateTvdCurve(ICurve tvdCurve)
        {
            // Tries to select the curve object itself. If setting SelectedItem throws, it falls
            // back to showing the curve's display name as text.
            if (IsCurveForCurrentWell(tvdCurve) && !runInProgress)
            {
                try
                {
                    curveComboBoxInputDepthReference.SelectedItem = tvdCurve;
                }
                catch
                {
                    curveComboBoxInputDepthReference.Text = tvdCurve.DisplayName;
                }
            }
        }

        /// <summary>
        /// Ensures a value exactly one step above the selected curve's min value is entered as the default replacement depth.
        /// </summary>
        private void RespondToSonicOrVelocityCurveChange()
        {
            // The caret position is saved and restored because assigning SelectedItem replaces the
            // text, which would otherwise move the caret while the user is typing.
            int cursorIndex = curveComboBoxSonicOrVelocity.SelectionStart;
            string curveName = curveComboBoxSonicOrVelocity.Text;
            // Typed text is looked up by name on every keystroke. A partial name gives null, which
            // clears the selection without touching the depth or units.
            ICurve curve = WorkingWell.Well.FindCurve(curveName);
            curveComboBoxSonicOrVelocity.SelectedItem = curve;
            if (curve != null)
            {
                // Repeated events for the same curve, such as TextUpdate followed by
                // SelectedIndexChanged, do not overwrite a depth the user has since edited.
                if (curve != selectedSonicOrVelocityCurve)
                {
                    SetReplacementVelocityDepth(curve);
                    UIHelper.UpdateSelectedCurveUnits(curveComboBoxSonicOrVelocity, comboBoxSonicOrVelocityUnits, WorkingWell);
                }
            }
            curveComboBoxSonicOrVelocity.SelectionStart = cursorIndex;
            selectedSonicOrVelocityCurve = curve;
        }

        private void RespondToCheckShotDepthReferenceChange()
        {
            // Uses the same name-to-curve lookup as the sonic combo. The depth column header then
            // shows the guessed depth type, or plain "Depth" when the text matches no curve.
            int cursorIndex = comboBoxCheckshotDepthReference.SelectionStart;
            string curveName = comboBoxCheckshotDepthReference.Text;
            ICurve curve = WorkingWell.Well.FindCurve(curveName);
            comboBoxCheckshotDepthReference.SelectedItem = curve;
            comboBoxCheckshotDepthReference.SelectionStart = cursorIndex;
            SetCheckshotColumnHeader(GetDepthCurveType(curve));
        }

        /// <summary>
        /// Pastes contents of clipboard (one depth and time pair per line), replacing or inserting as necessary into selected grid rows.
        /// </summary>
        private void PasteClipboardDataIntoSelectedCells()
        {
            // Does nothing without text on the clipboard. The grid's editable new row counts in
            // Rows.Count, so an empty grid still accepts a paste.
            if (!Clipboard.ContainsText()) return;
            if (dataGridViewCheckShot.Rows.Count <= 0) return;

            try
            {
                if (dataGridViewCheckShot.SelectedCells.Count <= 0)
                {
                    // With no selection, pasting starts in the depth column of the last row, which
                    // is the new row.
                    dataGridViewCheckShot.Rows[dataGridViewCheckShot.Rows.Count - 1].Cells[0].Selected = true;
                }

                _isPastingCheckshotData = true;

                var selectedCells = dataGridViewCheckShot.SelectedCells.Cast<DataGridViewCell>();
                var startColumnIndex = selectedCells.Min(cell => cell.ColumnIndex);
                var startRowIndex = selectedCells.Min(cell => cell.RowIndex);
                // Lines are split on Environment.NewLine with blank lines dropped. Cells within a
                // line are tab separated, which matches data copied from a spreadsheet.
                var rowStringsToPaste = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                // Adds enough rows that the last pasted line lands above the new row: lines +
                // start − RowCount + 1. For example, 3 lines pasted at row 2 of a 4-row grid (3
                // data rows plus the new row) add 3 + 2 − 4 + 1 = 2 rows. Pasted rows 2 to 4 then
                // stay clear of the new row at index 5.
                var numberOfRowsToAdd = rowStringsToPaste.Count() + startRowIndex - dataGridViewCheckShot.RowCount + 1;
                if (numberOfRowsToAdd > 0)
                {
                    dataGridViewCheckShot.Rows.Add(numberOfRowsToAdd);
                }

                for (int currRowIndex = 0; currRowIndex < rowStringsToPaste.Length; currRowIndex++)
                {
                    int gridRowIndex = currRowIndex + startRowIndex;
                    var currentRowCells = rowStringsToPaste[currRowIndex].Split('\t');
                    for (int currColInRowIndex = 0; currColInRowIndex < currentRowCells.Length; currColInRowIndex++)
                    {
                        int gridColInRowIndex = currColInRowIndex + startColumnIndex;

                        // Extra columns in a line are dropped. For example, pasting two values
                        // starting in the Time column writes only the first value.
                        if (gridColInRowIndex < dataGridViewCheckShot.ColumnCount)
                        {
                            // Values are stored as strings; they are parsed to numbers later in
                            // GetGridContents.
                            dataGridViewCheckShot[gridColInRowIndex, gridRowIndex].Value = currentRowCells[currColInRowIndex];
                        }
                    }
                }
            }
            finally
            {
                // Resets the flag even when an exception escapes the paste.
                _isPastingCheckshotData = false;
            }
        }

        private void ClearCheckshotDataGrid()
        {
            // Removes all rows at once; with no data rows left, GetGridContents reports that check
            // shot data is required.
            dataGridViewCheckShot.Rows.Clear();
        }

        /// <summary>
        /// Deletes the cell value or row(s) of any selected cells.
        /// </summary>
        private void DeleteSelectedCells()
        {
            // With both columns selected, each row touched by the selection is removed whole. For
            // example, Depth selected in row 1 and Time in row 3 removes rows 1 and 3. A
            // single-column selection only blanks the selected values.
            if (dataGridViewCheckShot.SelectedCells.Count <= 0) return;

            var selectedCells = dataGridViewCheckShot.SelectedCells.Cast<DataGridViewCell>().ToList();
            var selectedColumnIndices = selectedCells.Select(cell => cell.ColumnIndex).Distinct().ToList();

            if (selectedColumnIndices.Count == 2)
            {
                //Two columns selected so delete rows
                var selectedRowIndices = selectedCells.Select(cell => cell.RowIndex).Distinct();
                // The new row cannot be removed, so it is filtered out. The rows are collected
                // into a list first, because each removal shifts the row indices.
                var selectedRows = selectedRowIndices
                   .Where(rowIndex => rowIndex != dataGridViewCheckShot.NewRowIndex)
                   .Select(rowIndex => dataGridViewCheckShot.Rows[rowIndex])
                   .ToList();
                selectedRows.ForEach(dataGridViewCheckShot.Rows.Remove);
            }
            else
            {
                //One column selected so delete values
                if (dataGridViewCheckShot.EditingControl == null)
                {
                    // Values are left alone while a cell editor is open, so Delete acts inside
                    // that editor instead.
                    selectedCells.ForEach(cell => cell.Value = null);
                }
            }
        }

        private void AddCheckshotDataSorting()
        {
            // Clicking either header sorts all rows with CheckshotRowComparer keyed on the clicked
            // column. The columns use Programmatic sort mode, so this is the only way the grid
            // sorts.
            dataGridViewCheckShot.ColumnHeaderMouseClick += (obj, args) => dataGridViewCheckShot.Sort(new CheckshotRowComparer(args.ColumnIndex));
        }

        private void SetGridContents(List<UnitlessDepthTimePair> checkshotPairs)
        {
            // Replaces the grid rows with the given pairs. A null list just clears the grid, and
            // values go in as doubles rather than strings.
            dataGridViewCheckShot.Rows.Clear();

            if (checkshotPairs != null)
            {
                foreach (var pair in checkshotPairs)
                {
                    dataGridViewCheckShot.Rows.Add(new object[] { pair.Depth, pair.Time });
                }
            }
        }

        private List<UnitlessDepthTimePair> GetGridContents(List<ValidationError<GenerateTimeCurveErrorElement>> uiValidationErrors)
        {
            // Each non-new row's formatted cell text is trimmed and parsed. At most one error is
            // added: "required" when there are no rows, or "not numeric" when any cell fails to
            // parse. Rows with a failed cell are dropped, so rows (100, 0.1) and (abc, 0.2) return
            // one pair plus the error.
            var allRows = dataGridViewCheckShot.Rows
                .OfType<DataGridViewRow>()
                .Where(row => !row.IsNewRow)
                .Select(row => new
                {
                    Depth = UIHelper.ParseAsNullableDouble(row.Cells[0].FormattedValue.ToString().Trim()),
                    Time = UIHelper.ParseAsNullableDouble(row.Cells[1].FormattedValue.ToString().Trim())
                })
                .ToList();
            if (allRows.Count == 0)
            {
                // Missing data for checkshot calibration.
                ValidationHelper.AddError(uiValidationErrors, "At least one depth-time point of check shot data required.",
                    GenerateTimeCurveErrorElement.CheckshotData);
            }
            else if (!allRows.All(row => row.Depth != null && row.Time != null))
            {
                // Non-numeric data for checkshot calibration.
                ValidationHelper.AddError(uiValidationErrors, "Some check shot points in the grid are not numeric.",
                    GenerateTimeCurveErrorElement.CheckshotData);
            }
            return allRows
                .Where(row => row.Depth != null && row.Time != null)
                .Select(row => new UnitlessDepthTimePair((double)row.Depth, (double)row.Time))
                .ToList();
        }

        private void LoadPreviouslySavedSettings()
        {
            // The flag stays set for the whole apply, and the finally clears it before the single
            // ReValidate.
            isCodeChangingData = true;
            try
            {
                // Called only when the settings list is non-empty, so Max has values. The newest
                // entry by DateLastUpdated wins, and ties go to the first one in list order.
                DateTime lastUpdatedDate = WorkingWell.SavedFormSettings.GenerateTimeCurveFormSettings.Max(settings => settings.DateLastUpdated);
                var parameters = WorkingWell.SavedFormSettings.GenerateTimeCurveFormSettings.FirstOrDefault(settings => settings.DateLastUpdated == lastUpdatedDate).DeepClone();
                SetParameters(parameters);
            }
            finally
            {
                isCodeChangingData = false;
            }

            ReValidate();
        }

        private void AutoSaveSettings()
        {
            // Saves the current form state under the auto-save name whether or not it is valid. An
            // existing entry of that name is replaced at its index; otherwise one is appended. Its
            // DateLastUpdated is now, so LoadPreviouslySavedSettings picks it next time unless a
            // later entry exists.
            var parameters =
                WorkingWell.SavedFormSettings.GenerateTimeCurveFormSettings.FirstOrDefault(
                    settings => settings.Name == autoSaveSettingsName);

            var errors = new List<ValidationError<GenerateTimeCurveErrorElement>>();
            // Validation errors are collected but do not stop the save.
            var newParameter = GetParameters(errors).DeepClone();
            newParameter.Name = autoSaveSettingsName;

            if (parameters == null)
            {
                WorkingWell.SavedFormSettings.GenerateTimeCurveFormSettings.Add(newParameter);
            }
            else
            {
                var index = WorkingWell.SavedFormSettings.GenerateTimeCurveFormSettings.IndexOf(parameters);
                WorkingWell.SavedFormSettings.GenerateTimeCurveFormSettings[index] = newParameter;
            }
        }

        private void SaveSettingsToFile()
        {
            // Only a confirmed dialog writes the file, and the file receives the unvalidated
            // parameters.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = "Selected_Time_Depth_Settings";
            saveFileDialog.Filter = "Text File (*.txt)|*.txt";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.InitialDirectory = GetWellDefaultDirectory(WorkingWell.Well);
            DialogResult result = saveFileDialog.ShowDialog(this);
            if(result == DialogResult.OK)
            {
                var errors = new List<ValidationError<GenerateTimeCurveErrorElement>>();
                GenerateTimeCurveParameters parameters = GetParameters(errors);
                SaveNamedObjectToFile(saveFileDialog.FileName, parameters);
            }
        }

        private void LoadSettingsFromFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text File (*.txt)|*.txt";
            openFileDialog.InitialDirectory = GetWellDefaultDirectory(WorkingWell.Well);
            DialogResult result = openFileDialog.ShowDialog(this);
            if(result == DialogResult.OK)
            {
                // A null result and any exception while loading or applying show the same message.
                // The inner finally clears isCodeChangingData before the outer catch runs, and
                // revalidation follows in both cases.
                try
                {
                    try
                    {
                        isCodeChangingData = true;
                        GenerateTimeCurveParameters parameters = LoadNamedObjectFromFile<GenerateTimeCurveParameters>(openFileDialog.FileName);
                        if (parameters != null)
                        {
                            SetParameters(parameters);
                        }
                        else
                        {
                            MessageBox.Show("The specified file is not a valid Create Time Curve settings file.", "Invalid File");
                        }
                    }
                    finally
                    {
                        isCodeChangingData = false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("The specified file is not a valid Create Time Curve settings file.", "Invalid File");
                }
                ReValidate();
            }
        }

        private void PopulateCurveComboBoxes(Control.ControlCollection controls, bool applyFilter)
        {
            // Any exception stops the walk and is swallowed, so the combo boxes after the failing
            // one are left as they were.
            try
            {
                foreach (Control control in controls)
                {
                    if (control.HasChildren)
                    {
                        PopulateCurveComboBoxes(control.Controls, applyFilter);
                    }
                    else
                    {
                        if (control is CurveComboBox)
                        {
                            var curveCombo = (CurveComboBox)control;
                            PopulateCurveComboBox(curveCombo, applyFilter);
                        }
                    }
                }
            }
            catch
            {
                // Do Nothing!
            }
        }

        private void PopulateCurveComboBox(CurveComboBox curveCombo, bool applyFilter)
        {
            // Preserve the curve name, replace the selected item with it's curresponding curve
            string curveName = curveCombo.Text;

            //If the curve list is not already filtered/unfiltered, force an update.
            if (curveCombo.FilterCurveList != applyFilter)
            {
                // Filtering turns on only when it is requested and the combo has a type filter.
                // Combos with a null or empty CurveTypeFilter stay unfiltered. The property is
                // written only when it differs from applyFilter.
                curveCombo.FilterCurveList = applyFilter && (!String.IsNullOrEmpty(curveCombo.CurveTypeFilter));
            }

            // Repopulates with the current selection and the text read before the filter change.
            curveCombo.Populate(WorkingWell.Well, curveCombo.SelectedItem as ICurve, curveName, selectedCurveSet);
            
        }

        /// <summary>
        /// Filter the curves that are selectable in the combo box.
        /// </summary>
        private void ApplyCurveTypeFilter(InputCurveType selectedCurveType, CurveComboBox curveCombo)
        {
            // Remember type of current selection
            curveCombo.CurveTypeFilter = selectedCurveType.ToString();

            // Apply the filter to repopulate the combo box with the unit type, if filtering is turned on.
            if (curveCombo.FilterCurveList)
            {
                // Preserve the curve name, replace the selected item with it's curresponding curve
                string curveName = curveCombo.Text;

                // The filter is stored as the enum name, for example "Sonic". The combo is
                // repopulated only when filtering is already on; otherwise the new filter takes
                // effect at the next filtered populate.
                curveCombo.Populate(WorkingWell.Well, curveCombo.SelectedItem as ICurve, curveName, selectedCurveSet);
            }
        }

        private DepthCurveType GetDepthCurveType(ICurve depthCurve)
        {
            // Classifies a depth reference. Null gives Other. The well's TVD curve gives MdTvd
            // when the well's IsMDCurve is set, otherwise TvdTvd. The well's main depth curve,
            // matched by ID, gives MdMd. Any other curve is MdMd only if its end values match its
            // top and bottom depths, otherwise Other.
            if (depthCurve == null)
            {
                return DepthCurveType.Other;
            }
            if (depthCurve.CurveSet.Well.TVDCurve == depthCurve)
            {
                if (depthCurve.CurveSet.Well.IsMDCurve)
                {
                    return DepthCurveType.MdTvd;
                }
                return DepthCurveType.TvdTvd;
            }
            if (depthCurve.CurveSet.Well.DepthCurve.ID == depthCurve.ID)
            {
                return DepthCurveType.MdMd;
            }
            // The curve isn't the depthCurve or TVDCurve so we inspect the values to guess the type.
            if (CurveValuesIndicateMeasuredDepth(depthCurve))
            {
                return DepthCurveType.MdMd;
            }
            return DepthCurveType.Other;
        }

        private bool CurveValuesIndicateMeasuredDepth(ICurve depthCurve)
        {
            // We guess the depth curve is measured depth if the top and bottom values match the curve top and bottom.
            if ((Math.Abs(depthCurve.Value(0, -99) - depthCurve.TopDepth) < measuredDepthTolerance) &&
                (Math.Abs(depthCurve.Value(depthCurve.LogReadings.Count() - 1, -99) - depthCurve.BottomDepth) < measuredDepthTolerance))
            {
                return true;
            }
            return false;
        }

        private void PerformRun(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. runInProgress is raised first so that events and
            // revalidation are ignored. The finally always writes e.Result and clears the flag, so
            // the completion handler sees false after any failure.
            bool returnValue = false;
            try
            {
                runInProgress = true;
                // Reading and validating touch controls, so they run on the UI thread through
                // Invoke. TryGetValidParameters also sets IsValid, so the check below reflects
                // this very read.
                var parameters = (GenerateTimeCurveParameters)this.Invoke(new Func<GenerateTimeCurveParameters>(

                                                                () => TryGetValidParameters()));

                if (parameters != null && this.IsValid)
                {
                    try
                    {
                        var manager = new TimeCurveGenerationManager(parameters);
                        manager.GenerateTimeCurve(WorkingWell.Well);
                        returnValue = true;
                        ShowStatusInfo("Generate time curve completed successfully.");
                    }
                    catch (Exception exc)
                    {
                        string error = String.Format("Generate time curve failed : {0}", exc.Message);
                        Trace.TraceError(error);
                        ShowStatusInfo(error);
                        // The error dialog is marshalled to the UI thread through Invoke, with the
                        // control as its owner.
                        this.Invoke(new Action<string>(ShowErrorMessage), new object[] { error });
                    }
                }
                else
                {
                    // The error icons set during validation stay visible and show the user what to
                    // correct.
                    Trace.TraceInformation("Run attempted with invalid parameters");
                    ShowStatusInfo("Generate time curve failed. Please correct input errors.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unexpected error occurred while attempting to perform the calculation.", "Unexpected Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Trace.TraceError(String.Format("An unexpected error occurred while attempting to perform the calculation. " +
                                               "Error message: {0}", ex.Message));
            }
            finally
            {
                e.Result = returnValue;
                runInProgress = false;
            }
        }

        private void ShowErrorMessage(string error)
        {
            MessageBox.Show(this, error, "Generate time curve error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void HandleException(Exception ex)
        {
            throw ex;
        }

        private void SetCheckshotColumnHeader(DepthCurveType curveDepthType)
        {
            // An Other result gives plain "Depth". Any other type gives "Depth (...)" using the
            // abbreviation from GetAbbreviation.
            if (curveDepthType == DepthCurveType.Other)
            {
                dataGridViewTextBoxColumnDepth.HeaderText = depthCurveType;
            }
            else
            {
                dataGridViewTextBoxColumnDepth.HeaderText = string.Format("Depth ({0})", curveDepthType.GetAbbreviation());
            }
        }

        /// <summary>
        /// Searches a curve for the first non-null value, which is set as the default Replacement Velocity Depth Value.
        /// </summary>
        /// <param name="sonicOrVelocityCurve">The associated velocity or sonic curve.</param>
        private void SetReplacementVelocityDepth(ICurve sonicOrVelocityCurve)
        {
            // Rounds the first non-null reading's depth to 2 decimals and adds 0.01 if rounding
            // went down, so the suggestion is never above that reading. For example, 1523.4449
            // rounds to 1523.44, which is below it, so 1523.45 is used. 1523.446 rounds up to
            // 1523.45 and is kept.
            if (sonicOrVelocityCurve != null)
            {
                var theVelocityReading = sonicOrVelocityCurve.LogReadings.FirstOrDefault(reading => reading.Value != NullValue);
                if (theVelocityReading != null)
                {
                    var suggestedDepthValue = Math.Round(theVelocityReading.Depth, replacementVelocityDepthDigits, MidpointRounding.AwayFromZero);
                    if (suggestedDepthValue < theVelocityReading.Depth)
                    {
                        suggestedDepthValue += Math.Pow(10, -replacementVelocityDepthDigits);
                    }
                    textBoxReplacementDepth.Text = suggestedDepthValue.ToString();
                }
                // Units always follow the curve set's depth curve. When no non-null reading
                // exists, the depth text is left unchanged.
                comboBoxReplacementVelocityReferenceDepthUnits.Text = sonicOrVelocityCurve.CurveSet.DepthCurve.Units;
            }
        }

        private void ShowVerticalTvdCreateForm()
        {
            ICurve depthCurve;
            ICurve tvdCurve;

            // Only a confirmed dialog selects the returned TVD curve as the input depth reference.
            if (CreateVerticalTvdForm.ShowDialog(WorkingWell.Well, out depthCurve, out tvdCurve))
            {
                UIHelper.SetComboBoxCurve(tvdCurve.ID, curveComboBoxInputDepthReference, WorkingWell);
            }
        }

        #endregion

        #region ISyntheticSeismicTimeCurve implementation
        public void SetParameters(GenerateTimeCurveParameters parameters)
        {
            // Applies saved parameters in dependency order: the input type is set before the input
            // curve, so its unit list and filter are already in place. Clearing the remembered
            // curve makes the change handler treat the loaded curve as new. Missing curve numbers
            // become 0 for the selection helper.
            selectedSonicOrVelocityCurve = null;
            comboBoxInputCurveType.SelectedItem = parameters.InputSonicOrVelocityCurveType;
            UIHelper.SelectCurveComboBoxItem(parameters.InputSonicOrVelocityCurveNo ?? 0, curveComboBoxSonicOrVelocity, WorkingWell);
            UIHelper.SetComboBoxUnits(parameters.InputSonicOrVelocityCurveUnits, comboBoxSonicOrVelocityUnits);

            UIHelper.SelectCurveComboBoxItem(parameters.TvdDepthCurveNo ?? 0, curveComboBoxInputDepthReference, WorkingWell);

            if (parameters.OwtOutputCurveSet != string.Empty)
            {
                // A non-empty set name is recombined as "Set:Name", the reverse of the split in
                // GetParameters. For example, set "Main" and curve "OWT" give "Main:OWT".
                comboBoxOneWayCurve.Text = string.Format("{0}:{1}", parameters.OwtOutputCurveSet, parameters.OutputOneWayTimeCurveName);
            }
            else
            {
                comboBoxOneWayCurve.Text = parameters.OutputOneWayTimeCurveName;
            }

            if (parameters.TwtOutputCurveSet != string.Empty)
            {
                 comboBoxTwoWayCurve.Text = string.Format("{0}:{1}", parameters.TwtOutputCurveSet, parameters.OutputTwoWayTimeCurveName);
            }
            else
            {
                comboBoxTwoWayCurve.Text = parameters.OutputTwoWayTimeCurveName;
            }

            UIHelper.SetComboBoxUnits(parameters.OutputTimeUnits, comboBoxOutputTimeUnits);

            bool useVelocity = parameters.ShouldCalibrateWithReplacementVelocity;
            // One radio button is unchecked and the other checked; each handler fires and enables
            // only its own group box.
            radioButtonCheckShotCalibration.Checked = !useVelocity;
            radioButtonVelocityCalibration.Checked = useVelocity;

            textBoxReplacementVelocityValue.Text = UIHelper.BlankIfNull(parameters.ReplacementVelocityValue);
            UIHelper.SetComboBoxUnits(parameters.ReplacementVelocityUnits, comboBoxReplacementVelocityUnits);

            // Applied after the input curve, so the saved depth replaces any default that
            // selecting the curve filled in.
            textBoxReplacementDepth.Text = UIHelper.BlankIfNull(parameters.ReplacementVelocityDepthReferenceValue);
            UIHelper.SetComboBoxUnits(parameters.ReplacementVelocityDepthReferenceValueUnits, comboBoxReplacementVelocityReferenceDepthUnits);
            UIHelper.SelectCurveComboBoxItem(parameters.ReplacementVelocityDepthReferenceCurveNo ?? 0, comboBoxReplacementVelocityDepthReferenceCurve, WorkingWell);

            SetGridContents(parameters.CheckshotPairs);

            UIHelper.SetComboBoxUnits(parameters.CheckshotDepthUnits, comboBoxCheckshotDepthUnits);
            UIHelper.SelectCurveComboBoxItem(parameters.CheckshotDepthReferenceCurveNo ?? 0, comboBoxCheckshotDepthReference, WorkingWell);
            
            // Index 1 is "Two way", which matches the IsCheckshotInTwoWayTime test in
            // GetParameters.
            comboBoxCheckShotTimeType.SelectedIndex = parameters.IsCheckshotInTwoWayTime ? 1 : 0;
            UIHelper.SetComboBoxUnits(parameters.CheckshotTimeUnits, comboBoxCheckShotTimeUnits);
        }

        /// <summary>
        /// Get unvalidated Properties from form.
        /// </summary>
        /// <returns></returns>
        public GenerateTimeCurveParameters GetParameters(List<ValidationError<GenerateTimeCurveErrorElement>> uiValidationErrors)
        {
            // Reads every control into a new parameter object without throwing on bad input.
            // Unparsable numbers become null, and well-formedness problems are added to
            // uiValidationErrors. Errors for the calibration mode not in use go into a throwaway
            // list, so only the active mode's checks count.
            var parameters = new GenerateTimeCurveParameters();

            parameters.User = FENVITEC.Utils.Units.Misc.GetIPUserName();
            parameters.DateLastUpdated = DateTime.Now;
            parameters.InputSonicOrVelocityCurveNo = UIHelper.GetComboBoxCurveNo(curveComboBoxSonicOrVelocity, WorkingWell);
            parameters.InputSonicOrVelocityCurveType = (InputCurveType)comboBoxInputCurveType.SelectedValue;
            parameters.InputSonicOrVelocityCurveUnits = UIHelper.GetComboBoxUnits(comboBoxSonicOrVelocityUnits);

            parameters.TvdDepthCurveNo = UIHelper.GetComboBoxCurveNo(curveComboBoxInputDepthReference, WorkingWell);

            // Output curve names cannot contain colons as they may confuse them with CurveSetName:CurveName.
            if (Regex.IsMatch(comboBoxOneWayCurve.Text, regexInvalidCurveName))
            {
                ValidationHelper.AddError(uiValidationErrors, "Curve Name is invalid.", GenerateTimeCurveErrorElement.OutputOneWayTimeCurve);
            }
            if (Regex.IsMatch(comboBoxTwoWayCurve.Text, regexInvalidCurveName))
            {
                ValidationHelper.AddError(uiValidationErrors, "Curve Name is invalid.", GenerateTimeCurveErrorElement.OutputTwoWayTimeCurve);
            }

            string curveName = string.Empty; 
            string curveSetName = string.Empty;
            string twtCurveName = string.Empty;
            string twtCurveSetName = string.Empty;

            // Splits each output text into curve and set names, the reverse of the "Set:Name" form
            // that SetParameters writes.
            CurveUtils.GetCurveName(comboBoxOneWayCurve.Text,out curveName);
            CurveUtils.GetCurveSetName(comboBoxOneWayCurve.Text, out curveSetName);
            CurveUtils.GetCurveName(comboBoxTwoWayCurve.Text, out twtCurveName);
            CurveUtils.GetCurveSetName(comboBoxTwoWayCurve.Text, out twtCurveSetName);

            parameters.OutputOneWayTimeCurveName = curveName;
            parameters.OwtOutputCurveSet = curveSetName;
            parameters.OutputTwoWayTimeCurveName = twtCurveName;
            parameters.TwtOutputCurveSet = twtCurveSetName;
            parameters.OutputTimeUnits = UIHelper.GetComboBoxUnits(comboBoxOutputTimeUnits);

            parameters.ShouldCalibrateWithReplacementVelocity = radioButtonVelocityCalibration.Checked;
            // Under velocity calibration, replacement errors go to the caller's list; otherwise
            // they go into a discarded list. The check shot grid uses the opposite routing further
            // down.
            var replacementErrors = (parameters.ShouldCalibrateWithReplacementVelocity) ? uiValidationErrors : new List<ValidationError<GenerateTimeCurveErrorElement>>();
            // Replacement Velocity Value does not allow empty string, otherwise will fail to parse to double.
            if (!UIHelper.IsValidDoubleValue(textBoxReplacementVelocityValue.Text))
            {
                ValidationHelper.AddError(replacementErrors, "Replacement Velocity Value must be a number.", GenerateTimeCurveErrorElement.ReplacementVelocityValue);
            }
            // The value is parsed even when it is invalid, which gives null, so the saved settings
            // keep an empty value.
            parameters.ReplacementVelocityValue = UIHelper.ParseAsNullableDouble(textBoxReplacementVelocityValue.Text);
            parameters.ReplacementVelocityUnits = UIHelper.GetComboBoxUnits(comboBoxReplacementVelocityUnits);

            // Replacement Velocity Reference Depth Value does not allow empty string, otherwise will fail to parse to double.
            if (!UIHelper.IsValidDoubleValue(textBoxReplacementDepth.Text))
            {
                ValidationHelper.AddError(replacementErrors, "Replacement Velocity Reference Depth Value must be a number.",
                    GenerateTimeCurveErrorElement.ReplacementDepthValue);
            }
            parameters.ReplacementVelocityDepthReferenceValue = UIHelper.ParseAsNullableDouble(textBoxReplacementDepth.Text);
            parameters.ReplacementVelocityDepthReferenceValueUnits = UIHelper.GetComboBoxUnits(comboBoxReplacementVelocityReferenceDepthUnits);
            parameters.ReplacementVelocityDepthReferenceCurveNo = UIHelper.GetComboBoxCurveNo(comboBoxReplacementVelocityDepthReferenceCurve, WorkingWell);

            var velocityErrors = (parameters.ShouldCalibrateWithReplacementVelocity) ? new List<ValidationError<GenerateTimeCurveErrorElement>>() : uiValidationErrors;
            // The grid is always read, so check shot pairs are kept in the parameters even under
            // velocity calibration.
            parameters.CheckshotPairs = GetGridContents(velocityErrors);

            parameters.CheckshotDepthUnits = UIHelper.GetComboBoxUnits(comboBoxCheckshotDepthUnits);
            parameters.CheckshotDepthReferenceCurveNo = UIHelper.GetComboBoxCurveNo(comboBoxCheckshotDepthReference, WorkingWell);
            
            parameters.IsCheckshotInTwoWayTime = (comboBoxCheckShotTimeType.SelectedIndex == 1);
            parameters.CheckshotTimeUnits = UIHelper.GetComboBoxUnits(comboBoxCheckShotTimeUnits);
            
            return parameters;
        }

        /// <summary>
        /// Reads and validates the input form, updating the error providers and the IsValid state.
        /// </summary>
        /// <returns>The parameters read from the form.</returns>
        public GenerateTimeCurveParameters TryGetValidParameters()
        {
            var uiValidationErrors = new List<ValidationError<GenerateTimeCurveErrorElement>>();
            var parameters = GetParameters(uiValidationErrors);
            parameters.DateLastUpdated = DateTime.Now;

            var validator = new GenerateTimeCurveParameterValidator(parameters);
            // The errors we get here are the "logical" errors - meaning the data seems logical, while we might have some data
            // that is not well-formed (we're pushing logic for that to our UIHelper) and these errors will be caught when we
            // perform our conversions.

            uiValidationErrors.AddRange(validator.Validate(WorkingWell.Well));
            // Form-level errors and validator errors are painted together in one pass.
            UpdateErrorProviders(uiValidationErrors);

            // Only if there are no errors marked with Error are we valid.
            bool foundError = false;
            // Any single Error makes the form invalid; warnings and information messages are
            // ignored here.
            foreach (var error in uiValidationErrors)
            {
                if (error.ErrorType == ErrorType.Error)
                {
                    foundError = true;
                }
            }
            this.IsValid = !foundError;

            return parameters;
        }

        private void UpdateErrorProviders(List<ValidationError<GenerateTimeCurveErrorElement>> errors)
        {
            // All three providers are cleared first so that fixed problems lose their icons.
            // Errors are then grouped by element, and the most serious one in each group is shown
            // on that element's control. For example, a Warning and an Error on the grid show only
            // the Error.
            errorProviderError.Clear();
            errorProviderWarning.Clear();
            errorProviderInformation.Clear();

            var errorsFromElements = errors.GroupBy(error => error.ErrorDescriptor).ToDictionary(group => GetControlByErrorElement(group.Key), group => ValidationHelper.MostSeriousError(group));

            foreach (var errorFromElement in errorsFromElements)
            {
                var error = errorFromElement.Value;
                var control = errorFromElement.Key;
                ErrorProvider errorProvider = GetErrorProvider(error.ErrorType);
                if (errorProvider != null)
                {
                    errorProvider.SetError(control, error.DescriptionForUser);
                }
            }
        }

        /// <summary>
        /// Gets an error provider based on the level of error to show.
        /// </summary>
        /// <param name="errorType">The level of error for which to discover an error provider.</param>
        /// <returns>The error provider found.</returns>
        private ErrorProvider GetErrorProvider(ErrorType errorType)
        {
            // An unknown level is traced and gets no provider, so that error is not displayed.
            switch (errorType)
            {
                case ErrorType.Error:
                    return errorProviderError;
                case ErrorType.Information:
                    return errorProviderInformation;
                case ErrorType.Warning:
                    return errorProviderWarning;
            }
           
            Trace.TraceError("Error type: {0} is not recognised.", errorType);
            return null;
        }

        /// <summary>
        /// Gets the control being used in the element being validated.
        /// </summary>
        private Control GetControlByErrorElement(GenerateTimeCurveErrorElement element)
        {
            // Maps each validation element to the control that carries its icon. An unlisted
            // element is traced and returns null.
            switch (element)
            {
                case GenerateTimeCurveErrorElement.TvdDepthCurve:
                    return curveComboBoxInputDepthReference;
                case GenerateTimeCurveErrorElement.InputSonicOrVelocityCurve:
                    return curveComboBoxSonicOrVelocity;
                case GenerateTimeCurveErrorElement.InputSonicOrVelocityUnits:
                    return comboBoxSonicOrVelocityUnits;
                case GenerateTimeCurveErrorElement.OutputOneWayTimeCurve:
                    return comboBoxOneWayCurve;
                case GenerateTimeCurveErrorElement.OutputTwoWayTimeCurve:
                    return comboBoxTwoWayCurve;
                case GenerateTimeCurveErrorElement.OutputCurveSetName:
                    return curveSetButtonOutputSet; //Render in this control as no visible control for the curve set name field.
                case GenerateTimeCurveErrorElement.OutputCurveUnits:
                    return comboBoxOutputTimeUnits;
                case GenerateTimeCurveErrorElement.ReplacementVelocityValue:
                    return textBoxReplacementVelocityValue;
                case GenerateTimeCurveErrorElement.ReplacementVelocityUnits:
                    return comboBoxReplacementVelocityUnits;
                case GenerateTimeCurveErrorElement.ReplacementDepthValue:
                    return textBoxReplacementDepth;
                case GenerateTimeCurveErrorElement.ReplacementVelocityReferenceDepthUnits:
                    return comboBoxReplacementVelocityReferenceDepthUnits;
                case GenerateTimeCurveErrorElement.ReplacementVelocityReferenceCurve:
                    return comboBoxReplacementVelocityDepthReferenceCurve;
                case GenerateTimeCurveErrorElement.CheckshotData:
                    return dataGridViewCheckShot;
                case GenerateTimeCurveErrorElement.CheckshotTimeUnits:
                    return comboBoxCheckShotTimeUnits;
                case GenerateTimeCurveErrorElement.CheckshotDepthUnits:
                    return comboBoxCheckshotDepthUnits;
                case GenerateTimeCurveErrorElement.CheckshotDepthCurve:
                    return comboBoxCheckshotDepthReference;
            }

            Trace.TraceError("Element: {0} is not recognised.", element);
            return null;
        }
        #endregion

        #region Streaming Server Hosting Support

        /// <summary>
        /// Provides for browser hosting of the control without doing anything else.
        /// </summary>
        /// <returns></returns>
        public static Form NewControlHostedInForm()
        {
            // Wraps a new control in a plain form whose 610×579 client area leaves a small margin
            // around the 607×575 control. Initialize is not called here, so the host must call it
            // before the control is used.
            var control = new GenerateTimeCurveControl();
            control.Anchor = System.Windows.Forms.AnchorStyles.Top
                    | System.Windows.Forms.AnchorStyles.Bottom
                    | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right;
            control.Location = new System.Drawing.Point(0, 0);
            control.MinimumSize = new System.Drawing.Size(607, 575);
            control.Name = "GenerateTimeCurveControl";
            control.Size = new System.Drawing.Size(607, 575);
            control.TabIndex = 0;

            var form = new Form();
            form.SuspendLayout();
            form.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            form.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            form.ClientSize = new System.Drawing.Size(610, 579);
            form.Controls.Add(control);
            form.Name = "GenerateTimeCurveControl";
            form.Text = "Create Time Curve";
            form.ResumeLayout(false);
            return form;
        }

        #endregion

        #region ISyntheticSeismicBaseControl implementation

        /// <summary>
        /// Close the control (done when being hosted in the DX shell).
        /// </summary>
        private void RequestClose()
        {
            // Does nothing when no host has supplied a close callback.
            if (_CloseHost != null)
            {
                _CloseHost();
            }
        }

        /// <summary>
        /// Determines if this control can be closed.
        /// </summary>
        /// <returns>True if control can be closed.</returns>
        /// <remarks>
        /// This interface method is called by control host clients, and will be used for atomic checks eg,
        /// where a "can close?" poll loop is run prior to container closure.
        /// Can be used to delay window closure while calculation control completes.
        /// </remarks>
        public bool CanClose()
        {
            // Refuses to close while a background run is still using this control and its working
            // well.
            if (runInProgress) { return false; }
            return true;
        }

        public void Close()
        {
            // Order matters here. Settings are auto-saved while the controls still hold values,
            // then the selector popup is hidden, then application events are unsubscribed so their
            // handlers no longer reach this control. Only then is the control disposed.
            AutoSaveSettings();
            curveSetSelectorButton.HideSelector();
            UnsubscribeFromEvents();
            Dispose();
        }

        /// <summary>
        /// Exposes delegate assignment for parent forms to be able to close this UserControl, as 
        /// appropriate for the type of form being used.
        /// </summary>
        public CloseHostDelegate CloseHost
        {
            get { return _CloseHost; }
            set { _CloseHost = value; }
        }

        /// <summary>
        /// Exposes delegate assignment for parent forms to be able to set a title, as approrpriate 
        /// for the type of form being used.
        /// </summary>
        public SetHostTitleDelegate SetHostTitle
        {
            get { return _SetHostTitle; }
            set { _SetHostTitle = value; }
        }

        public void Initialize()
        {
            // InitializeUI reaches the database and event services, so it is skipped in the
            // designer.
            if ((LicenseManager.UsageMode != LicenseUsageMode.Designtime))
            {
                InitializeUI();
            }
        }

        public void ShowHelp()
        {
            ShowTimeCurveCreationMainHelp();
        }

        #endregion

        #region IControlBase Implementation

        public void SetParentFocus(bool hasFocus)
        {
            // Losing focus only records the state. Regaining it performs the deferred repopulation
            // once, under a wait cursor.
            parentFormHasFocus = hasFocus;

            if (parentFormHasFocus)
            {
                // A changed curve and a deleted set both need the same full repopulate and
                // revalidation, so both set this one flag.
                if (curvesChangedResponseRequired)
                {
                    // Swaps the application-wide Cursor.Current, not the control's Cursor. The
                    // finally restores it even if repopulation throws.
                    Cursor currentCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    try
                    {
                        PopulateCurveComboBoxes(this.Controls);

                        ReValidate();
                        // Cleared only after repopulation and revalidation succeed, so a failure
                        // leaves the refresh pending for the next focus gain.
                        curvesChangedResponseRequired = false;
                    }
                    finally
                    {
                        Cursor.Current = currentCursor;
                    }
                }
            }
        }

        #endregion

        #region error handling

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            ShowTimeCurveCreationMainHelp();
        }

        private void buttonHelp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ShowTimeCurveCreationMainHelp();
            }
        }

        private void GenerateTimeCurveControl_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Marking the request as handled keeps F1 from bubbling up to parent controls.
            ShowTimeCurveCreationMainHelp();
            hlpevent.Handled = true;
        }

        private void ShowTimeCurveCreationMainHelp()
        {
            // The Help button, the Enter key, F1 and ShowHelp all open this same topic through the
            // base class.
            int topicNum = 4811;
            base.ShowHelp(topicNum);
        }

        #endregion
    }
}

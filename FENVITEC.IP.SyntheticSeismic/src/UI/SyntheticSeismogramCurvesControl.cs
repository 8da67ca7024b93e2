/*
 * Edits a single synthetic seismogram scenario: whether it is included, its scenario type and
 * name, the compressional, shear and density input curves with their types and units, and the
 * output suffix, set name, gather curve and optional reflectivity curve. Every field is mirrored
 * into one shared _controlParameters object, which GetParameters refreshes from the controls and
 * SetParameters pushes back into them. Most control handlers end in ValidateControl, which runs
 * the scenario validator against WorkingWell, marks the controls through the three error providers
 * and updates IsValid. Validation only runs once ShouldValidate is true and isCodeChangingData is
 * false, and curve lookups need WorkingWell to be set before the user edits anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;
using FENVITEC.IP.SyntheticSeismic.Enums.Extensions;
using FENVITEC.IP.SyntheticSeismic.Logic.Validation;
using FENVITEC.IP.SyntheticSeismic.Management;
using FENVITEC.IP.SyntheticSeismic.UI.Events;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
using FENVITEC.IP.UI.WinForms.Components.ErrorProviders;
using FENVITEC.IP.API;
using FENVITEC.IP.UI;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
    public partial class SyntheticSeismogramCurvesControl : UserControl, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Longest output suffix kept. It is the text box MaxLength and also the length that typed
        /// or assigned text is cut to when deriving output names.
        /// </summary>
        private const int maxSuffixLengthInChars = 5;

        /// <summary>
        /// Scenario combo text used by SetParameters when the saved scenario name leaves the combo
        /// with empty text.
        /// </summary>
        private const string userDefinedText = "User Defined";

        #endregion

        #region Events

        /// <summary>
        /// Each public event stores its handlers in a private delegate field from the region below,
        /// and the handlers invoke those fields directly. Each raise checks the field for null
        /// first, so raising with no subscribers does nothing.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }
        public event EventHandler<ValidStateChangedEventArgs> ValidStateChanged
        {
            add { _validStateChanged += value; }
            remove { _validStateChanged -= value; }
        }
        public event EventHandler<SyntheticSeismicScenarioEventArgs> IncludeChanged
        {
            add { _includeChanged += value; }
            remove { _includeChanged -= value; }
        }
        public event EventHandler<SyntheticSeismicScenarioEventArgs> ScenarioNameChanged
        {
            add { _scenarioNameChanged += value; }
            remove { _scenarioNameChanged -= value; }
        }
        public event EventHandler<SyntheticSeismicScenarioEventArgs> ScenarioNameManuallyChanged
        {
            add { _scenarioNameManuallyChanged += value; }
            remove { _scenarioNameManuallyChanged -= value; }
        }
        public event EventHandler<SyntheticSeismicScenarioEventArgs> OutputCurveNameChanged
        {
            add { _outputCurveNameChanged += value; }
            remove { _outputCurveNameChanged -= value; }
        }
        public event EventHandler<SyntheticSeismicScenarioEventArgs> OutputSetNameChanged
        {
            add { _outputSetNameChange += value; }
            remove { _outputSetNameChange -= value; }
        }

        #endregion

        /// <summary>
        /// ValidStateChanged is raised only when the value actually flips, so repeated validations
        /// with the same outcome stay silent.
        /// </summary>
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                    OnValidStateChanged(_isValid);
                }
            }
        }

        /// <summary>
        /// Writes through to the parameters and the check box. Setting the box to a value it
        /// already has raises no CheckedChanged, so the handler that calls this setter does not
        /// loop back into it.
        /// </summary>
        public bool Include
        {
            get { return _controlParameters.IsIncluded; }
            set
            {
                if (_controlParameters.IsIncluded != value)
                {
                    _controlParameters.IsIncluded = value;
                    checkBoxInclude.Checked = value;
                    OnPropertyChanged("Include");
                }
            }
        }

        /// <summary>
        /// Setting this does not touch textBoxScenarioName; it only stores the value and raises
        /// PropertyChanged when it differs.
        /// </summary>
        public string ScenarioName
        {
            get { return _controlParameters.ScenarioName; }
            set
            {
                if (_controlParameters.ScenarioName != value)
                {
                    _controlParameters.ScenarioName = value;
                    OnPropertyChanged("ScenarioName");
                }
            }
        }

        /// <summary>
        /// Kept in the parameters object only; nothing in this control reads it.
        /// </summary>
        public bool Selected
        {
            get { return _controlParameters.Selected; }
            set
            {
                if (_controlParameters.Selected != value)
                {
                    _controlParameters.Selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }

        /// <summary>
        /// Defaults to false, so ValidateControl does nothing until a caller turns this on.
        /// </summary>
        public bool ShouldValidate
        {
            get { return _shouldValidate; }
            set
            {
                if (_shouldValidate != value)
                {
                    _shouldValidate = value;
                }
            }
        }

        /// <summary>
        /// Returns the live shared instance, not a copy, so later edits in the control show up in
        /// what a caller already holds.
        /// </summary>
        public SyntheticSeismogramScenarioParameters ControlParameters
        {
            get { return _controlParameters; }
        }

        /// <summary>
        /// Well that curve names are looked up in. The curve change handlers read WorkingWell.Well
        /// without a null check.
        /// </summary>
        public SyntheticSeismicWell WorkingWell { get; set; }

        #region Private events done manually to save typing

        /// <summary>
        /// Backing delegates for the public events above; the handlers below test and invoke these
        /// directly.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;
        private EventHandler<ValidStateChangedEventArgs> _validStateChanged;
        private EventHandler<SyntheticSeismicScenarioEventArgs> _includeChanged;
        private EventHandler<SyntheticSeismicScenarioEventArgs> _scenarioNameChanged;
        private EventHandler<SyntheticSeismicScenarioEventArgs> _scenarioNameManuallyChanged;
        private EventHandler<SyntheticSeismicScenarioEventArgs> _outputCurveNameChanged;
        private EventHandler<SyntheticSeismicScenarioEventArgs> _outputSetNameChange;

        #endregion

        #region Private members

        /// <summary>
        /// Single parameters instance for the scenario. GetParameters mutates and returns it, so
        /// ValidateParameters reassigning it keeps the same object.
        /// </summary>
        private SyntheticSeismogramScenarioParameters _controlParameters;
        private bool _isValid;
        private bool _shouldValidate;
        /// <summary>
        /// True while code fills the controls (construction and SetParameters). ValidateControl
        /// checks it and skips validation, but the change handlers still run their other work.
        /// </summary>
        private bool isCodeChangingData;
        /// <summary>
        /// Last curve found for each input combo. Units are repopulated only when a manual change
        /// resolves to a different curve than this.
        /// </summary>
        private ICurve selectedPCurve;
        private ICurve selectedSCurve;
        private ICurve selectedDensityCurve;

        #endregion

        #region Constructor

        /// <summary>
        /// The parameters object is created before InitializeComponent so that handlers fired
        /// during setup already have an instance to write into.
        /// </summary>
        public SyntheticSeismogramCurvesControl()
        {
            _controlParameters = new SyntheticSeismogramScenarioParameters();

            InitializeComponent();

            // In the designer the UI setup and bindings are skipped, since they call helpers and
            // enums that only make sense at run time.
            if (LicenseManager.UsageMode == LicenseUsageMode.Runtime)
            {
                // Binding the combo data sources fires their SelectedIndexChanged handlers, which
                // write to the text boxes. The flag keeps those cascades from validating, and
                // finally clears it even if setup throws.
                isCodeChangingData = true;
                try
                {
                    InitializeUI();
                    InitialiseDataBindings();
                }
                finally
                {
                    isCodeChangingData = false;
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Validate curve combo boxes, update error providers, change enabled state of controls.
        /// </summary>
        /// <returns>True or False</returns>
        private bool ValidateParameters()
        {
            List<ValidationError<SyntheticSeismogramScenarioErrorElement>> errors = new List<ValidationError<SyntheticSeismogramScenarioErrorElement>>();

            // GetParameters fills the shared object from the controls first, so the validator sees
            // the current UI state.
            _controlParameters = GetParameters();
            SeismogramScenarioParameterValidator validator = new SeismogramScenarioParameterValidator(_controlParameters, WorkingWell);
            errors.AddRange(validator.Validate());
            UpdateErrorProviders(errors);

            // Only ErrorType.Error makes the scenario invalid; warnings and information still mark
            // their controls but return true. An empty list also returns true.
            foreach (var error in errors)
            {
                if (error.ErrorType == ErrorType.Error)
                {
                    return false;
                }
            }
            return true;
        }

        //Initialise the UI Controls
        private void InitializeUI()
        {
            //Prepare error providers
            UIHelper.InitializeErrorProviders(errorProviderInformation, errorProviderWarning);

            //Set the max length for the output abbreviation
            textBoxOutputSetSuffix.MaxLength = maxSuffixLengthInChars;

            //Set the form on the ToolTip Provider
            if (Parent != null && Parent.Parent != null)
            {
                // The tooltip provider is bound only when the grandparent is a Form; any other
                // container gives null here.
                var form = Parent.Parent as Form;
                tooltipProvider.SetForm(form);
            }
        }

        /// <summary>
        /// Enable or Disable controls on the form.
        /// </summary>
        /// <param name="enabled"></param>
        private void SetControlsState(bool enabled)
        {
            // checkBoxInclude is left out so an excluded scenario can be included again.
            comboBoxScenario.Enabled = enabled;
            textBoxScenarioName.Enabled = enabled;
            comboBoxPType.Enabled = enabled;
            comboBoxPCurve.Enabled = enabled;
            comboBoxPUnits.Enabled = enabled;
            comboBoxSType.Enabled = enabled;
            comboBoxSCurve.Enabled = enabled;
            comboBoxSUnits.Enabled = enabled;
            comboBoxDensityCurve.Enabled = enabled;
            comboBoxDensityUnits.Enabled = enabled;

            // The outputs group is switched as a whole, while the input group's controls are
            // switched one by one.
            groupBoxOutputs.Enabled = enabled;
        }

        //Set the initial data bindings
        private void InitialiseDataBindings()
        {
            // Scenario types first, then input types, whose handlers fill the P and S units
            // combos, then the fixed density units.
            SetScenarioComboBoxDataSource();
            SetInputCurveComboBoxDataSource();
            SetDensityCurveUnits();
        }

        /// <summary>
        /// Set the source of the combo box.
        /// Set the value and display members.
        /// </summary>
        private void SetScenarioComboBoxDataSource()
        {
            List<ScenarioType> scenarios = new List<ScenarioType>();
            // Enum.GetValues returns one entry per name, so names sharing a value would repeat;
            // Distinct keeps one per value.
            foreach (ScenarioType scenario in Enum.GetValues(typeof(ScenarioType)).Cast<ScenarioType>().Distinct())
            {
                scenarios.Add(scenario);
            }
            // Items pair each type with its description, which is shown; SelectedItem is later
            // cast back to ScenarioTypeWithDescription.
            comboBoxScenario.DataSource = scenarios.Select(scenario => new ScenarioTypeWithDescription
                                                                          {
                                                                              ScenarioType = scenario,
                                                                              Description = scenario.GetDescription()
                                                                          }).ToList();
            comboBoxScenario.ValueMember = "ScenarioType";
            comboBoxScenario.DisplayMember = "Description";
        }

        /// <summary>
        /// Set the source of the combo box.
        /// Set the value and display members.
        /// </summary>
        private void SetInputCurveComboBoxDataSource()
        {
            List<InputCurveType> curves = new List<InputCurveType>();
            foreach (InputCurveType curve in Enum.GetValues(typeof(InputCurveType)).Cast<InputCurveType>().Distinct())
            {
                curves.Add(curve);
            }

            // Unknown is left out of the list, so it never appears as a selectable input type.
            var filteredList = curves.Where(curveType => curveType != InputCurveType.Unknown).Select(curve => new InputCurveTypeWithDescription
            {
                InputCurveType = curve,
                Description = curve.GetDescription()
            }).ToList();

            comboBoxPType.DataSource = filteredList;
            comboBoxPType.ValueMember = "InputCurveType";
            comboBoxPType.DisplayMember = "Description";

            // The shear combo gets its own list copy. If both combos were bound to the same list
            // instance, WinForms would share one binding position between them and selecting in
            // one would move the other.
            comboBoxSType.DataSource = filteredList.ToList();
            comboBoxSType.ValueMember = "InputCurveType";
            comboBoxSType.DisplayMember = "Description";
        }

        #endregion


        #region Combo box change event handlers

        /// <summary>
        /// Include is updated from the box first, so SetControlsState and validation see the new
        /// state before IncludeChanged is raised.
        /// </summary>
        private void checkBoxInclude_CheckedChanged(object sender, EventArgs e)
        {
            // On a user click this differs from the stored value, so the Include setter stores it
            // and raises PropertyChanged.
            Include = checkBoxInclude.Checked;
            ScenarioName = textBoxScenarioName.Text;
            SetControlsState(Include);
            ValidateControl();

            if (_includeChanged != null)
            {
                _includeChanged(this, new SyntheticSeismicScenarioEventArgs(_controlParameters));
            }
        }

        private void comboBoxScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is cast without a null check, so this assumes the bound list always has
            // a current item.
            var selectedScenario = ((ScenarioTypeWithDescription)comboBoxScenario.SelectedItem).ScenarioType;

            //The user defined option allows the user to edit the controls
            if (selectedScenario == ScenarioType.UserDefined)
            {
                textBoxScenarioName.ReadOnly = false;
                textBoxScenarioName.Text = String.Empty;
                textBoxOutputSetSuffix.Text = String.Empty;
            }
            else
            {
                textBoxScenarioName.ReadOnly = true;
                textBoxScenarioName.Text = selectedScenario.GetDescription();
                textBoxOutputSetSuffix.Text = selectedScenario.GetAbbreviation();
            }

            // The scenario type is stored last, after the text box changes above have already run
            // their own handlers.
            _controlParameters.ScenarioType = selectedScenario;
        }

        /// <summary>
        /// The shared name is updated on every keystroke.
        /// </summary>
        private void textBoxScenarioName_TextChanged(object sender, EventArgs e)
        {
            _controlParameters.ScenarioName = textBoxScenarioName.Text;
            // While the box has focus (the user is typing), no event is raised; Leave raises
            // ScenarioNameManuallyChanged instead. Programmatic changes while the box is unfocused
            // raise ScenarioNameChanged at once.
            if (!textBoxScenarioName.Focused && (_scenarioNameChanged != null))
            {
                _scenarioNameChanged(this, new SyntheticSeismicScenarioEventArgs(_controlParameters));
            }
        }

        /// <summary>
        /// Raised on every leave, whether or not the text changed, and validation follows.
        /// </summary>
        private void textBoxScenarioName_Leave(object sender, EventArgs e)
        {
            if (_scenarioNameManuallyChanged != null)
            {
                _scenarioNameManuallyChanged(this, new SyntheticSeismicScenarioEventArgs(_controlParameters));
            }
            ValidateControl();
        }

        /// <summary>
        /// Units are refilled before validating so the units check runs against the list for the
        /// new type; the curve filter is applied afterwards.
        /// </summary>
        private void comboBoxPType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetScenarioCurveUnits(comboBoxPType, comboBoxPUnits);
            ValidateControl();

            // None when nothing is selected. GetCurveFilterType then turns the input type and wave
            // type into the curve combo filter.
            var curveFilterType = GetSelectedInputCurveType(comboBoxPType);
            ApplyCurveTypeFilter(curveFilterType, WaveType.CompressionalWave, comboBoxPCurve);
        }

        private void comboBoxSType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetScenarioCurveUnits(comboBoxSType, comboBoxSUnits);
            ValidateControl();

            var curveFilterType = GetSelectedInputCurveType(comboBoxSType);
            ApplyCurveTypeFilter(curveFilterType, WaveType.ShearWave, comboBoxSCurve);
        }

        private void comboBoxPUnits_TextChanged(object sender, EventArgs e)
        {
            ValidateControl();
        }

        private void comboBoxSUnits_TextChanged(object sender, EventArgs e)
        {
            ValidateControl();
        }

        private void InputCurveCombo_TextChanged(object sender, EventArgs e)
        {
            ValidateControl();
        }

        /// <summary>
        /// Raised by both SelectedIndexChanged and TextUpdate, so typing a name counts the same as
        /// picking one from the list.
        /// </summary>
        private void comboBoxPCurve_ManuallyChanged(object sender, EventArgs e)
        {
            var curveName = comboBoxPCurve.Text;
            // Looked up by the combo text on WorkingWell.Well; a name with no match gives null.
            var curve = WorkingWell.Well.FindCurve(curveName);
            // Units are reset only for a found curve that differs from the remembered one.
            // Re-picking the same curve keeps any units the user chose by hand.
            if (curve != null && curve != selectedPCurve)
            {
                UIHelper.UpdateSelectedCurveUnits(comboBoxPCurve, comboBoxPUnits, WorkingWell);
            }
            // Remembered even when null, so typing an unknown name and then going back to the
            // earlier curve counts as a change.
            selectedPCurve = curve;

            ValidateControl();
        }

        private void comboBoxSCurve_ManuallyChanged(object sender, EventArgs e)
        {
            var curveName = comboBoxSCurve.Text;
            var curve = WorkingWell.Well.FindCurve(curveName);
            if (curve != null && curve != selectedSCurve)
            {
                UIHelper.UpdateSelectedCurveUnits(comboBoxSCurve, comboBoxSUnits, WorkingWell);
            }
            selectedSCurve = curve;

            ValidateControl();
        }

        private void comboBoxDensityCurve_ManuallyChanged(object sender, EventArgs e)
        {
            var curveName = comboBoxDensityCurve.Text;
            var curve = WorkingWell.Well.FindCurve(curveName);
            if (curve != null && curve != selectedDensityCurve)
            {
                UIHelper.UpdateSelectedCurveUnits(comboBoxDensityCurve, comboBoxDensityUnits, WorkingWell);
            }
            selectedDensityCurve = curve;

            ValidateControl();
        }

        private void comboBoxDensityUnits_TextChanged(object sender, EventArgs e)
        {
            ValidateControl();
        }

        /// <summary>
        /// Derives the set name and default output curve names from the suffix. For example,
        /// "ABCDEFG" is cut to "ABCDE" and gives set "ss_ABCDE", gather "Synth_ABCDE" and
        /// reflectivity "Refl_ABCDE".
        /// </summary>
        private void textBoxOutputSetSuffix_TextChanged(object sender, EventArgs e)
        {
            var writtenAbberviation = textBoxOutputSetSuffix.Text;

            // An empty suffix clears only the set name; the gather and reflectivity curve names
            // and their CurveSetName keep their old values.
            if (String.IsNullOrEmpty(writtenAbberviation)) // Clear the text fields if there is no entry
            {
                textBoxOutputSetName.Text = String.Empty;
            }
            else
            {
                //Truncate the abbreviation if too long
                if (writtenAbberviation.Length > maxSuffixLengthInChars)
                {
                    // MaxLength stops typing past the limit but not text assigned in code, such as
                    // a scenario abbreviation or saved suffix, so the cut is repeated here.
                    writtenAbberviation = writtenAbberviation.Substring(0, maxSuffixLengthInChars);
                }

                var filename = String.Format("ss_{0}", writtenAbberviation);
                textBoxOutputSetName.Text = filename;
                comboBoxGatherCurve.Text = String.Format("Synth_{0}", writtenAbberviation);
                comboBoxReflectivityCurve.Text = String.Format("Refl_{0}", writtenAbberviation);
                
                // Both output combos are pointed at the derived set, so their curve lists follow
                // the same set name.
                comboBoxGatherCurve.CurveSetName = filename;
                comboBoxReflectivityCurve.CurveSetName = filename;
            }

            // As with the scenario name, typing defers validation and OutputSetNameChanged to the
            // Leave handler; code-driven changes while unfocused raise it right away.
            if (!textBoxOutputSetSuffix.Focused)
            {
                ValidateControl();

                if (_outputSetNameChange != null)
                {
                    _outputSetNameChange(this, new SyntheticSeismicScenarioEventArgs(_controlParameters));
                }
            }

            // Stores the raw text, not the cut copy, and only after the event above has been
            // raised.
            _controlParameters.OutputSetSuffix = textBoxOutputSetSuffix.Text;
        }

        /// <summary>
        /// Raised on every leave, after validation.
        /// </summary>
        private void textBoxOutputSuffix_Leave(object sender, EventArgs e)
        {
            ValidateControl();

            if (_outputSetNameChange != null)
            {
                _outputSetNameChange(this, new SyntheticSeismicScenarioEventArgs(_controlParameters));
            }
        }

        /// <summary>
        /// Validation comes before OutputCurveNameChanged, so subscribers see the refreshed
        /// IsValid.
        /// </summary>
        private void comboBoxGatherCurve_TextChanged(object sender, EventArgs e)
        {
            ValidateControl();
            if (_outputCurveNameChanged != null)
            {
                _outputCurveNameChanged(this, new SyntheticSeismicScenarioEventArgs(_controlParameters));
            }
        }

        /// <summary>
        /// The reflectivity curve combo is usable only while the box is checked.
        /// </summary>
        private void checkBoxReflectivity_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxReflectivityCurve.Enabled = checkBoxReflectivity.Checked;
            // Uses the combo's new Enabled state, which equals the box's Checked value.
            _controlParameters.ShouldSaveReflectivity = comboBoxReflectivityCurve.Enabled;
            ValidateControl();
        }

        private void comboBoxReflectivity_TextChanged(object sender, EventArgs e)
        {
            ValidateControl();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The handler field is copied to a local before the null check and the call.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = _propertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// Called only from the IsValid setter, and only when the value changed.
        /// </summary>
        private void OnValidStateChanged(bool valid)
        {
            if (_validStateChanged != null)
            {
                _validStateChanged(this, new ValidStateChangedEventArgs(valid));
            }
        }

        /// <summary>
        /// Set the parameters and the UI Combos to match the supplied parameters
        /// </summary>
        /// <param name="parameters"></param>
        public void SetParameters(SyntheticSeismogramScenarioParameters parameters)
        {
            //Reset the current curves.
            selectedPCurve = null;
            // With nothing remembered, the next manual pick in any curve combo counts as a change
            // and refreshes its units.
            selectedSCurve = null;
            selectedDensityCurve = null;

            // to prevent change event handlers from triggering
            isCodeChangingData = true;

            try
            {
                //Check Box
                checkBoxInclude.Checked = parameters.IsIncluded;

                // The scenario combo is a drop-down list, so setting Text selects the entry whose
                // display text matches; that selection runs the scenario handler, which overwrites
                // the name and suffix boxes.
                comboBoxScenario.Text = parameters.ScenarioName;
                // When the saved name does not leave matching text in the combo, the user-defined
                // entry text is used instead.
                if(comboBoxScenario.Text == String.Empty )
                {
                    comboBoxScenario.Text = userDefinedText;
                }

                // Set after the scenario combo so the saved name replaces the one the scenario
                // handler just wrote.
                textBoxScenarioName.Text = parameters.ScenarioName;

                // The entry is selected by its display text, the type's description. The type is
                // set before the curve so the type handler's filter and units list are in place
                // first.
                comboBoxPType.Text = parameters.PCurveType.GetDescription();
                UIHelper.SelectCurveComboBoxItem(parameters.PCurveNumber, comboBoxPCurve, WorkingWell);
                UIHelper.TrySetComboBoxStringValue(comboBoxPUnits, parameters.PCurveUnits);

                comboBoxSType.Text = parameters.SCurveType.GetDescription();
                UIHelper.SelectCurveComboBoxItem(parameters.SCurveNumber, comboBoxSCurve, WorkingWell);
                UIHelper.TrySetComboBoxStringValue(comboBoxSUnits, parameters.SCurveUnits);

                UIHelper.SelectCurveComboBoxItem(parameters.DensityCurveNumber, comboBoxDensityCurve, WorkingWell);
                UIHelper.TrySetComboBoxStringValue(comboBoxDensityUnits, parameters.DensityCurveUnits);

                // Set after the scenario selection so the saved suffix wins over the scenario
                // abbreviation. Its handler derives the set and curve names, which the next lines
                // then overwrite with the saved ones.
                textBoxOutputSetSuffix.Text = parameters.OutputSetSuffix;
                // The saved set name replaces the "ss_" name that the suffix handler just derived.
                textBoxOutputSetName.Text = parameters.OutputSetName;
                UIHelper.SetComboBoxStringValue(comboBoxGatherCurve, parameters.GatherCurveName);

                // Its handler enables the reflectivity combo and copies the flag back into the
                // shared parameters.
                checkBoxReflectivity.Checked = parameters.ShouldSaveReflectivity;
                UIHelper.SetComboBoxStringValue(comboBoxReflectivityCurve, parameters.ReflectivityCurveName);
            }
            finally
            {
                isCodeChangingData = false;
            }
        }

        /// <summary>
        /// Retrieve the selected parameters from the UI controls of this UserControl
        /// </summary>
        /// <returns></returns>
        public SyntheticSeismogramScenarioParameters GetParameters()
        {
            // Writes into and returns the shared instance, not a new object.
            var parameters = _controlParameters;

            parameters.IsIncluded = checkBoxInclude.Checked;

            // When the scenario is excluded, only IsIncluded is refreshed and every other field
            // keeps its previous value. Text fields are trimmed; the units text is copied as
            // shown.
            if (checkBoxInclude.Checked)
            {
                parameters.ScenarioName = textBoxScenarioName.Text.Trim();

                //Get the parameters from the input curve combos
                GetCompressionalCurveParameters(parameters);
                GetShearCurveParameters(parameters);
                GetDensityCurveParameters(parameters);

                parameters.OutputSetSuffix = textBoxOutputSetSuffix.Text.Trim();
                parameters.OutputSetName = textBoxOutputSetName.Text.Trim();

                parameters.GatherCurveName = comboBoxGatherCurve.Text.Trim();
                parameters.ShouldSaveReflectivity = checkBoxReflectivity.Checked;
                parameters.ReflectivityCurveName = comboBoxReflectivityCurve.Text.Trim();
            }

            return parameters;
        }

        private void GetCompressionalCurveParameters(SyntheticSeismogramScenarioParameters parameters)
        {
            parameters.PCurveType = GetSelectedInputCurveType(comboBoxPType);
            parameters.PCurveUnits = comboBoxPUnits.Text;

            // The curve is resolved through UIHelper against WorkingWell; its ID is stored, not
            // its name.
            var curve = UIHelper.GetComboBoxCurve(comboBoxPCurve, WorkingWell);

            if (curve != null)
            {
                parameters.PCurveNumber = curve.ID;
            }
            else
            {
                // -1 marks that the combo names no curve UIHelper could resolve. The shear and
                // density methods below use the same convention.
                parameters.PCurveNumber = -1;
            }
        }

        private void GetShearCurveParameters(SyntheticSeismogramScenarioParameters parameters)
        {
            parameters.SCurveType = GetSelectedInputCurveType(comboBoxSType);
            parameters.SCurveUnits = comboBoxSUnits.Text;

            var curve = UIHelper.GetComboBoxCurve(comboBoxSCurve, WorkingWell);

            if (curve != null)
            {
                parameters.SCurveNumber = curve.ID;
            }
            else
            {
                parameters.SCurveNumber = -1;
            }
        }

        private void GetDensityCurveParameters(SyntheticSeismogramScenarioParameters parameters)
        {
            parameters.DensityCurveUnits = comboBoxDensityUnits.Text;

            var curve = UIHelper.GetComboBoxCurve(comboBoxDensityCurve, WorkingWell);

            if (curve != null)
            {
                parameters.DensityCurveNumber = curve.ID;
            }
            else
            {
                parameters.DensityCurveNumber = -1;
            }
        }

        /// <summary>
        /// Public so a container can force a check, for example after turning ShouldValidate on.
        /// </summary>
        public void ValidateControl()
        {
            // Skipped during code-driven updates and until validation is enabled; IsValid then
            // keeps its last value.
            if (!isCodeChangingData && _shouldValidate)
            {
                IsValid = ValidateParameters();
            }
        }

        /// <summary>
        /// Sets the error providers on the form based on a list of the validation errors.
        /// </summary>
        /// <param name="errors">A list of the validation errors</param>
        private void UpdateErrorProviders(List<ValidationError<SyntheticSeismogramScenarioErrorElement>> errors)
        {
            // All marks are cleared first, so a control whose error went away loses its icon.
            errorProviderError.Clear();
            errorProviderWarning.Clear();
            errorProviderInformation.Clear();
            
            ErrorProvider errorProvider;

            // Walks every error element and shows at most one message per element: the one
            // UIHelper picks from the errors for that element, on the provider matching its
            // severity.
            foreach (SyntheticSeismogramScenarioErrorElement element in Enum.GetValues(typeof(SyntheticSeismogramScenarioErrorElement)))
            {
                errorProvider = null;

                // Null when no error targets this element, which leaves its control unmarked.
                var validationError = UIHelper.GetMostProminentValidationError(errors, element);
                if (validationError != null)
                {
                    switch (validationError.ErrorType)
                    {
                        case ErrorType.Error:
                            errorProvider = errorProviderError;
                            break;
                        case ErrorType.Information:
                            errorProvider = errorProviderInformation;
                            break;
                        case ErrorType.Warning:
                            errorProvider = errorProviderWarning;
                            break;
                        // An unknown severity is traced and leaves this element unmarked.
                        default:
                            Trace.TraceError(String.Format("Error type: {0} is not recognised.", validationError.ErrorType));
                            break;
                    }

                    // Each element maps to the control the user edits for it.
                    if (errorProvider != null)
                    {
                        switch (element)
                        {
                            case SyntheticSeismogramScenarioErrorElement.Scenario:
                                errorProvider.SetError(textBoxScenarioName, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.PInputType:
                                errorProvider.SetError(comboBoxPType, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.PInputCurve:
                                errorProvider.SetError(comboBoxPCurve, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.PInputUnits:
                                errorProvider.SetError(comboBoxPUnits, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.SInputType:
                                errorProvider.SetError(comboBoxSType, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.SInputCurve:
                                errorProvider.SetError(comboBoxSCurve, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.SInputUnits:
                                errorProvider.SetError(comboBoxSUnits, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.DensityInputCurve:
                                errorProvider.SetError(comboBoxDensityCurve, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.DensityInputUnits:
                                errorProvider.SetError(comboBoxDensityUnits, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.OutputSuffix:
                                errorProvider.SetError(textBoxOutputSetSuffix, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.OutputCurveSet:
                                errorProvider.SetError(textBoxOutputSetName, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.GatherOutput:
                                errorProvider.SetError(comboBoxGatherCurve, validationError.DescriptionForUser);
                                break;
                            case SyntheticSeismogramScenarioErrorElement.ReflectivityOutput:
                                errorProvider.SetError(comboBoxReflectivityCurve, validationError.DescriptionForUser);
                                break;
                            // Elements with no mapped control are traced and not shown.
                            default:
                                Trace.TraceError(String.Format("Error element: {0} is not recognised.", element));
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set the data source of the units combo box for the given input curve combobox.
        /// </summary>
        /// <param name="curveCombo"></param>
        /// <param name="unitsCombo"></param>
        private void SetScenarioCurveUnits(ComboBox curveCombo, ComboBox unitsCombo)
        {
            var curveType = GetSelectedInputCurveType(curveCombo);

            // Each measurement type gets its own accepted-units string from
            // SyntheticSeismicManager, which is split into the units list.
            switch (curveType)
            {
                case InputCurveType.Impedance:
                    unitsCombo.PopulateComboBoxFromString(SyntheticSeismicManager.acceptedImpedanceUnits);
                    break;
                case InputCurveType.Sonic:
                    unitsCombo.PopulateComboBoxFromString(SyntheticSeismicManager.acceptedSonicUnits);
                    break;
                case InputCurveType.Velocity:
                    unitsCombo.PopulateComboBoxFromString(SyntheticSeismicManager.acceptedVelocityUnits);
                    break;
                // With no type selected, the units list is left as it was.
                case InputCurveType.None:
                    break;
                default:
                    Trace.TraceError(String.Format("The Input Curve Type: {0} is not recognised", curveType.ToString()));
                    break;
            }
        }

        /// <summary>
        /// Shared by the P and S type combos, whose items are InputCurveTypeWithDescription;
        /// returns None when nothing is selected.
        /// </summary>
        private static InputCurveType GetSelectedInputCurveType(ComboBox curveCombo)
        {
            if (curveCombo.SelectedItem != null)
            {
                var curveType = ((InputCurveTypeWithDescription)curveCombo.SelectedItem).InputCurveType;
                return curveType;
            }
            return InputCurveType.None;
        }

        /// <summary>
        /// The filter is always stored on the combo, but the list is rebuilt only when the combo
        /// filters its list, which the designer turns off for all three input combos.
        /// </summary>
        private void ApplyCurveTypeFilter(InputCurveType selectedCurveType, WaveType waveType, CurveComboBox curveCombo)
        {
            curveCombo.CurveTypeFilter = selectedCurveType.GetCurveFilterType(waveType);

            // Update combobox to show only curves that match new filter.
            if (curveCombo.FilterCurveList)
            {
                // Rebuilds the list from WorkingWell.Well, which must be set by then.
                curveCombo.Populate(WorkingWell.Well);
            }
        }

        /// <summary>
        /// Density has no type selector, so its units list is filled once at startup.
        /// </summary>
        private void SetDensityCurveUnits()
        {
            comboBoxDensityUnits.PopulateComboBoxFromString(SyntheticSeismicManager.acceptedDensityUnits);
        }

        /// <summary>
        /// Detaches all five curve combos from the events they subscribed to; callers use this when
        /// the control is no longer needed.
        /// </summary>
        public void UnsubscribeCurveComboBoxEvents()
        {
            comboBoxGatherCurve.UnsubscribeFromEvents();
            comboBoxReflectivityCurve.UnsubscribeFromEvents();
            comboBoxDensityCurve.UnsubscribeFromEvents();
            comboBoxSCurve.UnsubscribeFromEvents();
            comboBoxPCurve.UnsubscribeFromEvents();
        }

        #endregion
    }
}

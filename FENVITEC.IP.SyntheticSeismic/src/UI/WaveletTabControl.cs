/*
 * Lets the user choose either a Ricker wavelet, set by peak frequency, sample rate, phase and
 * polarity, or a wavelet read from a text file, then checks that choice and plots it. The type
 * buttons, the Leave of the two text boxes, one button of each Ricker pair, the normalize box and
 * the import button all lead to ValidateAndUpdateControl. That method rebuilds controlParameters
 * from the controls through GetParameters and runs WaveletParameterValidator. It then shows one
 * message per field on one of three error providers, sets IsValid (raising ValidStateChanged when
 * the result changes) and redraws or hides the chart of the selected type. File data is read only
 * on import and kept in the cache fields, which GetParameters copies into each new parameter
 * object. Two flags, isCodeChangingData and handlingWaveletRadioClick, stop validation from
 * running again while code is itself changing control state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.SyntheticSeismic.Data;
using FENVITEC.IP.SyntheticSeismic.Data.UIParameters;
using FENVITEC.IP.SyntheticSeismic.Logic.Validation;
using FENVITEC.IP.SyntheticSeismic.UI.Events;
using FENVITEC.IP.SyntheticSeismic.Logic.Wavelets;
using FENVITEC.IP.UI.WinForms.Components.ErrorProviders;
using FENVITEC.IP.UI.WinForms.Components;
using FENVITEC.IP.SyntheticSeismic.Data.Validation;

namespace FENVITEC.IP.SyntheticSeismic.UI
{
    /// <summary>
    /// A host pushes state in with SetParameters, pulls it out with GetParameters or IsValid, and
    /// can subscribe to ValidStateChanged to learn when validity flips.
    /// </summary>
    public class WaveletTabControl : UserControl
    {
        /// <summary>
        /// Description and pattern alternate in pairs separated by '|'; text files are listed
        /// first.
        /// </summary>
        private const string openWaveletFileFilter = "Text Files (*.txt)|*.txt|CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
        /// <summary>
        /// Returned by WellDefaultDirectory when no directory has been set, so it becomes the
        /// starting folder of the import dialog.
        /// </summary>
        private const string rootPath = @"C:\";
        /// <summary>
        /// Must equal the number of WaveletTypeName values used as array indices and the number of
        /// tab pages.
        /// </summary>
        private const int waveletTypeCount = 2;
        /// <summary>
        /// Key under which the tick bitmap is stored in imageListWavelets; the tab pages refer to
        /// that image by index 0, not by this key.
        /// </summary>
        private const string tickImageName = "Tick.bmp";
        private const string visualStudioProcessName = "devenv";

        /// <summary>
        /// Backing field for IsValid. ValidateAndUpdateControl writes it through the setter, so a
        /// change raises the event, and reads it directly when updating the chart.
        /// </summary>
        private bool _isValid;
        private string _wellDefaultDirectory;
        /// <summary>
        /// True only while the constructor sets up the controls; while true,
        /// ValidateAndUpdateControl returns at once.
        /// </summary>
        private bool isCodeChangingData;
        /// <summary>
        /// These four fields hold the result of the last file import. SetImportedWaveletDataCache
        /// fills them and GetImportedWaveletDataCache copies them into each new WaveletParameters,
        /// so the file is read only on import and not on every validation pass.
        /// </summary>
        private string importedWaveletFileNameCache = string.Empty;
        private List<WaveletAmplitudeTimePair> importedWaveletRawDataCache = new List<WaveletAmplitudeTimePair>();
        private double importedWaveletSampleRateInMsecCache;
        private string importedWaveletTimeUnitsCache = string.Empty;
        /// <summary>
        /// Messages the generator reported while reading the last file. Replaced by a new list on
        /// each import and added to the front of the error list whenever Imported is selected.
        /// </summary>
        private List<ValidationError<WaveletErrorElement>> importedValidationErrorsCache = new List<ValidationError<WaveletErrorElement>>(); 
        /// <summary>
        /// The parameters from the latest validation pass. The chart generator and
        /// ImportWaveletFromFile both work on this object, so an import writes into whatever the
        /// last pass built.
        /// </summary>
        private WaveletParameters controlParameters;
        /// <summary>
        /// Indexed by (int)WaveletTypeName, and the same index picks the matching panel and tab
        /// page.
        /// </summary>
        private readonly RadioButton[] waveletRadioButtons = new RadioButton[waveletTypeCount];
        private readonly Panel[] waveletPanels = new Panel[waveletTypeCount];
        /// <summary>
        /// Set while radioButtonWavelet_CheckedChanged runs, so the CheckedChanged events it causes
        /// itself are ignored.
        /// </summary>
        private bool handlingWaveletRadioClick;
        /// <summary>
        /// Backing delegate for the explicit event accessors below; OnValidStateChanged invokes it.
        /// </summary>
        private EventHandler<ValidStateChangedEventArgs> validStateChanged;

        /// <summary>
        /// Raised from the IsValid setter with the new value, and only when that value differs from
        /// the stored one.
        /// </summary>
        public event EventHandler<ValidStateChangedEventArgs> ValidStateChanged
        {
            add
            {
                validStateChanged += value;
            }
            remove
            {
                validStateChanged -= value;
            }
        }


        /// <summary>
        /// The order matters: the child controls are built first, then the parameters and initial
        /// UI state with validation switched off, then one validation that sets IsValid and the
        /// chart.
        /// </summary>
        public WaveletTabControl()
        {
            InitializeComponent();
            // In the designer only the layout is built. controlParameters stays null and no
            // validation runs.
            if (LicenseManager.UsageMode != LicenseUsageMode.Runtime) return;
            // Setting Checked in InitializeUI raises CheckedChanged, which would validate controls
            // that are only half set up. The flag makes ValidateAndUpdateControl return early. It
            // is cleared in finally so a failed start does not turn validation off for good.
            isCodeChangingData = true;
            try
            {
                controlParameters = new WaveletParameters();
                InitializeUI();
            }
            finally
            {
                isCodeChangingData = false;
            }
            // This is the single validation pass once the initial state is in place.
            ValidateAndUpdateControl(); 
        }

        public bool IsValid
        {
            get
            {
                // Every read re-validates, which also refreshes the error icons and the chart.
                if (!IsDesignMode())
                {
                    ValidateAndUpdateControl();
                }
                return _isValid;
            }
            // The setter is public, so a host that assigns a different value also raises
            // ValidStateChanged. The next read of IsValid replaces that value with a fresh
            // validation result.
            set
            {
                if (_isValid != value)
                {
                    _isValid = value;
                    // The event is raised only when the value actually changes, never on a
                    // repeated assignment of the same value.
                    OnValidStateChanged(_isValid);
                }
            }
        }

        /// <summary>
        /// Returns a constant false, so the IsValid getter validates on every read.
        /// </summary>
        private static bool IsDesignMode()
        {
            return false;
        }

        /// <summary>
        /// Read each time the import dialog opens. Assigning the value it already holds does
        /// nothing.
        /// </summary>
        public string WellDefaultDirectory 
        {
            get
            {
                // A null or empty value falls back to rootPath.
                if (!string.IsNullOrEmpty(_wellDefaultDirectory))
                {
                    return _wellDefaultDirectory;
                }
                else
                {
                    return rootPath;
                }
            }
            set
            {
                if (_wellDefaultDirectory != value)
                {
                    _wellDefaultDirectory = value;
                }
            }
        }

        /// <summary>
        /// Errors are collected in three steps: import errors (Imported only), then parse errors
        /// added by GetParameters, then validator errors on the newly built parameters. Example:
        /// Ricker is selected and the frequency box holds "abc". GetParameters adds a Frequency
        /// error and leaves RickerFrequencyInHz at its default, the validator checks that default,
        /// the icon appears next to the frequency box, and the method returns false.
        /// </summary>
        private bool ValidateSelectedWaveletParameters()
        {
            List<ValidationError<WaveletErrorElement>> validationErrors = new List<ValidationError<WaveletErrorElement>>();
            // Throws if neither type button is checked, so the rest of the method assumes exactly
            // one is.
            WaveletTypeName waveletTypeName = GetSelectedWaveletType();
            if (waveletTypeName == WaveletTypeName.Imported)
            {
                // Errors from the last file read are added first. They come from the import, not
                // from the current controls, and are repeated on every validation while Imported
                // is selected.
                validationErrors.AddRange(importedValidationErrorsCache);
            }
            // controlParameters is replaced on every validation, so UpdateWaveletChart draws from
            // exactly the values that were just validated.
            controlParameters = GetParameters(validationErrors);
            // The validator sees the default values wherever parsing failed, so it may add its own
            // message for the same field next to the parse error.
            WaveletParameterValidator validator = new WaveletParameterValidator(controlParameters);
            validationErrors.AddRange(validator.Validate(waveletTypeName));
            UpdateErrorProviders(validationErrors);
            // Only ErrorType.Error makes the control invalid. Warnings and information still count
            // as valid.
            return ErrorTypeValidationErrorsDoNotExist(validationErrors);
        }

        /// <summary>
        /// Stops at the first ErrorType.Error. Example: [Warning, Information] gives true, and
        /// [Warning, Error] gives false after two checks.
        /// </summary>
        private bool ErrorTypeValidationErrorsDoNotExist(List<ValidationError<WaveletErrorElement>> validationErrors)
        {
            // An empty list counts as no errors.
            foreach (ValidationError<WaveletErrorElement> validationError in validationErrors)
            {
                if (validationError.ErrorType == ErrorType.Error)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The tick image must be in the list before InitializeWaveletControls runs. Checking the
        /// Ricker button there raises CheckedChanged, and SetWaveletControlsState then sets the tab
        /// ImageIndex to 0. Validation in that handler is skipped because the constructor has
        /// isCodeChangingData set.
        /// </summary>
        private void InitializeUI()
        {
            InitialiseImageList();
            InitializeWaveletControls();
            InitializeWaveletFileOpenControl();
            UIHelper.InitializeErrorProviders(errorProviderInformation, errorProviderWarning);

            // Associate the tooltip provider with its containing form.
            if (this.Parent != null && this.Parent.Parent != null)
            {
               tooltipProvider.SetForm(this.Parent.Parent as Form);
            }
        }

        private void InitialiseImageList()
        {
            // This is the only image added, so it takes index 0, the value SetWaveletControlsState
            // uses for the tick.
            imageListWavelets.Images.Add(tickImageName, UIHelper.InitialiseTickBitmap());
        }

        /// <summary>
        /// Checking Ricker below raises CheckedChanged, because the type buttons start unchecked.
        /// That runs SetWaveletControlsState, which already disables the Imported panel and clears
        /// its tick. The loop then sets the same state directly.
        /// </summary>
        private void InitializeWaveletControls()
        {
            // Ensure the radio buttons are in a sequence that can be tied to the corresponding Panels and Wavelet data
            waveletRadioButtons[(int)WaveletTypeName.Ricker] = radioButtonWaveletRicker;
            waveletPanels[(int)WaveletTypeName.Ricker] = panelWaveletRicker;

            // Indices come from the enum values. They must match the order of the tab pages in
            // tabControlWavelet (Ricker first, Imported second), because SetWaveletControlsState
            // uses the same index for TabPages.
            waveletRadioButtons[(int)WaveletTypeName.Imported] = radioButtonWaveletImported;
            waveletPanels[(int)WaveletTypeName.Imported] = panelWaveletImported;


            // Initially set the Ricker radio button and panel 'on' and all others 'off'.
            waveletRadioButtons[(int)WaveletTypeName.Ricker].Checked = true;
            waveletPanels[(int)WaveletTypeName.Ricker].Enabled = true;
            // Starts at 1 because index 0 (Ricker) is the one left on.
            for (var i = 1; i < waveletTypeCount; i++)
            {
                waveletRadioButtons[i].Checked = false;
                waveletPanels[i].Enabled = false;
            }
        }

        /// <summary>
        /// With CheckFileExists and CheckPathExists on, the dialog refuses names that do not exist,
        /// so an OK result always carries an existing path. Clearing FileName removes the default
        /// name set when the dialog was created.
        /// </summary>
        private void InitializeWaveletFileOpenControl()
        {
            openFileWaveletData.Filter = openWaveletFileFilter;
            openFileWaveletData.CheckFileExists = true;
            openFileWaveletData.CheckPathExists = true;
            openFileWaveletData.InitialDirectory = WellDefaultDirectory;
            openFileWaveletData.FileName = string.Empty;
        }

        /// <summary>
        /// Handle showing and enabling/disabling controls for both Ricker and Imported wavelet parameters.
        /// </summary>
        private void SetWaveletControlsState(RadioButton clickedButton)
        {
            // Becomes true if any type button is checked.
            bool anyChecked = false;

            // The two type radio buttons sit on different tab pages, so Windows Forms does not
            // uncheck one when the other is checked. This method keeps exactly one checked by
            // hand.
            foreach (RadioButton rb in waveletRadioButtons)
            {
                anyChecked |= rb.Checked;
            }

            // Checking the button again raises CheckedChanged, which the handler's flag ignores.
            // The panels and tick images are left as they were.
            if (!anyChecked)
            {
                // Its an error some radio button should always be checked. Software error.
                clickedButton.Checked = true;
                return;
            }
            // Loop through all radio buttons
            for (int i = 0; i < waveletTypeCount; i++)
            {
                RadioButton rb = waveletRadioButtons[i];

                // Compares references, so clickedButton must be one of the array's own buttons.
                if (rb == clickedButton)
                {
                    waveletPanels[i].Enabled = true;
                    // Index 0 is the tick bitmap added in InitialiseImageList, the only image in
                    // the list; -1 shows no image.
                    tabControlWavelet.TabPages[i].ImageIndex = 0; // enable tick.
                }
                else
                {
                    waveletPanels[i].Enabled = false;
                    // Unchecking raises CheckedChanged on this button, and
                    // radioButtonWavelet_CheckedChanged returns at once because its flag is set.
                    rb.Checked = false; // ensure no other radio buttons are also checked.
                    tabControlWavelet.TabPages[i].ImageIndex = -1; // disable tick.
                }
            }
        }

        #region UI event handlers

        /// <summary>
        /// Both type buttons use this handler. Example: the user checks Imported. The flag is set,
        /// the Ricker panel is disabled and its tick removed, Ricker is unchecked (the nested call
        /// does nothing), the Imported panel gets the tick, and one validation pass runs for
        /// Imported.
        /// </summary>
        private void radioButtonWavelet_CheckedChanged(object sender, EventArgs e)
        {
            if (handlingWaveletRadioClick)
            {
                return;
            }
            try
            {
                // Unchecking the other buttons in SetWaveletControlsState raises this handler
                // again. The flag turns those nested calls into no-ops, and finally clears it even
                // if validation throws.
                handlingWaveletRadioClick = true;

                SetWaveletControlsState(sender as RadioButton);

                //The check/uncheck of a radio button whether or not it will remain to be checked/unchecked is
                //valid for the control as whole. It has been decided to use this very simple method for the Wavelet tab 
                //whereby a radio button remains checked after being checked, until another one is checked instead. 
                ValidateAndUpdateControl();
            }
            finally
            {
                handlingWaveletRadioClick = false;
            }
        }

        /// <summary>
        /// Shares HandleImportButtonEvent with the Return key handler below.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            HandleImportButtonEvent();
        }

        private void buttonImport_KeyDown(object sender, KeyEventArgs e)
        {
            // The Return key goes through the same path as a click.
            if (e.KeyCode == Keys.Return)
            {
                HandleImportButtonEvent();
            }
        }

        /// <summary>
        /// This handler is attached to the text boxes' Leave, so typed values are checked when
        /// focus leaves, not on each keystroke. It is also attached to CheckedChanged of one button
        /// in each Ricker pair. Switching a pair changes both buttons, so that one handler sees
        /// every switch.
        /// </summary>
        private void controlItem_Changed(object sender, EventArgs e)
        {
            ValidateAndUpdateControl();
        }

        #endregion

        #region Control specific methods

        /// <summary>
        /// Sets all wavelet UI components with the corresponding values from the Wavelet parameters. 
        /// </summary>
        /// <param name="parameters">The parameters to be used when setting the components.</param>
        public void SetParameters(WaveletParameters parameters)
        {
            // A null argument leaves every control as it was.
            if (parameters == null)
            {
                return;
            }

            // Controls need to be set open state for the enabling / disabling to work
            switch (parameters.WaveletType)
            {
                case WaveletTypeName.Imported:
                    // If this button was not already checked, CheckedChanged runs
                    // SetWaveletControlsState and a validation pass, using the text boxes as they
                    // are before the fields below are filled.
                    radioButtonWaveletImported.Checked = true;
                    break;
                case WaveletTypeName.Ricker:
                    radioButtonWaveletRicker.Checked = true; 
                    break;
                default:
                    // A value outside Ricker and Imported throws before any field is touched.
                    throw new ArgumentException(string.Format("The Wavelet Type {0} is not recognised", parameters.WaveletType));
            }

            // Shows at most two decimals: 25.456 becomes "25.46" and 25 becomes "25". Formatting
            // and the TryParse in GetParameters both use the current culture.
            textBoxRickerFrequency.Text = string.Format("{0:0.##}", parameters.RickerFrequencyInHz);
            textBoxRickerRate.Text = string.Format("{0:0.##}", parameters.RickerSampleRateInMsec);
            // Both buttons of each pair are set. Setting a button checked also unchecks its
            // partner in the same group box, so any change raises CheckedChanged on the zero-phase
            // or positive button, and that handler runs a validation pass.
            radioButtonRickerZeroPhase.Checked = !parameters.IsRickerPhaseRotated;
            radioButtonRicker90Phase.Checked = parameters.IsRickerPhaseRotated;
            radioButtonRickerImpedancePositive.Checked = !parameters.IsRickerImpedanceInverted;
            radioButtonRickerImpedanceNegative.Checked = parameters.IsRickerImpedanceInverted;
            // Setting Text does not raise Leave, so these assignments do not revalidate. Callers
            // can call ValidateAndUpdateControl or read IsValid afterwards.
            textBoxImportedFile.Text = parameters.ImportedWaveletFileName;
            // Unlike the Text assignment above, a change here raises CheckedChanged and so a
            // validation pass.
            checkBoxNormalize.Checked = parameters.ShouldNormalizeImportedWavelet;

            if(!string.IsNullOrEmpty(parameters.ImportedWaveletFileName))
            {
                // Reads the file now named in textBoxImportedFile into controlParameters, the
                // object from the last validation pass, and refreshes the cache. The parameters
                // argument is not passed on.
                ImportWaveletFromFile();

                List<ValidationError<WaveletErrorElement>> validationErrors = new List<ValidationError<WaveletErrorElement>>();
                // Checks controlParameters as the import left it.
                var validator = new WaveletParameterValidator(controlParameters);
                // This check uses only the validator. The import errors just cached are not part
                // of it.
                validationErrors = validator.Validate(WaveletTypeName.Imported);
                
                if (ErrorTypeValidationErrorsDoNotExist(validationErrors))
                {
                    List<double> waveletAmplitudes = new List<double>();
                    List<double> waveletTimes = new List<double>();
                    WaveletGenerator generator = new WaveletGenerator(controlParameters);
                    // The generator fills the two lists passed in, amplitudes and times in
                    // matching order, which the chart then plots.
                    generator.GenerateWaveletDisplayValues(WaveletTypeName.Imported, waveletAmplitudes, waveletTimes);
                    waveletChartImported.UpdateWaveletPlot(waveletAmplitudes, waveletTimes);
                    waveletChartImported.Visible = true;
                }
            }           
        }

        /// <summary>
        /// Parse errors are appended to the caller's list. If neither type button is checked, the
        /// parameters come back with their defaults.
        /// </summary>
        public WaveletParameters GetParameters(List<ValidationError<WaveletErrorElement>> uiValidationErrors)
        {
            // A new object on every call, so properties that are not set below keep the defaults
            // of WaveletParameters.
            WaveletParameters waveletParameters = new WaveletParameters();

            // based on radio button values return the data inside the panel.
            if (radioButtonWaveletRicker.Checked)
            {
                waveletParameters.WaveletType = WaveletTypeName.Ricker;

                // An empty box and a non-numeric box get different messages. Whitespace fails
                // TryParse and gets the numeric message. On any failure the property keeps its
                // default from new WaveletParameters.
                if (textBoxRickerFrequency.Text != string.Empty)
                {
                    double wavelet;
                    if (double.TryParse(textBoxRickerFrequency.Text, out wavelet))
                    {
                        waveletParameters.RickerFrequencyInHz = wavelet;
                    }
                    else
                    {
                        ValidationHelper.AddError<WaveletErrorElement>(uiValidationErrors, "Peak frequency (Hz) must be a numeric value", WaveletErrorElement.Frequency);
                    }
                }
                else
                {
                    ValidationHelper.AddError<WaveletErrorElement>(uiValidationErrors, "A Peak Frequency value must be specified", WaveletErrorElement.Frequency);
                }

                if (textBoxRickerRate.Text != string.Empty)
                {
                    double rate;
                    if (double.TryParse(textBoxRickerRate.Text, out rate))
                    {
                        waveletParameters.RickerSampleRateInMsec = rate;
                    }
                    else
                    {
                        ValidationHelper.AddError<WaveletErrorElement>(uiValidationErrors, "Sampling rate (ms) must be a numeric value", WaveletErrorElement.SampleRate);
                    }
                }
                else
                {
                    ValidationHelper.AddError<WaveletErrorElement>(uiValidationErrors, "A Sample Rate value must be specified", WaveletErrorElement.SampleRate);
                }

                // Phase and polarity are read from the second button of each pair; the first
                // button of each pair is its complement.
                waveletParameters.IsRickerPhaseRotated = radioButtonRicker90Phase.Checked;
                waveletParameters.IsRickerImpedanceInverted = radioButtonRickerImpedanceNegative.Checked;
            }
            else if (radioButtonWaveletImported.Checked)
            {
                waveletParameters.WaveletType = WaveletTypeName.Imported;
                // GetImportedWaveletDataCache below overwrites this with the cached name, so the
                // name stored at the last import is the one returned.
                waveletParameters.ImportedWaveletFileName = textBoxImportedFile.Text;
                waveletParameters.ShouldNormalizeImportedWavelet = checkBoxNormalize.Checked;
                // The Imported path adds no parse errors here. File problems reach validation
                // through importedValidationErrorsCache instead.
                GetImportedWaveletDataCache(waveletParameters);
            }
            return waveletParameters;
        }

        /// <summary>
        /// Ricker is tested first, so Ricker would win if both buttons were ever checked.
        /// </summary>
        private WaveletTypeName GetSelectedWaveletType()
        {
            if (radioButtonWaveletRicker.Checked)
            {
                return WaveletTypeName.Ricker;
            }
            else if (radioButtonWaveletImported.Checked)
            {
                return WaveletTypeName.Imported;
            }
            else
            {
                // SetWaveletControlsState keeps one type button checked, so this throw is reached
                // only if both are unchecked.
                throw new ArgumentException("Selected Wavelet is not recognised.");
            }
        }

        /// <summary>
        /// Used to load a wavelet contained in a text file.
        /// </summary>
        private void ImportWaveletFromFile()
        {
            // A fresh list, so errors from an earlier file do not carry over.
            importedValidationErrorsCache = new List<ValidationError<WaveletErrorElement>>();
            // The generator is given controlParameters, and the import's messages go into the new
            // cache list.
            WaveletGenerator waveletGenerator = new WaveletGenerator(controlParameters);
            // Users cannot type into textBoxImportedFile, so this path comes from the import
            // dialog or from SetParameters.
            waveletGenerator.ImportAsciiWaveletData(textBoxImportedFile.Text, importedValidationErrorsCache);
            // The cache is read from controlParameters right after the import, so it holds
            // whatever the generator left there. It survives switching to Ricker and back, because
            // the Ricker path never touches it.
            SetImportedWaveletDataCache();
        }

        /// <summary>
        /// Gets the cached imported wavelet parameters
        /// </summary>
        /// <param name="parameters">The wavelet parameters of which the cached imported wavelet parameters should be applied</param>
        private void GetImportedWaveletDataCache(WaveletParameters parameters)
        {
            // Writes onto the object passed in rather than returning a new one.
            parameters.ImportedWaveletFileName = importedWaveletFileNameCache;
            // The cached list instance itself is shared, not copied.
            parameters.ImportedWaveletRawData = importedWaveletRawDataCache;
            parameters.ImportedWaveletSampleRateInMsec = importedWaveletSampleRateInMsecCache;
            parameters.ImportedWaveletTimeUnits = importedWaveletTimeUnitsCache;
        }

        /// <summary>
        /// Sets the cached imported wavelet parameters from the locally defined controlParameters
        /// </summary>
        private void SetImportedWaveletDataCache()
        {
            // Copies four values from controlParameters. The raw data list is stored by reference.
            importedWaveletFileNameCache = controlParameters.ImportedWaveletFileName;
            importedWaveletRawDataCache = controlParameters.ImportedWaveletRawData;
            importedWaveletSampleRateInMsecCache = controlParameters.ImportedWaveletSampleRateInMsec;
            importedWaveletTimeUnitsCache = controlParameters.ImportedWaveletTimeUnits;
        }
        #endregion

        #region calculation changed event handling
        /// <summary>
        /// Validates the user input and updates the UI based on the validations performed.
        /// </summary>
        public void ValidateAndUpdateControl()
        {
            // Public so a host can call it after SetParameters. Nearly every control event also
            // ends here.
            if (isCodeChangingData)
            {
                return;
            }

            // This goes through the IsValid setter, so a validation run raises ValidStateChanged
            // whenever the result differs from the previous one.
            IsValid = ValidateSelectedWaveletParameters();

            // Passes _isValid and not IsValid, because reading IsValid here would call this method
            // again and recurse without end.
            UpdateWaveletChart(_isValid);
        }

        /// <summary>
        /// Updates the Error Providers attached to each control based on the validation errors provided
        /// </summary>
        /// <param name="errors">The parameter validation errors to use when updating the Error Providers</param>
        private void UpdateErrorProviders(List<ValidationError<WaveletErrorElement>> errors)
        {
            // All three providers are cleared first so icons from a previous pass do not linger.
            errorProviderError.Clear();
            errorProviderWarning.Clear();
            errorProviderInformation.Clear();

            // Get most prominent errors for each parameter
            foreach (WaveletErrorElement waveletElement in Enum.GetValues(typeof(WaveletErrorElement)))
            {
                // Stays null when the element has no message, and then no provider is touched for
                // it.
                ErrorProvider errorProviderToUse = null;
                ValidationError<WaveletErrorElement> errorToUse = UIHelper.GetMostProminentValidationError(errors, waveletElement);
                if (errorToUse != null)
                {
                    switch (errorToUse.ErrorType)
                    {
                        case ErrorType.Error:
                            errorProviderToUse = errorProviderError;
                            break;
                        case ErrorType.Information:
                            errorProviderToUse = errorProviderInformation;
                            break;
                        case ErrorType.Warning:
                            errorProviderToUse = errorProviderWarning;
                            break;
                        default:
                            // An ErrorType other than Error, Information or Warning throws before
                            // any icon is set for this element.
                            throw new ArgumentException(string.Format("Error type: {0} is not recognised.", errorToUse.ErrorType));
                    }
                    // Each element maps to one text box: File to the Imported tab, and Frequency
                    // and SampleRate to the Ricker tab. An enum value without a case throws as
                    // soon as it carries a message.
                    switch (waveletElement)
                    {
                        case WaveletErrorElement.File:
                            errorProviderToUse.SetError(textBoxImportedFile, errorToUse.DescriptionForUser);
                            break;
                        case WaveletErrorElement.Frequency:
                            errorProviderToUse.SetError(textBoxRickerFrequency, errorToUse.DescriptionForUser);
                            break;
                        case WaveletErrorElement.SampleRate:
                            errorProviderToUse.SetError(textBoxRickerRate, errorToUse.DescriptionForUser);
                            break;
                        default:
                            throw new ArgumentException(string.Format("Error element: {0} is not recognised.", waveletElement));

                    }
                }
            }
        }

        /// <summary>
        /// Updates the wavelet chart that represents the current wavelet currently selected in the User Interface
        /// </summary>
        /// <param name="isValid">Validation state of the current Wavelet</param>
        private void UpdateWaveletChart(bool isValid)
        {
            // Draws from controlParameters, which was built in the same validation pass that
            // produced isValid.
            WaveletTypeName typeName = GetSelectedWaveletType();

            if (isValid)
            {
                List<double> waveletAmplitudes = new List<double>();
                List<double> waveletTimes = new List<double>();

                WaveletGenerator generator = new WaveletGenerator(controlParameters);
                // Fills the two lists passed in. The switch below then sends them to the chart of
                // the selected type and makes that chart visible.
                generator.GenerateWaveletDisplayValues(typeName, waveletAmplitudes, waveletTimes);

                switch (typeName)
                {
                    case WaveletTypeName.Ricker:
                        waveletChartRicker.UpdateWaveletPlot(waveletAmplitudes, waveletTimes);
                        waveletChartRicker.Visible = true;
                        break;
                    case WaveletTypeName.Imported:
                        waveletChartImported.UpdateWaveletPlot(waveletAmplitudes, waveletTimes);
                        waveletChartImported.Visible = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Only the chart for the selected type is hidden. The other tab's chart keeps its
                // last state.
                switch (typeName)
                {
                    case WaveletTypeName.Ricker:
                        waveletChartRicker.Visible = false;
                        break;
                    case WaveletTypeName.Imported:
                        waveletChartImported.Visible = false;
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion //calculation changed event handling

        /// <summary>
        /// The null check covers the case with no subscribers. The sender is always this control.
        /// </summary>
        private void OnValidStateChanged(bool valid)
        {
            if (validStateChanged != null)
            {
                validStateChanged(this, new ValidStateChangedEventArgs(valid));
            }
        }

        /// <summary>
        /// Every exception from the dialog, the import or the validation pass is rethrown wrapped.
        /// </summary>
        private void HandleImportButtonEvent()
        {
            try
            {
                // Set again on every click so that a WellDefaultDirectory assigned after
                // construction takes effect.
                openFileWaveletData.InitialDirectory = WellDefaultDirectory;
                // Modal; nothing below runs until the user closes the dialog.
                DialogResult resultOk = openFileWaveletData.ShowDialog();

                // A cancelled dialog leaves the file name, caches and validation state unchanged.
                if (resultOk == DialogResult.OK)
                {
                    // Must come before ImportWaveletFromFile, which reads the path from this text
                    // box.
                    textBoxImportedFile.Text = openFileWaveletData.FileName;
                    ImportWaveletFromFile();
                    // The new import errors and cache take effect here, because the validation
                    // pass reads both while Imported is selected.
                    ValidateAndUpdateControl();
                }
            }
            catch (Exception e)
            {
                // The original exception is kept as the inner exception.
                throw new Exception("Error occurred when importing Wavelet data file", e);
            }
        }
        #region designer code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the image list and the three error providers, which were created
            // with it as their container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended and resumes it at the end. The defaults
        /// set here are frequency "25", rate "2", zero phase, positive polarity and normalize
        /// checked; both type buttons start unchecked. Handlers are wired to Leave on the two
        /// Ricker text boxes and to CheckedChanged on the zero-phase, positive, normalize and both
        /// type buttons. textBoxImportedFile is read only, and both charts start hidden until a
        /// valid pass shows them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControlWavelet = new System.Windows.Forms.TabControl();
            this.tabPageRicker = new System.Windows.Forms.TabPage();
            this.panelWaveletRicker = new System.Windows.Forms.Panel();
            this.labelRickerFrequency = new System.Windows.Forms.Label();
            this.groupBoxRickerImpedancePolarity = new System.Windows.Forms.GroupBox();
            this.radioButtonRickerImpedancePositive = new System.Windows.Forms.RadioButton();
            this.radioButtonRickerImpedanceNegative = new System.Windows.Forms.RadioButton();
            this.labelRickerSamplingRate = new System.Windows.Forms.Label();
            this.textBoxRickerRate = new System.Windows.Forms.TextBox();
            this.groupBoxRickerPhase = new System.Windows.Forms.GroupBox();
            this.radioButtonRickerZeroPhase = new System.Windows.Forms.RadioButton();
            this.radioButtonRicker90Phase = new System.Windows.Forms.RadioButton();
            this.textBoxRickerFrequency = new System.Windows.Forms.TextBox();
            this.radioButtonWaveletRicker = new System.Windows.Forms.RadioButton();
            this.tabPageImported = new System.Windows.Forms.TabPage();
            this.panelWaveletImported = new System.Windows.Forms.Panel();
            this.textBoxImportedFile = new System.Windows.Forms.TextBox();
            this.labelImportedFile = new System.Windows.Forms.Label();
            this.checkBoxNormalize = new System.Windows.Forms.CheckBox();
            this.labelImport = new System.Windows.Forms.Label();
            this.buttonImport = new System.Windows.Forms.Button();
            this.radioButtonWaveletImported = new System.Windows.Forms.RadioButton();
            this.imageListWavelets = new System.Windows.Forms.ImageList(this.components);
            this.openFileWaveletData = new System.Windows.Forms.OpenFileDialog();
            this.errorProviderError = new FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed(this.components);
            this.errorProviderWarning = new FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed(this.components);
            this.errorProviderInformation = new FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed(this.components);
            this.tooltipProvider = new FENVITEC.IP.UI.WinForms.Components.IPToolTip();
            this.waveletChartRicker = new FENVITEC.IP.SyntheticSeismic.UI.WaveletChartControl();
            this.waveletChartImported = new FENVITEC.IP.SyntheticSeismic.UI.WaveletChartControl();
            this.tabControlWavelet.SuspendLayout();
            this.tabPageRicker.SuspendLayout();
            this.panelWaveletRicker.SuspendLayout();
            this.groupBoxRickerImpedancePolarity.SuspendLayout();
            this.groupBoxRickerPhase.SuspendLayout();
            this.tabPageImported.SuspendLayout();
            this.panelWaveletImported.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlWavelet
            // 
            this.tabControlWavelet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlWavelet.Controls.Add(this.tabPageRicker);
            this.tabControlWavelet.Controls.Add(this.tabPageImported);
            this.tabControlWavelet.ImageList = this.imageListWavelets;
            this.tabControlWavelet.Location = new System.Drawing.Point(0, 0);
            this.tabControlWavelet.Name = "tabControlWavelet";
            this.tabControlWavelet.SelectedIndex = 0;
            this.tabControlWavelet.Size = new System.Drawing.Size(669, 542);
            this.tabControlWavelet.TabIndex = 1;
            // 
            // tabPageRicker
            // 
            this.tabPageRicker.Controls.Add(this.waveletChartRicker);
            this.tabPageRicker.Controls.Add(this.panelWaveletRicker);
            this.tabPageRicker.Controls.Add(this.radioButtonWaveletRicker);
            this.tabPageRicker.ImageIndex = 0;
            this.tabPageRicker.Location = new System.Drawing.Point(4, 23);
            this.tabPageRicker.Name = "tabPageRicker";
            this.tabPageRicker.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRicker.Size = new System.Drawing.Size(661, 515);
            this.tabPageRicker.TabIndex = 0;
            this.tabPageRicker.Text = "Ricker";
            this.tabPageRicker.UseVisualStyleBackColor = true;
            // 
            // panelWaveletRicker
            // 
            this.panelWaveletRicker.Controls.Add(this.labelRickerFrequency);
            this.panelWaveletRicker.Controls.Add(this.groupBoxRickerImpedancePolarity);
            this.panelWaveletRicker.Controls.Add(this.labelRickerSamplingRate);
            this.panelWaveletRicker.Controls.Add(this.textBoxRickerRate);
            this.panelWaveletRicker.Controls.Add(this.groupBoxRickerPhase);
            this.panelWaveletRicker.Controls.Add(this.textBoxRickerFrequency);
            this.panelWaveletRicker.Location = new System.Drawing.Point(6, 28);
            this.panelWaveletRicker.Name = "panelWaveletRicker";
            this.panelWaveletRicker.Size = new System.Drawing.Size(648, 144);
            this.panelWaveletRicker.TabIndex = 1;
            // 
            // labelRickerFrequency
            // 
            this.labelRickerFrequency.AutoSize = true;
            this.labelRickerFrequency.Location = new System.Drawing.Point(20, 16);
            this.labelRickerFrequency.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRickerFrequency.Name = "labelRickerFrequency";
            this.labelRickerFrequency.Size = new System.Drawing.Size(104, 13);
            this.labelRickerFrequency.TabIndex = 0;
            this.labelRickerFrequency.Text = "Peak frequency (Hz)";
            // 
            // groupBoxRickerImpedancePolarity
            // 
            this.groupBoxRickerImpedancePolarity.Controls.Add(this.radioButtonRickerImpedancePositive);
            this.groupBoxRickerImpedancePolarity.Controls.Add(this.radioButtonRickerImpedanceNegative);
            this.groupBoxRickerImpedancePolarity.Location = new System.Drawing.Point(21, 61);
            this.groupBoxRickerImpedancePolarity.Name = "groupBoxRickerImpedancePolarity";
            this.groupBoxRickerImpedancePolarity.Size = new System.Drawing.Size(478, 73);
            this.groupBoxRickerImpedancePolarity.TabIndex = 5;
            this.groupBoxRickerImpedancePolarity.TabStop = false;
            this.groupBoxRickerImpedancePolarity.Text = "Synthetic polarity";
            // 
            // radioButtonRickerImpedancePositive
            // 
            this.radioButtonRickerImpedancePositive.AutoSize = true;
            this.radioButtonRickerImpedancePositive.Checked = true;
            this.radioButtonRickerImpedancePositive.Location = new System.Drawing.Point(9, 22);
            this.radioButtonRickerImpedancePositive.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonRickerImpedancePositive.Name = "radioButtonRickerImpedancePositive";
            this.radioButtonRickerImpedancePositive.Size = new System.Drawing.Size(279, 17);
            this.radioButtonRickerImpedancePositive.TabIndex = 5;
            this.radioButtonRickerImpedancePositive.TabStop = true;
            this.radioButtonRickerImpedancePositive.Text = "Positive (increasing impedance represented by peaks)";
            this.tooltipProvider.SetToolTip(this.radioButtonRickerImpedancePositive, "Select positive impedance.");
            this.radioButtonRickerImpedancePositive.UseVisualStyleBackColor = true;
            this.radioButtonRickerImpedancePositive.CheckedChanged += new System.EventHandler(this.controlItem_Changed);
            // 
            // radioButtonRickerImpedanceNegative
            // 
            this.radioButtonRickerImpedanceNegative.AutoSize = true;
            this.radioButtonRickerImpedanceNegative.Location = new System.Drawing.Point(9, 45);
            this.radioButtonRickerImpedanceNegative.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonRickerImpedanceNegative.Name = "radioButtonRickerImpedanceNegative";
            this.radioButtonRickerImpedanceNegative.Size = new System.Drawing.Size(291, 17);
            this.radioButtonRickerImpedanceNegative.TabIndex = 6;
            this.radioButtonRickerImpedanceNegative.Text = "Negative (increasing impedance represented by troughs)";
            this.tooltipProvider.SetToolTip(this.radioButtonRickerImpedanceNegative, "Select negative impedance");
            this.radioButtonRickerImpedanceNegative.UseVisualStyleBackColor = true;
            // 
            // labelRickerSamplingRate
            // 
            this.labelRickerSamplingRate.AutoSize = true;
            this.labelRickerSamplingRate.Location = new System.Drawing.Point(20, 39);
            this.labelRickerSamplingRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRickerSamplingRate.Name = "labelRickerSamplingRate";
            this.labelRickerSamplingRate.Size = new System.Drawing.Size(93, 13);
            this.labelRickerSamplingRate.TabIndex = 2;
            this.labelRickerSamplingRate.Text = "Sampling rate (ms)";
            // 
            // textBoxRickerRate
            // 
            this.textBoxRickerRate.Location = new System.Drawing.Point(151, 36);
            this.textBoxRickerRate.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxRickerRate.Name = "textBoxRickerRate";
            this.textBoxRickerRate.Size = new System.Drawing.Size(47, 20);
            this.textBoxRickerRate.TabIndex = 3;
            this.textBoxRickerRate.Text = "2";
            this.tooltipProvider.SetToolTip(this.textBoxRickerRate, "Enter the sampling rate in milliseconds.");
            this.textBoxRickerRate.Leave += new System.EventHandler(this.controlItem_Changed);
            // 
            // groupBoxRickerPhase
            // 
            this.groupBoxRickerPhase.Controls.Add(this.radioButtonRickerZeroPhase);
            this.groupBoxRickerPhase.Controls.Add(this.radioButtonRicker90Phase);
            this.groupBoxRickerPhase.Location = new System.Drawing.Point(225, 5);
            this.groupBoxRickerPhase.Name = "groupBoxRickerPhase";
            this.groupBoxRickerPhase.Size = new System.Drawing.Size(274, 51);
            this.groupBoxRickerPhase.TabIndex = 4;
            this.groupBoxRickerPhase.TabStop = false;
            this.groupBoxRickerPhase.Text = "Phase rotation";
            // 
            // radioButtonRickerZeroPhase
            // 
            this.radioButtonRickerZeroPhase.AutoSize = true;
            this.radioButtonRickerZeroPhase.Checked = true;
            this.radioButtonRickerZeroPhase.Location = new System.Drawing.Point(9, 22);
            this.radioButtonRickerZeroPhase.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonRickerZeroPhase.Name = "radioButtonRickerZeroPhase";
            this.radioButtonRickerZeroPhase.Size = new System.Drawing.Size(79, 17);
            this.radioButtonRickerZeroPhase.TabIndex = 3;
            this.radioButtonRickerZeroPhase.TabStop = true;
            this.radioButtonRickerZeroPhase.Text = "Zero phase";
            this.tooltipProvider.SetToolTip(this.radioButtonRickerZeroPhase, "Select no phase shift.");
            this.radioButtonRickerZeroPhase.UseVisualStyleBackColor = true;
            this.radioButtonRickerZeroPhase.CheckedChanged += new System.EventHandler(this.controlItem_Changed);
            // 
            // radioButtonRicker90Phase
            // 
            this.radioButtonRicker90Phase.AutoSize = true;
            this.radioButtonRicker90Phase.Location = new System.Drawing.Point(128, 22);
            this.radioButtonRicker90Phase.Margin = new System.Windows.Forms.Padding(2);
            this.radioButtonRicker90Phase.Name = "radioButtonRicker90Phase";
            this.radioButtonRicker90Phase.Size = new System.Drawing.Size(118, 17);
            this.radioButtonRicker90Phase.TabIndex = 4;
            this.radioButtonRicker90Phase.TabStop = true;
            this.radioButtonRicker90Phase.Text = "+ 90° phase rotated";
            this.tooltipProvider.SetToolTip(this.radioButtonRicker90Phase, "Select a phase shift of 90 degrees.");
            this.radioButtonRicker90Phase.UseVisualStyleBackColor = true;
            // 
            // textBoxRickerFrequency
            // 
            this.textBoxRickerFrequency.Location = new System.Drawing.Point(151, 13);
            this.textBoxRickerFrequency.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxRickerFrequency.Name = "textBoxRickerFrequency";
            this.textBoxRickerFrequency.Size = new System.Drawing.Size(47, 20);
            this.textBoxRickerFrequency.TabIndex = 1;
            this.textBoxRickerFrequency.Text = "25";
            this.tooltipProvider.SetToolTip(this.textBoxRickerFrequency, "Enter the peak frequency in Hertz.");
            this.textBoxRickerFrequency.Leave += new System.EventHandler(this.controlItem_Changed);
            // 
            // radioButtonWaveletRicker
            // 
            this.radioButtonWaveletRicker.AutoSize = true;
            this.radioButtonWaveletRicker.Location = new System.Drawing.Point(6, 6);
            this.radioButtonWaveletRicker.Name = "radioButtonWaveletRicker";
            this.radioButtonWaveletRicker.Size = new System.Drawing.Size(118, 17);
            this.radioButtonWaveletRicker.TabIndex = 0;
            this.radioButtonWaveletRicker.Text = "Use Ricker wavelet";
            this.tooltipProvider.SetToolTip(this.radioButtonWaveletRicker, "Select to use a Ricker wavelet.");
            this.radioButtonWaveletRicker.UseVisualStyleBackColor = true;
            this.radioButtonWaveletRicker.CheckedChanged += new System.EventHandler(this.radioButtonWavelet_CheckedChanged);
            // 
            // tabPageImported
            // 
            this.tabPageImported.Controls.Add(this.waveletChartImported);
            this.tabPageImported.Controls.Add(this.panelWaveletImported);
            this.tabPageImported.Controls.Add(this.radioButtonWaveletImported);
            this.tabPageImported.Location = new System.Drawing.Point(4, 23);
            this.tabPageImported.Name = "tabPageImported";
            this.tabPageImported.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImported.Size = new System.Drawing.Size(661, 515);
            this.tabPageImported.TabIndex = 1;
            this.tabPageImported.Text = "Imported";
            this.tabPageImported.UseVisualStyleBackColor = true;
            // 
            // panelWaveletImported
            // 
            this.panelWaveletImported.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelWaveletImported.Controls.Add(this.textBoxImportedFile);
            this.panelWaveletImported.Controls.Add(this.labelImportedFile);
            this.panelWaveletImported.Controls.Add(this.checkBoxNormalize);
            this.panelWaveletImported.Controls.Add(this.labelImport);
            this.panelWaveletImported.Controls.Add(this.buttonImport);
            this.panelWaveletImported.Location = new System.Drawing.Point(6, 28);
            this.panelWaveletImported.Name = "panelWaveletImported";
            this.panelWaveletImported.Size = new System.Drawing.Size(648, 101);
            this.panelWaveletImported.TabIndex = 1;
            // 
            // textBoxImportedFile
            // 
            this.textBoxImportedFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxImportedFile.Location = new System.Drawing.Point(105, 70);
            this.textBoxImportedFile.Name = "textBoxImportedFile";
            this.textBoxImportedFile.ReadOnly = true;
            this.textBoxImportedFile.Size = new System.Drawing.Size(517, 20);
            this.textBoxImportedFile.TabIndex = 13;
            this.tooltipProvider.SetToolTip(this.textBoxImportedFile, "The file from which to import the wavelet data.");
            // 
            // labelImportedFile
            // 
            this.labelImportedFile.AutoSize = true;
            this.labelImportedFile.Location = new System.Drawing.Point(16, 73);
            this.labelImportedFile.Name = "labelImportedFile";
            this.labelImportedFile.Size = new System.Drawing.Size(64, 13);
            this.labelImportedFile.TabIndex = 3;
            this.labelImportedFile.Text = "Imported file";
            // 
            // checkBoxNormalize
            // 
            this.checkBoxNormalize.AutoSize = true;
            this.checkBoxNormalize.Checked = true;
            this.checkBoxNormalize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNormalize.Location = new System.Drawing.Point(19, 47);
            this.checkBoxNormalize.Name = "checkBoxNormalize";
            this.checkBoxNormalize.Size = new System.Drawing.Size(155, 17);
            this.checkBoxNormalize.TabIndex = 11;
            this.checkBoxNormalize.Text = "Normalize imported wavelet";
            this.tooltipProvider.SetToolTip(this.checkBoxNormalize, "Check to normalise the imported wavelet.");
            this.checkBoxNormalize.UseVisualStyleBackColor = true;
            this.checkBoxNormalize.CheckedChanged += new System.EventHandler(this.controlItem_Changed);
            // 
            // labelImport
            // 
            this.labelImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelImport.Location = new System.Drawing.Point(17, 9);
            this.labelImport.Name = "labelImport";
            this.labelImport.Size = new System.Drawing.Size(625, 31);
            this.labelImport.TabIndex = 0;
            this.labelImport.Text = "Format: Tab or comma separated. Column 1 - time, column 2 - amplitude. Row 1 - he" +
                "ader, row 2 - units in brackets (), row 3+ data.";
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImport.Location = new System.Drawing.Point(547, 44);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(75, 23);
            this.buttonImport.TabIndex = 12;
            this.buttonImport.Text = "Import...";
            this.tooltipProvider.SetToolTip(this.buttonImport, "Import wavelet data from a file.");
            this.buttonImport.UseVisualStyleBackColor = true;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            this.buttonImport.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonImport_KeyDown);
            // 
            // radioButtonWaveletImported
            // 
            this.radioButtonWaveletImported.AutoSize = true;
            this.radioButtonWaveletImported.Location = new System.Drawing.Point(6, 6);
            this.radioButtonWaveletImported.Name = "radioButtonWaveletImported";
            this.radioButtonWaveletImported.Size = new System.Drawing.Size(127, 17);
            this.radioButtonWaveletImported.TabIndex = 10;
            this.radioButtonWaveletImported.Text = "Use imported wavelet";
            this.tooltipProvider.SetToolTip(this.radioButtonWaveletImported, "Select to use a wavelet imported from an external file.");
            this.radioButtonWaveletImported.UseVisualStyleBackColor = true;
            this.radioButtonWaveletImported.CheckedChanged += new System.EventHandler(this.radioButtonWavelet_CheckedChanged);
            // 
            // imageListWavelets
            // 
            this.imageListWavelets.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListWavelets.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListWavelets.TransparentColor = System.Drawing.Color.White;
            // 
            // openFileWaveletData
            // 
            this.openFileWaveletData.FileName = "openFileDialog1";
            // 
            // errorProviderError
            // 
            this.errorProviderError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderError.ContainerControl = this;
            // 
            // errorProviderWarning
            // 
            this.errorProviderWarning.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderWarning.ContainerControl = this;
            // 
            // errorProviderInformation
            // 
            this.errorProviderInformation.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderInformation.ContainerControl = this;
            // 
            // waveletChartRicker
            // 
            this.waveletChartRicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.waveletChartRicker.Location = new System.Drawing.Point(6, 180);
            this.waveletChartRicker.Margin = new System.Windows.Forms.Padding(4);
            this.waveletChartRicker.Name = "waveletChartRicker";
            this.waveletChartRicker.Size = new System.Drawing.Size(648, 331);
            this.waveletChartRicker.TabIndex = 7;
            this.waveletChartRicker.Visible = false;
            this.waveletChartRicker.WaveletType = FENVITEC.IP.SyntheticSeismic.Data.UIParameters.WaveletTypeName.Ricker;
            // 
            // waveletChartImported
            // 
            this.waveletChartImported.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.waveletChartImported.Location = new System.Drawing.Point(6, 135);
            this.waveletChartImported.Margin = new System.Windows.Forms.Padding(4);
            this.waveletChartImported.Name = "waveletChartImported";
            this.waveletChartImported.Size = new System.Drawing.Size(648, 377);
            this.waveletChartImported.TabIndex = 5;
            this.waveletChartImported.Visible = false;
            this.waveletChartImported.WaveletType = FENVITEC.IP.SyntheticSeismic.Data.UIParameters.WaveletTypeName.Imported;
            // 
            // WaveletTabControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlWavelet);
            this.Name = "WaveletTabControl";
            this.Size = new System.Drawing.Size(669, 542);
            this.tabControlWavelet.ResumeLayout(false);
            this.tabPageRicker.ResumeLayout(false);
            this.tabPageRicker.PerformLayout();
            this.panelWaveletRicker.ResumeLayout(false);
            this.panelWaveletRicker.PerformLayout();
            this.groupBoxRickerImpedancePolarity.ResumeLayout(false);
            this.groupBoxRickerImpedancePolarity.PerformLayout();
            this.groupBoxRickerPhase.ResumeLayout(false);
            this.groupBoxRickerPhase.PerformLayout();
            this.tabPageImported.ResumeLayout(false);
            this.tabPageImported.PerformLayout();
            this.panelWaveletImported.ResumeLayout(false);
            this.panelWaveletImported.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInformation)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion //designer code

        /// <summary>
        /// Container for the components created with it, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FENVITEC.IP.UI.WinForms.Components.IPToolTip tooltipProvider;
        private System.Windows.Forms.TabControl tabControlWavelet;
        private System.Windows.Forms.TabPage tabPageRicker;
        private System.Windows.Forms.Panel panelWaveletRicker;
        private System.Windows.Forms.Label labelRickerFrequency;
        private System.Windows.Forms.GroupBox groupBoxRickerImpedancePolarity;
        private System.Windows.Forms.RadioButton radioButtonRickerImpedancePositive;
        private System.Windows.Forms.RadioButton radioButtonRickerImpedanceNegative;
        private System.Windows.Forms.Label labelRickerSamplingRate;
        /// <summary>
        /// Public, so outside code can set Text directly. That raises no Leave, so no validation
        /// runs until something else triggers one.
        /// </summary>
        public System.Windows.Forms.TextBox textBoxRickerRate;
        private System.Windows.Forms.GroupBox groupBoxRickerPhase;
        private System.Windows.Forms.RadioButton radioButtonRickerZeroPhase;
        private System.Windows.Forms.RadioButton radioButtonRicker90Phase;
        public System.Windows.Forms.TextBox textBoxRickerFrequency;
        private System.Windows.Forms.RadioButton radioButtonWaveletRicker;
        private System.Windows.Forms.TabPage tabPageImported;
        private System.Windows.Forms.Panel panelWaveletImported;
        private System.Windows.Forms.TextBox textBoxImportedFile;
        private System.Windows.Forms.Label labelImportedFile;
        private System.Windows.Forms.CheckBox checkBoxNormalize;
        private System.Windows.Forms.Label labelImport;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.RadioButton radioButtonWaveletImported;
        private System.Windows.Forms.ImageList imageListWavelets;
        /// <summary>
        /// Set up by InitializeWaveletFileOpenControl, and its starting folder is set again before
        /// each ShowDialog.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileWaveletData;
        /// <summary>
        /// Shown or hidden by UpdateWaveletChart according to the last validation of the Ricker
        /// type.
        /// </summary>
        private FENVITEC.IP.SyntheticSeismic.UI.WaveletChartControl waveletChartRicker;
        /// <summary>
        /// Drawn by UpdateWaveletChart and also directly by SetParameters after a file import.
        /// </summary>
        private FENVITEC.IP.SyntheticSeismic.UI.WaveletChartControl waveletChartImported;
        /// <summary>
        /// UpdateErrorProviders picks one of these three providers for each message by its
        /// ErrorType and clears all three before each pass.
        /// </summary>
        private FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed errorProviderError;
        private FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed errorProviderWarning;
        private FENVITEC.IP.UI.WinForms.Components.ErrorProviders.ErrorProviderFixed errorProviderInformation;
    }
}

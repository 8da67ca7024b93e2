/*
 * Provides a WinForms panel that edits a FractureAnalysisSettings object, runs a fracture analysis
 * from it and passes the result to a plot callback. Initialise stores the settings and callback,
 * fills every tab from the settings and then validates. After that, control handlers call
 * ValidateSettings and usually OnSettingsChanged. When every error check passes, ValidateSettings
 * copies the control values into the settings and then checks the output curve set's depth step
 * and which of its curves would be overwritten. Analyze runs FractureAnalyzer on the settings and
 * keeps the output, and Make Plot is enabled only while that output succeeded and nothing has been
 * edited since. The handlers read settings, so Initialise has to run before the user edits
 * anything.
 */
namespace FENVITEC.IP.ImageAnalysis.FractureAnalysis.UI
{
    using FENVITEC.IP.API;
    using FENVITEC.IP.API.Services;
    using FENVITEC.IP.Core.Curves;
    using FENVITEC.IP.Core.Utils;
    using FENVITEC.IP.ImageAnalysis.Data;
    using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
    using FENVITEC.IP.ImageAnalysis.Data.Statistics;
    using FENVITEC.IP.ImageAnalysis.DipAnalysis;
    using FENVITEC.IP.ImageAnalysis.DipAnalysis.Controls;
    using FENVITEC.IP.ImageAnalysis.Interfaces;
    using FENVITEC.IP.ImageAnalysis.Tools;
    using FENVITEC.IP.ImageAnalysis.Tools.UI.Components;
    using FENVITEC.IP.Services;
    using FENVITEC.IP.UI.Services.Interfaces;
    using FENVITEC.IP.UI.WinForms.Components;
    using FENVITEC.IP.UI.WinForms.Components.ComboBoxes;
    using FENVITEC.IP.UI.WinForms.Components.Discriminators;
    using FENVITEC.IP.Units;
    using System;
    using System.Collections.Specialized;
    using System.Text;
    using System.Windows.Forms;

    public class FractureAnalysisSettingsEditor : UserControl, IDisposable
    {
        /// <summary>
        /// Replaced on every ValidateSettings, and null until the first one runs.
        /// </summary>
        private StringBuilder warningList;
        /// <summary>
        /// Starts as an empty output so that SetPlotButtonEnabledState can read Success before any
        /// analysis has run.
        /// </summary>
        private FractureAnalysisOutput analysisOutput = new FractureAnalysisOutput();
        private decimal depthStep;
        /// <summary>
        /// Captured in PopulateFromSettings and appended by SetDisplayUnits to the window height
        /// and calculation step labels.
        /// </summary>
        private string depthUnitSymbol;
        /// <summary>
        /// Shown in the output set box when the settings carry no output set name.
        /// </summary>
        private const string DefaultOutputCurveSetName = "Fracs";
        /// <summary>
        /// Edited in place. UpdateSettings writes the control values into it, and Analyze and Make
        /// Plot read it. It is null until Initialise assigns it.
        /// </summary>
        protected FractureAnalysisSettings settings;
        /// <summary>
        /// When this is null, SetPlotButtonEnabledState keeps Make Plot disabled.
        /// </summary>
        private FractureAnalysisPlotDelegate plotStatisticsCallback;
        /// <summary>
        /// Set by OnSettingsChanged and cleared after Analyze. While it is true, Make Plot stays
        /// disabled.
        /// </summary>
        private bool settingsChangedSinceAnalysis;
        /// <summary>
        /// These limits are in well depth units and are applied in PopulateAnalysisControls.
        /// </summary>
        private static readonly decimal WindowHeightMinimum = 0.1M;
        private static readonly decimal WindowHeightMaximum = 100000M;
        private static readonly decimal WindowHeightIncrement = 0.1M;
        /// <summary>
        /// The calculation step limits are also in well depth units and are applied the same way as
        /// the window height limits.
        /// </summary>
        private static readonly decimal CalculationStepMinimum = 0.01M;
        private static readonly decimal CalculationStepMaximum = 100M;
        private static readonly decimal CalculationStepIncrement = 0.1M;
        /// <summary>
        /// True only between the first and last statements of Initialise.
        /// </summary>
        private bool initializing;
        private static readonly object FormCloseRequestDataKey = new object();
        /// <summary>
        /// Owns both error providers and the three curve combo boxes, which Dispose(bool) releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabPage tabDiscriminators;
        private DiscriminatorSetEditor discriminatorEditor;
        private TabPage tabDepths;
        /// <summary>
        /// Marks blocking errors. ValidateSettings counts its icons to decide whether Analyze is
        /// enabled.
        /// </summary>
        private ErrorProvider errorProvider;
        private TabControl tabControl;
        private TabPage tabFractureFiltering;
        private WellDepthEditor wellDepthEditor;
        private Label lblWindowHeight;
        private Label lblCalcStep;
        private NumericUpDown nupCalcStep;
        private NumericUpDown nupWindowHeight;
        private CurveSetSelectorButton btnCurveSetSelector;
        private Button btnAnalyze;
        private Button btnClose;
        private Label lblMaxFactor;
        private NumericUpDown nupMaxFactor;
        private Label lblMaxAngle;
        private NumericUpDown nupMaxAngle;
        private RadioButton rbLimitFactor;
        private RadioButton rbLimitAngle;
        private Label lblDeviation;
        private CurveComboBox comboDeviation;
        private Label lblAzimuth;
        private CurveComboBox comboAzimuth;
        private CheckBox chkWeightedAnalysis;
        private RadioButton rbStatsCombined;
        private RadioButton rbStatsBoth;
        private RadioButton rbStatsIndividual;
        private TextBox tbWarnings;
        private CheckBox chkNullCurves;
        private Label lblOutputSet;
        /// <summary>
        /// Uses its own icon and flags the warnings box. Warnings shown through it never disable
        /// Analyze.
        /// </summary>
        private ErrorProvider warningProvider;
        /// <summary>
        /// Edits the data source and fracture type filter. Its IsValid is one of the inputs that
        /// enable Analyze.
        /// </summary>
        private WellDataSourceEditor wellFractureFilter;
        private TabPage tabAnalysis;
        private TabPage tabWeighting;
        private Panel pnlWeighting;
        private GroupBox gbMaxWeighting;
        private GroupBox gbInputCurves;
        private GroupBox gbStats;
        private GroupBox gbOutput;
        private System.Windows.Forms.Button btnMakePlot;
        /// <summary>
        /// The chosen tool goes straight into settings.Tool. While a tool is set, the hole diameter
        /// combo is disabled.
        /// </summary>
        private ToolSelector toolSelector;
        private CheckBox UseFractureCenterOnlyCheckBox;
        private ComboBox curveSetCombo;
        private Label lblHoleDiameter;
        private CurveComboBox comboHoleDiameter;

        /// <summary>
        /// Only builds the controls. Nothing is filled from settings until Initialise is called.
        /// </summary>
        public FractureAnalysisSettingsEditor()
        {
            this.InitializeComponent();
        }

        ~FractureAnalysisSettingsEditor()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Handlers are stored in the component's Events list under a private key object. That
        /// key's identity, not its value, selects the entry.
        /// </summary>
        public event EventHandler FormCloseRequest
        {
            add
            {
                base.Events.AddHandler(FormCloseRequestDataKey, value);
            }
            remove
            {
                base.Events.RemoveHandler(FormCloseRequestDataKey, value);
            }
        }

        /// <summary>
        /// Both counts as combined, so choosing Both sets the combined and the per-type flags in
        /// UpdateAnalysisSettings.
        /// </summary>
        private bool CombinedStatsSelected()
        {
            return (this.rbStatsCombined.Checked || this.rbStatsBoth.Checked);
        }

        /// <summary>
        /// Control values are copied into settings before analysing. Clearing the flag afterwards
        /// lets Make Plot enable only when the new output succeeded.
        /// </summary>
        private void btnAnalyze_Click(object sender, EventArgs e)
        {
            this.UpdateSettings();
            FractureAnalyzer analyzer = new FractureAnalyzer();
            // The previous output is replaced, so the Make Plot state reflects only this run's
            // Success.
            this.analysisOutput = analyzer.Analyze(this.settings);
            this.settingsChangedSinceAnalysis = false;
            this.SetPlotButtonEnabledState();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.OnCloseForm();
        }

        private void btnMakePlot_Click(object sender, EventArgs e)
        {
            // The tool passed is the selector's current one, which
            // toolSelector_SelectedToolChanged also writes into settings.Tool.
            this.plotStatisticsCallback(this.settings, this.analysisOutput, this.toolSelector.Tool);
        }

        /// <summary>
        /// Toggling weighting enables or disables the weighting panel and validates again, which
        /// adds or drops the azimuth and deviation errors.
        /// </summary>
        private void chkWeightedStats_CheckedChanged(object sender, EventArgs e)
        {
            this.SetWeightedControlsState();
            this.ValidateSettings();
            this.OnSettingsChanged();
        }

        /// <summary>
        /// Lists the curves the analysis would write, given the stats mode, fracture types and
        /// weighting. Each name is qualified with the output set's short name and checked against
        /// the well. Results go into warningList, which must already be created by
        /// ValidateSettings.
        /// </summary>
        private void CheckCurveNames(ICurveSet outputSet, System.Collections.Generic.List<DataTypes> fractureTypes)
        {
            bool curvesExist = false;
            StringCollection table;
            StringCollection existingCurves = new StringCollection();
            // The candidate names come from settings rather than the controls, so they reflect the
            // UpdateSettings call that ValidateSettings makes just before this.
            table = FractureAnalyzer.GetCurveNames(this.settings.CombinedStats, this.settings.FractureTypeStats, fractureTypes, this.settings.WeightedAnalysis);
            foreach (string curveName in table)
            {
                string fullCurveName = CurveUtils.GetFullCurveName(outputSet.ShortName, curveName);
                if (this.settings.InputData.Well.FindCurve(fullCurveName) != null)
                {
                    curvesExist = true;
                    existingCurves.Add(fullCurveName);
                }
            }
            // The heading is added only if at least one qualified name matched a curve in the
            // well, so no match adds nothing to warningList.
            if (curvesExist)
            {
                this.warningList.AppendLine("The following curves will be overwritten:");
                foreach (string curveName in existingCurves)
                {
                    this.warningList.AppendLine(curveName);
                }
            }
        }

        /// <summary>
        /// Validates only. Text edits here do not mark settings as changed for plotting.
        /// </summary>
        private void comboHoleDiameter_TextChanged(object sender, EventArgs e)
        {
            if (!this.initializing)
            {
                this.ValidateSettings();
            }
        }

        /// <summary>
        /// Wired to the azimuth and deviation TextChanged events, so each keystroke validates again
        /// and marks settings as changed.
        /// </summary>
        private void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ValidateSettings();
            this.OnSettingsChanged();
        }

        /// <summary>
        /// Like the hole diameter handler, this validates without marking settings as changed, so
        /// the Make Plot state is left as it was.
        /// </summary>
        private void curveSetCombo_TextChanged(object sender, EventArgs e)
        {
            if (!this.initializing)
            {
                this.ValidateSettings();
            }
        }

        /// <summary>
        /// The container's components are released only on an explicit dispose, not from
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// While the initializing flag is set, the hole diameter and curve set TextChanged handlers
        /// skip validation. A single validation then runs at the end. Other handlers, such as calc
        /// step, stats radio buttons and child editor events, are not guarded and may still
        /// validate during population.
        /// </summary>
        public void Initialise(FractureAnalysisSettings theSettings, FractureAnalysisPlotDelegate plotStatsCallback)
        {
            // Set first so the guarded TextChanged handlers skip validation while
            // PopulateFromSettings writes the combo texts.
            this.initializing = true;
            this.settings = theSettings;
            // Stored before populating, because handlers fired during population call
            // SetPlotButtonEnabledState, which reads it.
            this.plotStatisticsCallback = plotStatsCallback;
            this.PopulateFromSettings();
            this.ValidateSettings();
            this.initializing = false;
        }

        /// <summary>
        /// The spin ranges here are built from decimal bit arrays. Max factor is 2 to 20 in steps
        /// of 0.1, defaulting to 15, where the scale byte 1 turns 1 into 0.1. Max angle is 60 to
        /// 89, defaulting to 89. Both is the default stats mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FractureAnalysisSettingsEditor));
            this.tabDiscriminators = new TabPage();
            this.discriminatorEditor = new DiscriminatorSetEditor();
            this.tabControl = new TabControl();
            this.tabAnalysis = new TabPage();
            this.lblHoleDiameter = new Label();
            this.comboHoleDiameter = new CurveComboBox(this.components);
            this.UseFractureCenterOnlyCheckBox = new CheckBox();
            this.toolSelector = new ToolSelector();
            this.gbOutput = new GroupBox();
            this.curveSetCombo = new ComboBox();
            this.tbWarnings = new TextBox();
            this.chkNullCurves = new CheckBox();
            this.lblOutputSet = new Label();
            this.gbStats = new GroupBox();
            this.rbStatsBoth = new RadioButton();
            this.rbStatsIndividual = new RadioButton();
            this.rbStatsCombined = new RadioButton();
            this.nupWindowHeight = new NumericUpDown();
            this.nupCalcStep = new NumericUpDown();
            this.lblCalcStep = new Label();
            this.lblWindowHeight = new Label();
            this.tabWeighting = new TabPage();
            this.pnlWeighting = new Panel();
            this.gbMaxWeighting = new GroupBox();
            this.lblMaxFactor = new Label();
            this.nupMaxFactor = new NumericUpDown();
            this.lblMaxAngle = new Label();
            this.nupMaxAngle = new NumericUpDown();
            this.rbLimitFactor = new RadioButton();
            this.rbLimitAngle = new RadioButton();
            this.gbInputCurves = new GroupBox();
            this.lblDeviation = new Label();
            this.comboDeviation = new CurveComboBox(this.components);
            this.lblAzimuth = new Label();
            this.comboAzimuth = new CurveComboBox(this.components);
            this.chkWeightedAnalysis = new CheckBox();
            this.tabDepths = new TabPage();
            this.tabFractureFiltering = new TabPage();
            this.wellFractureFilter = new WellDataSourceEditor();
            this.errorProvider = new ErrorProvider(this.components);
            this.btnCurveSetSelector = new CurveSetSelectorButton();
            this.btnAnalyze = new Button();
            this.btnClose = new Button();
            this.warningProvider = new ErrorProvider(this.components);
            this.btnMakePlot = new Button();
            this.wellDepthEditor = new WellDepthEditor();
            this.tabDiscriminators.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabAnalysis.SuspendLayout();
            this.gbOutput.SuspendLayout();
            this.gbStats.SuspendLayout();
            this.nupWindowHeight.BeginInit();
            this.nupCalcStep.BeginInit();
            this.tabWeighting.SuspendLayout();
            this.pnlWeighting.SuspendLayout();
            this.gbMaxWeighting.SuspendLayout();
            this.nupMaxFactor.BeginInit();
            this.nupMaxAngle.BeginInit();
            this.gbInputCurves.SuspendLayout();
            this.tabDepths.SuspendLayout();
            this.tabFractureFiltering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.warningProvider).BeginInit();
            base.SuspendLayout();
            this.tabDiscriminators.Controls.Add(this.discriminatorEditor);
            this.tabDiscriminators.Location = new System.Drawing.Point(4, 0x16);
            this.tabDiscriminators.Name = "tabDiscriminators";
            this.tabDiscriminators.Padding = new Padding(3);
            this.tabDiscriminators.Size = new System.Drawing.Size(440, 0x1a6);
            this.tabDiscriminators.TabIndex = 1;
            this.tabDiscriminators.Text = "Discriminators";
            this.tabDiscriminators.UseVisualStyleBackColor = true;
            this.discriminatorEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.discriminatorEditor.Location = new System.Drawing.Point(6, 6);
            this.discriminatorEditor.Name = "discriminatorEditor";
            this.discriminatorEditor.Size = new System.Drawing.Size(0x1ac, 0x179);
            this.discriminatorEditor.TabIndex = 0;
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.tabAnalysis);
            this.tabControl.Controls.Add(this.tabWeighting);
            this.tabControl.Controls.Add(this.tabDepths);
            this.tabControl.Controls.Add(this.tabFractureFiltering);
            this.tabControl.Controls.Add(this.tabDiscriminators);
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(0x1c0, 0x1c0);
            this.tabControl.TabIndex = 0;
            this.tabAnalysis.Controls.Add(this.lblHoleDiameter);
            this.tabAnalysis.Controls.Add(this.comboHoleDiameter);
            this.tabAnalysis.Controls.Add(this.UseFractureCenterOnlyCheckBox);
            this.tabAnalysis.Controls.Add(this.toolSelector);
            this.tabAnalysis.Controls.Add(this.gbOutput);
            this.tabAnalysis.Controls.Add(this.gbStats);
            this.tabAnalysis.Controls.Add(this.nupWindowHeight);
            this.tabAnalysis.Controls.Add(this.nupCalcStep);
            this.tabAnalysis.Controls.Add(this.lblCalcStep);
            this.tabAnalysis.Controls.Add(this.lblWindowHeight);
            this.tabAnalysis.Location = new System.Drawing.Point(4, 0x16);
            this.tabAnalysis.Name = "tabAnalysis";
            this.tabAnalysis.Padding = new Padding(3);
            this.tabAnalysis.Size = new System.Drawing.Size(440, 0x1a6);
            this.tabAnalysis.TabIndex = 3;
            this.tabAnalysis.Text = "Analysis Settings";
            this.tabAnalysis.UseVisualStyleBackColor = true;
            this.lblHoleDiameter.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.lblHoleDiameter.AutoSize = true;
            this.lblHoleDiameter.Location = new System.Drawing.Point(0xf3, 0x2c);
            this.lblHoleDiameter.Name = "lblHoleDiameter";
            this.lblHoleDiameter.Size = new System.Drawing.Size(0x4a, 13);
            this.lblHoleDiameter.TabIndex = 8;
            this.lblHoleDiameter.Text = "Hole Diameter";
            this.comboHoleDiameter.AllowActiveWellChange = true;
            this.comboHoleDiameter.AllowDragDrop = true;
            this.comboHoleDiameter.AllowDrop = true;
            this.comboHoleDiameter.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.comboHoleDiameter.CurveShortList = null;
            this.comboHoleDiameter.DisplayMember = "Name";
            this.comboHoleDiameter.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboHoleDiameter.FilterCurveListByCurveShortList = false;
            this.comboHoleDiameter.FormattingEnabled = true;
            this.comboHoleDiameter.Location = new System.Drawing.Point(0x143, 0x2a);
            this.comboHoleDiameter.MaxCurveNameWidth = 0;
            this.comboHoleDiameter.MaxDropDownItems = 30;
            this.comboHoleDiameter.MaxSetNameWidth = 0;
            this.comboHoleDiameter.Name = "comboHoleDiameter";
            this.comboHoleDiameter.SelectedCurveName = "";
            this.comboHoleDiameter.SelectedCurveSet = null;
            this.comboHoleDiameter.SelectedWell = null;
            this.comboHoleDiameter.Size = new System.Drawing.Size(0x69, 0x15);
            this.comboHoleDiameter.TabIndex = 7;
            this.comboHoleDiameter.ValueMember = "Name";
            this.comboHoleDiameter.TextChanged += new EventHandler(this.comboHoleDiameter_TextChanged);
            this.UseFractureCenterOnlyCheckBox.AutoSize = true;
            this.UseFractureCenterOnlyCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UseFractureCenterOnlyCheckBox.Location = new System.Drawing.Point(14, 0x5c);
            this.UseFractureCenterOnlyCheckBox.Name = "UseFractureCenterOnlyCheckBox";
            this.UseFractureCenterOnlyCheckBox.Size = new System.Drawing.Size(0xa2, 0x11);
            this.UseFractureCenterOnlyCheckBox.TabIndex = 5;
            this.UseFractureCenterOnlyCheckBox.Text = "Only consider fracture centre";
            this.UseFractureCenterOnlyCheckBox.UseVisualStyleBackColor = true;
            this.toolSelector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.toolSelector.Location = new System.Drawing.Point(12, 7);
            this.toolSelector.Margin = new Padding(4);
            this.toolSelector.Name = "toolSelector";
            this.toolSelector.Size = new System.Drawing.Size(0x1a0, 0x1c);
            this.toolSelector.TabIndex = 6;
            this.toolSelector.SelectedToolChanged += new EventHandler(this.toolSelector_SelectedToolChanged);
            this.gbOutput.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbOutput.Controls.Add(this.curveSetCombo);
            this.gbOutput.Controls.Add(this.tbWarnings);
            this.gbOutput.Controls.Add(this.chkNullCurves);
            this.gbOutput.Controls.Add(this.lblOutputSet);
            this.gbOutput.Location = new System.Drawing.Point(6, 0xda);
            this.gbOutput.Name = "gbOutput";
            this.gbOutput.Size = new System.Drawing.Size(0x1ac, 0xc6);
            this.gbOutput.TabIndex = 5;
            this.gbOutput.TabStop = false;
            this.gbOutput.Text = "Output";
            this.curveSetCombo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.curveSetCombo.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.curveSetCombo.CausesValidation = false;
            this.curveSetCombo.FormattingEnabled = true;
            this.curveSetCombo.Location = new System.Drawing.Point(0x6b, 0x16);
            this.curveSetCombo.Name = "curveSetCombo";
            this.curveSetCombo.Size = new System.Drawing.Size(0x128, 0x15);
            this.curveSetCombo.TabIndex = 5;
            this.curveSetCombo.TextChanged += new EventHandler(this.curveSetCombo_TextChanged);
            this.tbWarnings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.warningProvider.SetIconAlignment(this.tbWarnings, ErrorIconAlignment.TopRight);
            this.warningProvider.SetIconPadding(this.tbWarnings, 4);
            this.tbWarnings.Location = new System.Drawing.Point(6, 0x48);
            this.tbWarnings.Multiline = true;
            this.tbWarnings.Name = "tbWarnings";
            this.tbWarnings.ReadOnly = true;
            this.tbWarnings.ScrollBars = ScrollBars.Vertical;
            this.tbWarnings.Size = new System.Drawing.Size(0x18d, 0x79);
            this.tbWarnings.TabIndex = 4;
            this.chkNullCurves.AutoSize = true;
            this.chkNullCurves.Location = new System.Drawing.Point(10, 0x31);
            this.chkNullCurves.Name = "chkNullCurves";
            this.chkNullCurves.Size = new System.Drawing.Size(0xb2, 0x11);
            this.chkNullCurves.TabIndex = 3;
            this.chkNullCurves.Text = "Null output curves before writing";
            this.chkNullCurves.UseVisualStyleBackColor = true;
            this.lblOutputSet.AutoSize = true;
            this.lblOutputSet.Location = new System.Drawing.Point(7, 0x19);
            this.lblOutputSet.Name = "lblOutputSet";
            this.lblOutputSet.Size = new System.Drawing.Size(0x56, 13);
            this.lblOutputSet.TabIndex = 0;
            this.lblOutputSet.Text = "Output curve set";
            this.gbStats.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbStats.Controls.Add(this.rbStatsBoth);
            this.gbStats.Controls.Add(this.rbStatsIndividual);
            this.gbStats.Controls.Add(this.rbStatsCombined);
            this.gbStats.Location = new System.Drawing.Point(6, 0x73);
            this.gbStats.Name = "gbStats";
            this.gbStats.Size = new System.Drawing.Size(0x1ac, 0x61);
            this.gbStats.TabIndex = 4;
            this.gbStats.TabStop = false;
            this.gbStats.Text = "Statistics";
            this.rbStatsBoth.AutoSize = true;
            this.rbStatsBoth.Checked = true;
            this.rbStatsBoth.Location = new System.Drawing.Point(10, 0x45);
            this.rbStatsBoth.Name = "rbStatsBoth";
            this.rbStatsBoth.Size = new System.Drawing.Size(0xcf, 0x11);
            this.rbStatsBoth.TabIndex = 2;
            this.rbStatsBoth.TabStop = true;
            this.rbStatsBoth.Text = "Both individual and combined statistics";
            this.rbStatsBoth.UseVisualStyleBackColor = true;
            this.rbStatsBoth.CheckedChanged += new EventHandler(this.rbStatsType_CheckedChanged);
            this.rbStatsIndividual.AutoSize = true;
            this.rbStatsIndividual.Location = new System.Drawing.Point(10, 0x17);
            this.rbStatsIndividual.Name = "rbStatsIndividual";
            this.rbStatsIndividual.Size = new System.Drawing.Size(0xda, 0x11);
            this.rbStatsIndividual.TabIndex = 0;
            this.rbStatsIndividual.Text = "Statistics for each individual fracture type";
            this.rbStatsIndividual.UseVisualStyleBackColor = true;
            this.rbStatsIndividual.CheckedChanged += new EventHandler(this.rbStatsType_CheckedChanged);
            this.rbStatsCombined.AutoSize = true;
            this.rbStatsCombined.Location = new System.Drawing.Point(10, 0x2e);
            this.rbStatsCombined.Name = "rbStatsCombined";
            this.rbStatsCombined.Size = new System.Drawing.Size(0xe5, 0x11);
            this.rbStatsCombined.TabIndex = 1;
            this.rbStatsCombined.Text = "Combined statistics across all fracture types";
            this.rbStatsCombined.UseVisualStyleBackColor = true;
            this.rbStatsCombined.CheckedChanged += new EventHandler(this.rbStatsType_CheckedChanged);
            this.nupWindowHeight.DecimalPlaces = 4;
            this.nupWindowHeight.Location = new System.Drawing.Point(0x8d, 0x2a);
            this.nupWindowHeight.Name = "nupWindowHeight";
            this.nupWindowHeight.Size = new System.Drawing.Size(0x5d, 20);
            this.nupWindowHeight.TabIndex = 1;
            this.nupCalcStep.DecimalPlaces = 4;
            this.nupCalcStep.Location = new System.Drawing.Point(0x8d, 0x44);
            NumericUpDown calcStepSpin = this.nupCalcStep;
            int[] calcStepMaximumBits = new int[4];
            calcStepMaximumBits[0] = 1;
            calcStepSpin.Maximum = new decimal(calcStepMaximumBits);
            this.nupCalcStep.Name = "nupCalcStep";
            this.nupCalcStep.Size = new System.Drawing.Size(0x5d, 20);
            this.nupCalcStep.TabIndex = 3;
            this.nupCalcStep.ValueChanged += new EventHandler(this.nupCalcStep_ValueChanged);
            this.lblCalcStep.AutoSize = true;
            this.lblCalcStep.Location = new System.Drawing.Point(12, 70);
            this.lblCalcStep.Name = "lblCalcStep";
            this.lblCalcStep.Size = new System.Drawing.Size(0x52, 13);
            this.lblCalcStep.TabIndex = 2;
            this.lblCalcStep.Text = "Calculation step";
            this.lblWindowHeight.AutoSize = true;
            this.lblWindowHeight.Location = new System.Drawing.Point(12, 0x2d);
            this.lblWindowHeight.Name = "lblWindowHeight";
            this.lblWindowHeight.Size = new System.Drawing.Size(0x4e, 13);
            this.lblWindowHeight.TabIndex = 0;
            this.lblWindowHeight.Text = "Window height";
            this.tabWeighting.Controls.Add(this.pnlWeighting);
            this.tabWeighting.Controls.Add(this.chkWeightedAnalysis);
            this.tabWeighting.Location = new System.Drawing.Point(4, 0x16);
            this.tabWeighting.Name = "tabWeighting";
            this.tabWeighting.Size = new System.Drawing.Size(440, 0x1a6);
            this.tabWeighting.TabIndex = 7;
            this.tabWeighting.Text = "Terzaghi Weighting";
            this.tabWeighting.UseVisualStyleBackColor = true;
            this.pnlWeighting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlWeighting.Controls.Add(this.gbMaxWeighting);
            this.pnlWeighting.Controls.Add(this.gbInputCurves);
            this.pnlWeighting.Location = new System.Drawing.Point(0x1c, 0x26);
            this.pnlWeighting.Name = "pnlWeighting";
            this.pnlWeighting.Size = new System.Drawing.Size(0x199, 0xdb);
            this.pnlWeighting.TabIndex = 1;
            this.gbMaxWeighting.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbMaxWeighting.Controls.Add(this.lblMaxFactor);
            this.gbMaxWeighting.Controls.Add(this.nupMaxFactor);
            this.gbMaxWeighting.Controls.Add(this.lblMaxAngle);
            this.gbMaxWeighting.Controls.Add(this.nupMaxAngle);
            this.gbMaxWeighting.Controls.Add(this.rbLimitFactor);
            this.gbMaxWeighting.Controls.Add(this.rbLimitAngle);
            this.gbMaxWeighting.Location = new System.Drawing.Point(0, 0x5b);
            this.gbMaxWeighting.Name = "gbMaxWeighting";
            this.gbMaxWeighting.Size = new System.Drawing.Size(0x193, 0x7d);
            this.gbMaxWeighting.TabIndex = 1;
            this.gbMaxWeighting.TabStop = false;
            this.gbMaxWeighting.Text = "Maximum weighting";
            this.lblMaxFactor.AutoSize = true;
            this.lblMaxFactor.Location = new System.Drawing.Point(0x1a, 0x2d);
            this.lblMaxFactor.Name = "lblMaxFactor";
            this.lblMaxFactor.Size = new System.Drawing.Size(0x51, 13);
            this.lblMaxFactor.TabIndex = 1;
            this.lblMaxFactor.Text = "Maximum factor";
            this.nupMaxFactor.DecimalPlaces = 1;
            NumericUpDown maxFactorIncrementSpin = this.nupMaxFactor;
            int[] maxFactorIncrementBits = new int[4];
            maxFactorIncrementBits[0] = 1;
            maxFactorIncrementBits[3] = 0x10000;
            maxFactorIncrementSpin.Increment = new decimal(maxFactorIncrementBits);
            this.nupMaxFactor.Location = new System.Drawing.Point(0xab, 0x2b);
            NumericUpDown maxFactorMaximumSpin = this.nupMaxFactor;
            int[] maxFactorMaximumBits = new int[4];
            maxFactorMaximumBits[0] = 0x14;
            maxFactorMaximumSpin.Maximum = new decimal(maxFactorMaximumBits);
            NumericUpDown maxFactorMinimumSpin = this.nupMaxFactor;
            int[] maxFactorMinimumBits = new int[4];
            maxFactorMinimumBits[0] = 2;
            maxFactorMinimumSpin.Minimum = new decimal(maxFactorMinimumBits);
            this.nupMaxFactor.Name = "nupMaxFactor";
            this.nupMaxFactor.Size = new System.Drawing.Size(0x3f, 20);
            this.nupMaxFactor.TabIndex = 2;
            NumericUpDown maxFactorValueSpin = this.nupMaxFactor;
            int[] maxFactorValueBits = new int[4];
            maxFactorValueBits[0] = 15;
            maxFactorValueSpin.Value = new decimal(maxFactorValueBits);
            this.lblMaxAngle.AutoSize = true;
            this.lblMaxAngle.Location = new System.Drawing.Point(0x1a, 0x60);
            this.lblMaxAngle.Name = "lblMaxAngle";
            this.lblMaxAngle.Size = new System.Drawing.Size(0x7f, 13);
            this.lblMaxAngle.TabIndex = 4;
            this.lblMaxAngle.Text = "Maximum angle (degrees)";
            this.nupMaxAngle.DecimalPlaces = 1;
            this.nupMaxAngle.Location = new System.Drawing.Point(0xab, 0x5e);
            NumericUpDown maxAngleMaximumSpin = this.nupMaxAngle;
            int[] maxAngleMaximumBits = new int[4];
            maxAngleMaximumBits[0] = 0x59;
            maxAngleMaximumSpin.Maximum = new decimal(maxAngleMaximumBits);
            NumericUpDown maxAngleMinimumSpin = this.nupMaxAngle;
            int[] maxAngleMinimumBits = new int[4];
            maxAngleMinimumBits[0] = 60;
            maxAngleMinimumSpin.Minimum = new decimal(maxAngleMinimumBits);
            this.nupMaxAngle.Name = "nupMaxAngle";
            this.nupMaxAngle.Size = new System.Drawing.Size(0x3f, 20);
            this.nupMaxAngle.TabIndex = 5;
            NumericUpDown maxAngleValueSpin = this.nupMaxAngle;
            int[] maxAngleValueBits = new int[4];
            maxAngleValueBits[0] = 0x59;
            maxAngleValueSpin.Value = new decimal(maxAngleValueBits);
            this.rbLimitFactor.AutoSize = true;
            this.rbLimitFactor.Location = new System.Drawing.Point(9, 0x13);
            this.rbLimitFactor.Name = "rbLimitFactor";
            this.rbLimitFactor.Size = new System.Drawing.Size(0x7a, 0x11);
            this.rbLimitFactor.TabIndex = 0;
            this.rbLimitFactor.TabStop = true;
            this.rbLimitFactor.Text = "Limit maximum factor";
            this.rbLimitFactor.UseVisualStyleBackColor = true;
            this.rbLimitFactor.CheckedChanged += new EventHandler(this.rbLimit_CheckedChanged);
            this.rbLimitAngle.AutoSize = true;
            this.rbLimitAngle.Location = new System.Drawing.Point(9, 70);
            this.rbLimitAngle.Name = "rbLimitAngle";
            this.rbLimitAngle.Size = new System.Drawing.Size(0x79, 0x11);
            this.rbLimitAngle.TabIndex = 3;
            this.rbLimitAngle.TabStop = true;
            this.rbLimitAngle.Text = "Limit maximum angle";
            this.rbLimitAngle.UseVisualStyleBackColor = true;
            this.rbLimitAngle.CheckedChanged += new EventHandler(this.rbLimit_CheckedChanged);
            this.gbInputCurves.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbInputCurves.Controls.Add(this.lblDeviation);
            this.gbInputCurves.Controls.Add(this.comboDeviation);
            this.gbInputCurves.Controls.Add(this.lblAzimuth);
            this.gbInputCurves.Controls.Add(this.comboAzimuth);
            this.gbInputCurves.Location = new System.Drawing.Point(0, 0);
            this.gbInputCurves.Name = "gbInputCurves";
            this.gbInputCurves.Size = new System.Drawing.Size(0x193, 0x55);
            this.gbInputCurves.TabIndex = 0;
            this.gbInputCurves.TabStop = false;
            this.gbInputCurves.Text = "Input curves";
            this.lblDeviation.AutoSize = true;
            this.lblDeviation.Location = new System.Drawing.Point(6, 0x35);
            this.lblDeviation.Name = "lblDeviation";
            this.lblDeviation.Size = new System.Drawing.Size(0x5f, 13);
            this.lblDeviation.TabIndex = 2;
            this.lblDeviation.Text = "Borehole deviation";
            this.comboDeviation.AllowActiveWellChange = true;
            this.comboDeviation.AllowDragDrop = true;
            this.comboDeviation.AllowDrop = true;
            this.comboDeviation.CurveShortList = null;
            this.comboDeviation.DisplayMember = "Name";
            this.comboDeviation.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboDeviation.FilterCurveListByCurveShortList = false;
            this.comboDeviation.FormattingEnabled = true;
            this.errorProvider.SetIconPadding(this.comboDeviation, 4);
            this.comboDeviation.Location = new System.Drawing.Point(0x71, 50);
            this.comboDeviation.MaxCurveNameWidth = 0;
            this.comboDeviation.MaxDropDownItems = 30;
            this.comboDeviation.MaxSetNameWidth = 0;
            this.comboDeviation.Name = "comboDeviation";
            this.comboDeviation.SelectedCurveName = "";
            this.comboDeviation.SelectedCurveSet = null;
            this.comboDeviation.SelectedWell = null;
            this.comboDeviation.Size = new System.Drawing.Size(0x79, 0x15);
            this.comboDeviation.TabIndex = 3;
            this.comboDeviation.ValueMember = "Name";
            this.comboDeviation.TextChanged += new EventHandler(this.combo_SelectedIndexChanged);
            this.lblAzimuth.AutoSize = true;
            this.lblAzimuth.Location = new System.Drawing.Point(6, 0x1a);
            this.lblAzimuth.Name = "lblAzimuth";
            this.lblAzimuth.Size = new System.Drawing.Size(0x58, 13);
            this.lblAzimuth.TabIndex = 0;
            this.lblAzimuth.Text = "Borehole azimuth";
            this.comboAzimuth.AllowActiveWellChange = true;
            this.comboAzimuth.AllowDragDrop = true;
            this.comboAzimuth.AllowDrop = true;
            this.comboAzimuth.CurveShortList = null;
            this.comboAzimuth.DisplayMember = "Name";
            this.comboAzimuth.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboAzimuth.FilterCurveListByCurveShortList = false;
            this.comboAzimuth.FormattingEnabled = true;
            this.errorProvider.SetIconPadding(this.comboAzimuth, 4);
            this.comboAzimuth.Location = new System.Drawing.Point(0x71, 0x17);
            this.comboAzimuth.MaxCurveNameWidth = 0;
            this.comboAzimuth.MaxDropDownItems = 30;
            this.comboAzimuth.MaxSetNameWidth = 0;
            this.comboAzimuth.Name = "comboAzimuth";
            this.comboAzimuth.SelectedCurveName = "";
            this.comboAzimuth.SelectedCurveSet = null;
            this.comboAzimuth.SelectedWell = null;
            this.comboAzimuth.Size = new System.Drawing.Size(0x79, 0x15);
            this.comboAzimuth.TabIndex = 1;
            this.comboAzimuth.ValueMember = "Name";
            this.comboAzimuth.TextChanged += new EventHandler(this.combo_SelectedIndexChanged);
            this.chkWeightedAnalysis.AutoSize = true;
            this.chkWeightedAnalysis.Location = new System.Drawing.Point(12, 15);
            this.chkWeightedAnalysis.Name = "chkWeightedAnalysis";
            this.chkWeightedAnalysis.Size = new System.Drawing.Size(0x94, 0x11);
            this.chkWeightedAnalysis.TabIndex = 0;
            this.chkWeightedAnalysis.Text = "Perform weighted analysis";
            this.chkWeightedAnalysis.UseVisualStyleBackColor = true;
            this.chkWeightedAnalysis.CheckedChanged += new EventHandler(this.chkWeightedStats_CheckedChanged);
            this.tabDepths.Controls.Add(this.wellDepthEditor);
            this.tabDepths.Location = new System.Drawing.Point(4, 0x16);
            this.tabDepths.Name = "tabDepths";
            this.tabDepths.Padding = new Padding(3);
            this.tabDepths.Size = new System.Drawing.Size(440, 0x1a6);
            this.tabDepths.TabIndex = 0;
            this.tabDepths.Text = "Depths";
            this.tabDepths.UseVisualStyleBackColor = true;
            this.tabFractureFiltering.Controls.Add(this.wellFractureFilter);
            this.tabFractureFiltering.Location = new System.Drawing.Point(4, 0x16);
            this.tabFractureFiltering.Name = "tabFractureFiltering";
            this.tabFractureFiltering.Padding = new Padding(3);
            this.tabFractureFiltering.Size = new System.Drawing.Size(440, 0x1a6);
            this.tabFractureFiltering.TabIndex = 5;
            this.tabFractureFiltering.Text = "Data Source";
            this.tabFractureFiltering.UseVisualStyleBackColor = true;
            this.wellFractureFilter.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wellFractureFilter.Location = new System.Drawing.Point(2, 6);
            this.wellFractureFilter.Margin = new Padding(4);
            this.wellFractureFilter.Name = "wellFractureFilter";
            this.wellFractureFilter.ShowErrorOnNoTypesSelected = true;
            this.wellFractureFilter.Size = new System.Drawing.Size(0x1b3, 0x19d);
            this.wellFractureFilter.TabIndex = 0;
            this.wellFractureFilter.DataTypeSelectionChanged += new EventHandler(this.wellFractureFilter_DataTypeSelectionChanged);
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            this.btnCurveSetSelector.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCurveSetSelector.Appearance = Appearance.Button;
            this.btnCurveSetSelector.CurveSet = null;
            this.btnCurveSetSelector.Image = (System.Drawing.Image)resources.GetObject("btnCurveSetSelector.Image");
            this.btnCurveSetSelector.Location = new System.Drawing.Point(5, 0x1c9);
            this.btnCurveSetSelector.Name = "btnCurveSetSelector";
            this.btnCurveSetSelector.Offset = new System.Drawing.Point(0, 0);
            this.btnCurveSetSelector.Size = new System.Drawing.Size(0x19, 0x17);
            this.btnCurveSetSelector.TabIndex = 1;
            this.btnCurveSetSelector.TagFilter = null;
            this.btnCurveSetSelector.UseVisualStyleBackColor = true;
            this.btnCurveSetSelector.Well = null;
            this.btnAnalyze.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAnalyze.Location = new System.Drawing.Point(210, 0x1c9);
            this.btnAnalyze.Name = "btnAnalyze";
            this.btnAnalyze.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnAnalyze.TabIndex = 2;
            this.btnAnalyze.Text = "Analyze";
            this.btnAnalyze.UseVisualStyleBackColor = true;
            this.btnAnalyze.Click += new EventHandler(this.btnAnalyze_Click);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(0x174, 0x1c9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.warningProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.warningProvider.ContainerControl = this;
            this.warningProvider.Icon = (System.Drawing.Icon)resources.GetObject("warningProvider.Icon");
            this.btnMakePlot.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnMakePlot.Location = new System.Drawing.Point(0x123, 0x1c9);
            this.btnMakePlot.Name = "btnMakePlot";
            this.btnMakePlot.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnMakePlot.TabIndex = 3;
            this.btnMakePlot.Text = "Make plot";
            this.btnMakePlot.UseVisualStyleBackColor = true;
            this.btnMakePlot.Click += new EventHandler(this.btnMakePlot_Click);
            this.wellDepthEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.wellDepthEditor.Location = new System.Drawing.Point(2, 6);
            this.wellDepthEditor.Margin = new Padding(4);
            this.wellDepthEditor.Name = "wellDepthEditor";
            this.wellDepthEditor.ShowErrorOnNoZonesSelected = true;
            this.wellDepthEditor.Size = new System.Drawing.Size(0x1b3, 0x19d);
            this.wellDepthEditor.TabIndex = 0;
            this.wellDepthEditor.OnSelectedWellChanged += new EventHandler(this.wellDepthEditor_OnSelectedWellChanged);
            this.wellDepthEditor.DepthsChanged += new EventHandler(this.wellDepthEditor_DepthsChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnMakePlot);
            base.Controls.Add(this.btnCurveSetSelector);
            base.Controls.Add(this.btnAnalyze);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.tabControl);
            base.Name = "FractureAnalysisSettingsEditor";
            base.Size = new System.Drawing.Size(0x1c6, 0x1e5);
            this.tabDiscriminators.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabAnalysis.ResumeLayout(false);
            this.tabAnalysis.PerformLayout();
            this.gbOutput.ResumeLayout(false);
            this.gbOutput.PerformLayout();
            this.gbStats.ResumeLayout(false);
            this.gbStats.PerformLayout();
            this.nupWindowHeight.EndInit();
            this.nupCalcStep.EndInit();
            this.tabWeighting.ResumeLayout(false);
            this.tabWeighting.PerformLayout();
            this.pnlWeighting.ResumeLayout(false);
            this.gbMaxWeighting.ResumeLayout(false);
            this.gbMaxWeighting.PerformLayout();
            this.nupMaxFactor.EndInit();
            this.nupMaxAngle.EndInit();
            this.gbInputCurves.ResumeLayout(false);
            this.gbInputCurves.PerformLayout();
            this.tabDepths.ResumeLayout(false);
            this.tabFractureFiltering.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.warningProvider).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// A calculation step change validates again because ValidateSettings compares the output
        /// set's depth step against it.
        /// </summary>
        private void nupCalcStep_ValueChanged(object sender, EventArgs e)
        {
            this.ValidateSettings();
            this.OnSettingsChanged();
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void OnCloseForm()
        {
            // The as-cast leaves handler null when nothing is registered under the key.
            EventHandler handler = base.Events[FormCloseRequestDataKey] as EventHandler;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Any edit makes the last output stale for plotting until Analyze runs again.
        /// </summary>
        private void OnSettingsChanged()
        {
            this.settingsChangedSinceAnalysis = true;
            this.SetPlotButtonEnabledState();
        }

        public virtual void PopulateFromSettings()
        {
            // The child editors receive the same InputData. Their own UpdateSettings calls later
            // push their state back in UpdateSettings.
            this.wellDepthEditor.Initialise(this.settings.InputData, this.settings.Database);
            this.wellFractureFilter.HideDataFilterApplyAllPlots();
            this.wellFractureFilter.Initialise(this.settings.InputData);
            this.discriminatorEditor.Initialise(this.settings.InputData.Well, this.settings.InputData.Discriminators);
            this.depthUnitSymbol = this.settings.InputData.WellDepthUnit.Symbol;
            // The depth step comes from the spacing of the curve set that owns the default set's
            // depth curve.
            this.depthStep = Convert.ToDecimal(this.settings.InputData.Well.DefaultCurveSet.DepthCurve.CurveSet.Spacing);
            this.btnCurveSetSelector.Well = this.settings.InputData.Well;
            this.PopulateAnalysisControls();
            this.PopulatePlotControls();
            this.PopulateWeightingControls();
            // Runs after depthUnitSymbol has been captured above, so the labels show the current
            // well's unit.
            this.SetDisplayUnits();
        }

        private void PopulateAnalysisControls()
        {
            // Limits are set before the value because SetUpDownValue clamps against them. This
            // also replaces the calc step maximum of 1 set in InitializeComponent.
            this.nupWindowHeight.Minimum = WindowHeightMinimum;
            this.nupWindowHeight.Maximum = WindowHeightMaximum;
            this.nupWindowHeight.Increment = WindowHeightIncrement;
            this.SetUpDownValue(this.nupWindowHeight, this.settings.WindowHeight);
            this.nupCalcStep.Minimum = CalculationStepMinimum;
            this.nupCalcStep.Maximum = CalculationStepMaximum;
            this.nupCalcStep.Increment = CalculationStepIncrement;
            this.SetUpDownValue(this.nupCalcStep, this.settings.CalculationStep);
            // Both flags map to Both, and Combined alone maps to Combined. Anything else,
            // including both flags false, maps to Individual.
            if (this.settings.CombinedStats && this.settings.FractureTypeStats)
            {
                this.rbStatsBoth.Checked = true;
            }
            else if (this.settings.CombinedStats)
            {
                this.rbStatsCombined.Checked = true;
            }
            else
            {
                this.rbStatsIndividual.Checked = true;
            }
            // The items are rebuilt from the well's sets on each populate, so a well change
            // replaces the list.
            this.curveSetCombo.Items.Clear();
            foreach (ICurveSet curveSet in this.settings.InputData.Well.CurveSets)
            {
                this.curveSetCombo.Items.Add(curveSet.DisplayName);
            }
            // Setting Text fires curveSetCombo_TextChanged. During Initialise it skips validation,
            // but on a well change it validates.
            this.curveSetCombo.Text = string.IsNullOrEmpty(this.settings.OutputCurveSetName) ? DefaultOutputCurveSetName : this.settings.OutputCurveSetName;
            this.chkNullCurves.Checked = this.settings.NullCurves;
            this.UseFractureCenterOnlyCheckBox.Checked = this.settings.UseFractureCenterOnly;
            CurveComboHelper.PopulateCurveBox(this.comboHoleDiameter, this.settings.InputData.Well, null, this.settings.HoleDiameterCurveName, this.errorProvider);
            // A hole diameter is only used when no tool is set. With a tool, the combo is disabled
            // and is neither validated nor written back. This runs before PopulatePlotControls, so
            // it reflects settings.Tool before that method may replace it.
            if (this.settings.Tool != null)
            {
                this.lblHoleDiameter.Enabled = false;
                this.comboHoleDiameter.Enabled = false;
            }
            else
            {
                this.lblHoleDiameter.Enabled = true;
                this.comboHoleDiameter.Enabled = true;
            }
        }

        private void PopulatePlotControls()
        {
            // If settings.Tool is not a Tool, the selector's current tool is written into
            // settings.Tool instead.
            Tool tool = this.settings.Tool as Tool;
            this.toolSelector.RootPath = ServiceContainer.Instance.GetService<IFilePath>().ApplicationProfilePath;
            this.toolSelector.Well = this.settings.InputData.Well;
            if (tool != null)
            {
                this.toolSelector.Tool = tool;
            }
            else
            {
                this.settings.Tool = this.toolSelector.Tool;
            }
        }

        /// <summary>
        /// Each limit radio button is checked only if the stored mode matches it. Both spin values
        /// are loaded whichever mode is active.
        /// </summary>
        private void PopulateWeightingControls()
        {
            // Setting Checked fires chkWeightedStats_CheckedChanged only if the value changes.
            // SetWeightedControlsState is called directly to cover the case where it does not.
            this.chkWeightedAnalysis.Checked = this.settings.WeightedAnalysis;
            this.SetWeightedControlsState();
            CurveComboHelper.PopulateCurveBox(this.comboAzimuth, this.settings.InputData.Well, null, this.settings.HoleAzimuthCurveName, this.errorProvider);
            CurveComboHelper.PopulateCurveBox(this.comboDeviation, this.settings.InputData.Well, null, this.settings.HoleDeviationCurveName, this.errorProvider);
            this.rbLimitAngle.Checked = this.settings.WeightingLimitType == TerzaghiWeighter.LimitMode.ByAngle;
            this.SetUpDownValue(this.nupMaxAngle, this.settings.WeightingMaxAngle_deg);
            this.rbLimitFactor.Checked = this.settings.WeightingLimitType == TerzaghiWeighter.LimitMode.ByFactor;
            this.SetUpDownValue(this.nupMaxFactor, this.settings.WeightingMaxFactor);
            // Called directly because rbLimit_CheckedChanged fires only when a radio's state
            // actually changes.
            this.SetWeightingLimitControlsState();
        }

        /// <summary>
        /// Both counts as individual too, so Both sets FractureTypeStats in UpdateAnalysisSettings.
        /// </summary>
        private bool IndividualStatsSelected()
        {
            return (this.rbStatsIndividual.Checked || this.rbStatsBoth.Checked);
        }

        private void rbLimit_CheckedChanged(object sender, EventArgs e)
        {
            this.SetWeightingLimitControlsState();
            this.OnSettingsChanged();
        }

        private void rbStatsType_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on the button losing the check as well as the one gaining it.
            // Acting only on the checked one makes validation run once per switch.
            bool isChecked = (sender as RadioButton).Checked;
            if (isChecked)
            {
                this.ValidateSettings();
                this.OnSettingsChanged();
            }
        }

        /// <summary>
        /// Opens help through the IShowHelp service at a fixed topic number.
        /// </summary>
        public void ShowHelp()
        {
            IShowHelp chmHelp = ServiceContainer.Instance.GetService<IShowHelp>();
            chmHelp.Display(0x1ff2);
        }

        private void SetDisplayUnits()
        {
            this.lblWindowHeight.Text = "Window height (" + this.depthUnitSymbol + ")";
            this.lblCalcStep.Text = "Calculation step (" + this.depthUnitSymbol + ")";
        }

        /// <summary>
        /// Plotting needs a successful analysis, no edits since it ran, and a plot callback passed
        /// to Initialise.
        /// </summary>
        private void SetPlotButtonEnabledState()
        {
            this.btnMakePlot.Enabled = (this.analysisOutput.Success && !this.settingsChangedSinceAnalysis) && (this.plotStatisticsCallback != null);
        }

        /// <summary>
        /// NumericUpDown throws if Value is outside Minimum..Maximum, so stored values are clamped
        /// first. For example, a stored window height of 0.05 shows as 0.1. Minimum and Maximum
        /// must be set before calling. A NaN or infinite value makes Convert.ToDecimal throw.
        /// </summary>
        private void SetUpDownValue(NumericUpDown spin, double value)
        {
            decimal nVal = Convert.ToDecimal(value);
            if (nVal < spin.Minimum)
            {
                spin.Value = spin.Minimum;
            }
            else if (nVal > spin.Maximum)
            {
                spin.Value = spin.Maximum;
            }
            else
            {
                spin.Value = nVal;
            }
        }

        private void SetWeightedControlsState()
        {
            // Disabling the panel also disables the azimuth, deviation and limit controls inside
            // it.
            this.pnlWeighting.Enabled = this.chkWeightedAnalysis.Checked;
        }

        private void SetWeightingLimitControlsState()
        {
            // Only the spin for the active limit mode can be edited, matching
            // UpdateWeightingSettings, which writes only that value.
            this.lblMaxAngle.Enabled = this.rbLimitAngle.Checked;
            this.nupMaxAngle.Enabled = this.rbLimitAngle.Checked;
            this.lblMaxFactor.Enabled = this.rbLimitFactor.Checked;
            this.nupMaxFactor.Enabled = this.rbLimitFactor.Checked;
        }

        public virtual void UpdateSettings()
        {
            // The child editors commit first. The discriminator set is then assigned from the
            // editor into InputData, and this panel's own values follow.
            this.wellDepthEditor.UpdateSettings();
            this.wellFractureFilter.UpdateSettings();
            this.discriminatorEditor.UpdateSettings();
            this.settings.InputData.Discriminators = this.discriminatorEditor.Discriminators;
            this.UpdateAnalysisSettings();
            this.UpdateWeightingSettings();
        }

        /// <summary>
        /// For the hole diameter, text that names a curve in the well becomes the curve name.
        /// Otherwise, text that parses as a number, using the current culture, becomes the fixed
        /// value. If neither applies, both stored values stay as they were. Typing a number does
        /// not clear a stored curve name.
        /// </summary>
        private void UpdateAnalysisSettings()
        {
            this.settings.WindowHeight = Convert.ToDouble(this.nupWindowHeight.Value);
            this.settings.CalculationStep = Convert.ToDouble(this.nupCalcStep.Value);
            // For example, Both sets CombinedStats and FractureTypeStats to true, Combined sets
            // them to true and false, and Individual sets them to false and true.
            this.settings.CombinedStats = this.CombinedStatsSelected();
            this.settings.FractureTypeStats = this.IndividualStatsSelected();
            this.settings.UseFractureCenterOnly = this.UseFractureCenterOnlyCheckBox.Checked;
            // Trimmed, which matches the trimmed lookups by FindCurveSet in ValidateSettings and
            // ValidateAnalysisSettings.
            this.settings.OutputCurveSetName = this.curveSetCombo.Text.Trim();
            this.settings.NullCurves = this.chkNullCurves.Checked;
            // The hole diameter is read from the combo only when no tool is set, the same
            // condition that enables the combo.
            if (this.settings.Tool == null)
            {
                if (this.settings.InputData.Well.FindCurve(this.comboHoleDiameter.Text.Trim()) != null)
                {
                    this.settings.HoleDiameterCurveName = this.comboHoleDiameter.Text.Trim();
                }
                else
                {
                    double val;
                    // For example, "8.5" parses to 8.5 in a culture that uses a dot as the decimal
                    // separator.
                    if (double.TryParse(this.comboHoleDiameter.Text.Trim(), out val))
                    {
                        this.settings.HoleDiameterValue = val;
                    }
                }
            }
        }

        /// <summary>
        /// When weighting is off, the stored curve names and limits are left unchanged. When it is
        /// on, only the value for the selected limit mode is written.
        /// </summary>
        private void UpdateWeightingSettings()
        {
            this.settings.WeightedAnalysis = this.chkWeightedAnalysis.Checked;
            if (this.settings.WeightedAnalysis)
            {
                // The raw combo text is stored, the same text ValidateWeightingSettings looks up.
                this.settings.HoleAzimuthCurveName = this.comboAzimuth.Text;
                this.settings.HoleDeviationCurveName = this.comboDeviation.Text;
                if (this.rbLimitFactor.Checked)
                {
                    this.settings.WeightingLimitType = TerzaghiWeighter.LimitMode.ByFactor;
                    this.settings.WeightingMaxFactor = Convert.ToDouble(this.nupMaxFactor.Value);
                }
                else
                {
                    this.settings.WeightingLimitType = TerzaghiWeighter.LimitMode.ByAngle;
                    this.settings.WeightingMaxAngle_deg = Convert.ToDouble(this.nupMaxAngle.Value);
                }
            }
        }

        /// <summary>
        /// Rebuilds all errors and warnings from scratch. The warning text and the warning list are
        /// reset first, then the child controls and this panel are validated. Analyze is enabled
        /// only when no error icon is set and both child editors report valid.
        /// </summary>
        private void ValidateSettings()
        {
            this.tbWarnings.Clear();
            this.warningList = new StringBuilder();
            // Raises the Validating events of the child controls before this panel runs its own
            // checks.
            base.ValidateChildren();
            this.ValidateAnalysisSettings();
            this.ValidateWeightingSettings();
            // Errors come from two places: the icons on this panel's errorProvider, and the child
            // editors' own IsValid flags.
            bool allValid = !ErrorProviderHelper.AreThereAnyErrors(this.errorProvider, this) && (this.wellDepthEditor.IsValid && this.wellFractureFilter.IsValid);
            // The warning icon is cleared on each pass and set again only if warnings were
            // collected.
            this.warningProvider.SetError(this.tbWarnings, "");
            if (allValid)
            {
                // Settings are written from the controls before the output checks, because
                // IsSetStepCorrect and CheckCurveNames read the stats mode, step and weighting
                // from the settings object, not from the controls. As a result, every validation
                // that passes also commits the current control values into the settings.
                this.UpdateSettings();
                // Read only when a curve set lookup succeeds. Its count decides whether the
                // overwrite check runs.
                System.Collections.Generic.List<DataTypes> fractureTypes = this.GetFractureTypes();
                // A name that does not yet exist in the well gives null, and the step and
                // overwrite checks are skipped.
                ICurveSet outputSet = this.settings.InputData.Well.FindCurveSet(this.curveSetCombo.Text.Trim());
                if (outputSet != null)
                {
                    if (!FractureAnalyzer.IsSetStepCorrect(outputSet, this.settings))
                    {
                        UnitCategory depthUnitCategory = UnitCatalogue.GetCategory(UnitCatalogue.UnitCategories.Depth);
                        // The unit comes from the default set's depth curve and is used only in
                        // the messages below.
                        Unit depthUnit = depthUnitCategory.GetUnitFromString(this.settings.InputData.Well.DefaultCurveSet.DepthCurve.Units);
                        // A set named "Default", or one holding more than one curve, cannot take a
                        // new depth step, so a mismatch is an error. A set with at most one curve
                        // only gets a warning that its step will be changed.
                        if ((string.Compare(outputSet.DisplayName, "Default") == 0) || (outputSet.CurveCount > 1))
                        {
                            // {0} formats the set through its ToString. G4 keeps four significant
                            // digits, so a spacing of 0.15240001 prints as 0.1524.
                            string error = string.Format("Output set '{0}' depth step {1:G4} {2} does not match analysis step {3:G4} {2}", new object[] { outputSet, outputSet.Spacing, depthUnit.Symbol, this.settings.CalculationStep });
                            this.errorProvider.SetError(this.curveSetCombo, error);
                            allValid = false;
                        }
                        else
                        {
                            this.warningList.AppendLine(string.Format("Output set '{0}' depth step will be changed from {1:G4} {2} to {3:G4} {2}", new object[] { outputSet, outputSet.Spacing, depthUnit.Symbol, this.settings.CalculationStep }));
                        }
                    }
                    // With no fracture types selected there are no output curve names to check, so
                    // the overwrite warning is skipped.
                    if (fractureTypes.Count > 0)
                    {
                        this.CheckCurveNames(outputSet, fractureTypes);
                    }
                }
            }
            // Warnings are added only inside the passing branch above. When allValid is false, the
            // list stays empty and the box stays cleared.
            if (this.warningList.Length > 0)
            {
                this.warningProvider.SetError(this.tbWarnings, "Warning");
                this.tbWarnings.Text = this.warningList.ToString();
            }
            // A step mismatch on a "Default" or multi-curve set turns allValid false here even
            // when every other check passed.
            this.btnAnalyze.Enabled = allValid;
        }

        /// <summary>
        /// An empty name, an invalid short name, or an existing irregular set is an error. A name
        /// not yet in the well is accepted. The hole diameter error is cleared first, so a stale
        /// message goes away once a tool is chosen.
        /// </summary>
        private bool ValidateAnalysisSettings()
        {
            bool isValid = true;
            // Errors from this method are recorded only on errorProvider. ValidateSettings reads
            // those icons and not this method's return value.
            if (this.curveSetCombo.Text.Trim() == "")
            {
                this.errorProvider.SetError(this.curveSetCombo, "Output Curve Set can not be empty");
            }
            else
            {
                string ErrMessage = "";
                // The message produced by the short name check is shown unchanged on the combo.
                if (!CurveSet.ValidateSetShortName(this.curveSetCombo.Text, out ErrMessage, true))
                {
                    this.errorProvider.SetError(this.curveSetCombo, ErrMessage);
                }
                else
                {
                    ICurveSet outputSet = this.settings.InputData.Well.FindCurveSet(this.curveSetCombo.Text.Trim());
                    if ((outputSet != null) && (outputSet.IsIrregular))
                    {
                        this.errorProvider.SetError(this.curveSetCombo, "Output Curve Set can not be irregular");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.curveSetCombo, "");
                    }
                }
            }
            this.errorProvider.SetError(this.comboHoleDiameter, "");
            this.warningProvider.SetError(this.comboHoleDiameter, "");
            if (this.settings.Tool == null)
            {
                double val;
                // For example, "8.5" passes as a number even when no curve has that name. Text
                // that is neither a curve in the well nor a number gets the error.
                if ((this.settings.InputData.Well.FindCurve(this.comboHoleDiameter.Text.Trim()) == null) && !double.TryParse(this.comboHoleDiameter.Text.Trim(), out val))
                {
                    this.errorProvider.SetError(this.comboHoleDiameter, "Hole Diameter must have a value");
                }
            }
            return isValid;
        }

        /// <summary>
        /// Errors are cleared first so they drop when weighting is switched off. When weighting is
        /// on, both curves must exist in the well and carry angle units.
        /// </summary>
        private bool ValidateWeightingSettings()
        {
            bool isValid = true;
            this.errorProvider.SetError(this.comboAzimuth, "");
            this.errorProvider.SetError(this.comboDeviation, "");
            if (this.chkWeightedAnalysis.Checked)
            {
                // Looks up the raw combo text, the same text UpdateWeightingSettings stores.
                ICurve azimuthCurve = this.settings.InputData.Well.FindCurve(this.comboAzimuth.Text);
                if (azimuthCurve == null)
                {
                    this.errorProvider.SetError(this.comboAzimuth, "Valid borehole azimuth curve must be specified");
                    isValid = false;
                }
                else if (!CurveUtils.CheckCurveUnits(azimuthCurve, UnitCatalogue.UnitCategories.Angle))
                {
                    this.errorProvider.SetError(this.comboAzimuth, "Borehole azimuth curve units are not valid for an angle");
                    isValid = false;
                }
                // The deviation curve is checked even when the azimuth check failed, so both
                // combos can show errors at once.
                ICurve deviationCurve = this.settings.InputData.Well.FindCurve(this.comboDeviation.Text);
                if (deviationCurve == null)
                {
                    this.errorProvider.SetError(this.comboDeviation, "Valid borehole deviation curve must be specified");
                    isValid = false;
                }
                else if (!CurveUtils.CheckCurveUnits(deviationCurve, UnitCatalogue.UnitCategories.Angle))
                {
                    this.errorProvider.SetError(this.comboDeviation, "Borehole deviation curve units are not valid for an angle");
                    isValid = false;
                }
            }
            return isValid;
        }

        /// <summary>
        /// Depth changes validate again, since Analyze also depends on the depth editor's IsValid.
        /// </summary>
        private void wellDepthEditor_DepthsChanged(object sender, EventArgs e)
        {
            this.ValidateSettings();
            this.OnSettingsChanged();
        }

        /// <summary>
        /// A well change reloads every control from settings, including the depth unit symbol and
        /// the depth step.
        /// </summary>
        private void wellDepthEditor_OnSelectedWellChanged(object sender, EventArgs e)
        {
            // Runs without the initializing guard, so the TextChanged handlers also validate
            // during the reload.
            this.PopulateFromSettings();
            this.ValidateSettings();
            this.OnSettingsChanged();
        }

        /// <summary>
        /// SinglePick mode uses the full PickBase fracture type list. Other modes use the types
        /// chosen in the filter.
        /// </summary>
        private System.Collections.Generic.List<DataTypes> GetFractureTypes()
        {
            System.Collections.Generic.List<DataTypes> result;
            if (this.settings.InputData.Filter.Mode == DataTypeFilter.FilterMode.SinglePick)
            {
                result = PickBase.FractureTypes;
            }
            else
            {
                result = this.settings.InputData.Filter.DataTypes;
            }
            return result;
        }

        /// <summary>
        /// settings.Tool is updated here directly, not through UpdateSettings. The settings-changed
        /// flag is not set, so an existing analysis can still be plotted with the newly chosen
        /// tool.
        /// </summary>
        private void toolSelector_SelectedToolChanged(object sender, EventArgs e)
        {
            this.settings.Tool = this.toolSelector.Tool;
            // Both weighting combos are repopulated from the well using the curve names stored in
            // settings.
            CurveComboHelper.PopulateCurveBox(this.comboAzimuth, this.settings.InputData.Well, null, this.settings.HoleAzimuthCurveName, this.errorProvider);
            CurveComboHelper.PopulateCurveBox(this.comboDeviation, this.settings.InputData.Well, null, this.settings.HoleDeviationCurveName, this.errorProvider);
            // Follows the same rule as PopulateAnalysisControls. No validation runs here, so a
            // hole diameter error clears at the next ValidateSettings.
            if (this.settings.Tool != null)
            {
                this.lblHoleDiameter.Enabled = false;
                this.comboHoleDiameter.Enabled = false;
            }
            else
            {
                this.lblHoleDiameter.Enabled = true;
                this.comboHoleDiameter.Enabled = true;
            }
            // Only the button state is refreshed. The changed flag is left as it was.
            this.SetPlotButtonEnabledState();
        }

        /// <summary>
        /// A different set of fracture types changes the output names that CheckCurveNames tests,
        /// so validation runs again.
        /// </summary>
        private void wellFractureFilter_DataTypeSelectionChanged(object sender, EventArgs e)
        {
            this.ValidateSettings();
            this.OnSettingsChanged();
        }
    }
}

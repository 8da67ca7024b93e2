/*
 * A WinForms control for editing the net-to-gross settings of a histogram plot: the output curve
 * set name, the track and plot flags, the threshold count and the discriminators. Initialise
 * stores the shared settings object and fills the controls, and UpdateSettings copies the control
 * values back into it. InitializeOutput commits the controls, then finds or creates the output
 * curve set. It builds a new data iterator on the tool's reference curve and registers the output
 * curves for each threshold interval, plus facies and bed-thickness curves. Editing the set name
 * reruns this without creating anything, and changing the threshold count resets the colors and
 * marks the output as uninitialised.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Units;
using FENVITEC.IP.UI.WinForms.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    public class Net2GrossSettingsEditor : UserControl
    {
        #region Local Variables

        private string rootPath = "";
        /// <summary>
        /// Every method and handler dereferences this field, so Initialise must run before the
        /// control is used.
        /// </summary>
        protected HistogramPlotSettings settings = null;
        private ErrorProvider errorProvider;
        /// <summary>
        /// Set while controls are filled from settings, so the TextChanged and ValueChanged
        /// handlers skip InitializeOutput and do not raise SettingsChanged during loading.
        /// </summary>
        private bool isLoading = false;
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox3;
        private CheckBox chkTracks;
        private CheckBox chkPlot;
        private ComboBox curveSetCombo;
        private GroupBox groupBox1;
        private NumericUpDown cbxNumThresholds;
        private Label label1;
        private Button btnThresholdColors;
        private GroupBox groupBox2;
        private UI.WinForms.Components.Discriminators.DiscriminatorSetEditor discriminatorSetEditor1;
        
        #endregion

        #region Public Events

        /// <summary>
        /// Raised with a null sender and null args after a set name edit, a threshold count edit,
        /// or an accepted color dialog.
        /// </summary>
        public event EventHandler SettingsChanged;
        
        #endregion

        #region  Constructor

        public Net2GrossSettingsEditor()
        {
            InitializeComponent();
        }

        ~Net2GrossSettingsEditor()
        {
        }
        
        #endregion

        #region Public Methods

        /// <summary>
        /// isLoading must be true before PopulateFromSettings runs, because setting the combo text
        /// and the threshold value fires their change handlers.
        /// </summary>
        public void Initialise(HistogramPlotSettings settings, string rootPath)
        {
            isLoading = true;
            this.settings = settings;
            this.rootPath = rootPath;

            PopulateFromSettings();
            isLoading = false;
        }

        /// <summary>
        /// This is public and does not set isLoading itself, so calling it outside Initialise lets
        /// the change handlers react to the values it writes.
        /// </summary>
        public virtual void PopulateFromSettings()
        {
            curveSetCombo.Items.Clear();
            foreach (ICurveSet cs in settings.Well.CurveSets)
            {
                curveSetCombo.Items.Add(cs.DisplayName);
            }

            if (settings.OutputCurveSet != null)
            {
                curveSetCombo.Text = settings.OutputCurveSet.DisplayName;
            }
            else
            {
                // With no output set chosen yet, the name defaults to the tool's short name plus
                // "N2G", e.g. "GR" gives "GRN2G".
                curveSetCombo.Text = settings.Tool.ShortName + "N2G";
            }
            chkTracks.Checked = settings.AddTracks;
            chkPlot.Checked = settings.UpdatePlot;
                   
            cbxNumThresholds.Value = (decimal)(settings.MaxThresholds);

            btnThresholdColors.Enabled = false;

            discriminatorSetEditor1.Initialise(settings.Well, settings.Discriminators);

            // Shows an error icon on the combo, or clears it, so a bad default name is flagged
            // right away.
            ValidateOutputCurveSet();
        }

        /// <summary>
        /// Looks the set up by its trimmed name. It creates the set only when canCreate is true,
        /// and otherwise returns null for a blank or unknown name.
        /// </summary>
        public ICurveSet GetOutputCurveSet(bool canCreate)
        {
            ICurveSet cs = null;
            if (curveSetCombo.Text.Trim() != "")
            {
                cs = settings.Well.FindCurveSet(curveSetCombo.Text.Trim());
                if (cs == null)
                {
                    if (canCreate)
                    {
                        cs = settings.Well.NewCurveSet(curveSetCombo.Text.Trim());
                    }
                }
            }
            return cs;
        }

        /// <summary>
        /// Returns true in every case. The discriminator editor must commit its edits before its
        /// Discriminators list is read, and colors are rebuilt after MaxThresholds changes.
        /// </summary>
        public bool UpdateSettings()
        {
            settings.AddTracks = chkTracks.Checked;
            settings.UpdatePlot = chkPlot.Checked;
            settings.MaxThresholds = (int)cbxNumThresholds.Value;

            discriminatorSetEditor1.UpdateSettings();
            settings.Discriminators = discriminatorSetEditor1.Discriminators;
            settings.InitializeColors();

            return true;
        }
        
        #endregion

        #region Private Methods

        /// <summary>
        /// Matches names case-insensitively through ToLower and needs settings.OutputCurveSet to be
        /// non-null. A new array curve is created only when no match exists and canCreate is true.
        /// </summary>
        private ICurve GetCurve(string curveName, string curveUnits, ICurve referenceCurve, bool canCreate, bool isText)
        {
            ICurve c = null;
            foreach (ICurve cv in settings.OutputCurveSet.Curves)
            {
                if (cv.DisplayName.ToLower() == curveName.ToLower())
                {
                    c = cv;
                    break;
                }
            }
            if (c == null)
            {
                if (canCreate)
                {
                    // Samples per unit depth of the reference set times the array width, e.g.
                    // reference spacing 0.1 rounds 1/0.1 to 10, and with YDimension 36 this gives
                    // 360.
                    int sz = (int)(Math.Round(1.0 / referenceCurve.CurveSet.Spacing, MidpointRounding.AwayFromZero)) * referenceCurve.YDimension; // max expected net2gross territory
                    // Converts that size to the output set's spacing, e.g. 360 × 0.5 = 180
                    // samples; midpoints round away from zero.
                    int numSamples = (int)Math.Round(sz * settings.OutputCurveSet.Spacing, MidpointRounding.AwayFromZero);
                    int numArrays = 1;
                    if (isText)
                    {
                        c = settings.OutputCurveSet.NewArrayCurve(curveName,
                                                                       numArrays,
                                                                       numSamples,
                                                                       false, CurveDataType.Text);
                    }
                    else
                    {
                        c = settings.OutputCurveSet.NewArrayCurve(curveName,
                                                                       numArrays,
                                                                       numSamples,
                                                                       false);
                    }
                    // Units are assigned only to newly created curves, so an existing curve keeps
                    // whatever units it already has.
                    c.Units = curveUnits;
                }
            }

            return c;
        }

        /// <summary>
        /// Adds the curve to both OutputCurves and the iterator, and skips any list that already
        /// holds it, so repeated calls do not register a curve twice. It does nothing when the
        /// curve is missing and cannot be created.
        /// </summary>
        private void AddCurveToOutputIterator(string curveName, string curveUnits, ICurve referenceCurve, bool canCreate, bool isText)
        {
            ICurve c = GetCurve(curveName, curveUnits, referenceCurve, canCreate, isText);
            if (c != null)
            {
                if (!settings.OutputCurves.Contains(c))
                {
                    settings.OutputCurves.Add(c);
                }

                if (!settings.OutputIterator.Contains(c))
                {
                    settings.OutputIterator.Add(c);
                }
            }
        }
        
        #endregion

        #region Public Functions

        public bool ValidateOutputCurveSet()
        {
            string msg = "";

            // The blank check comes first, because an empty name would otherwise reach the
            // short-name rule.
            if (curveSetCombo.Text.Trim() == "")
            {
                errorProvider.SetError(curveSetCombo, "Output Curve Set cannot be blank");
                return false;
            }

            if (!CurveSet.ValidateSetShortName(curveSetCombo.Text, out msg, true))
            {
                errorProvider.SetError(curveSetCombo, msg);
                return false;
            }
            
            // An empty string clears the error icon set by an earlier failed check.
            errorProvider.SetError(curveSetCombo, "");

            return true;
        }

        /// <summary>
        /// Returns false when UpdateSettings fails, when the set cannot be resolved, or when
        /// MakeThresholds yields no values. In that last case OutputCurves has already been
        /// cleared.
        /// </summary>
        public bool InitializeOutput(bool canCreate)
        {
            if (UpdateSettings())
            {
                settings.OutputCurveSet = GetOutputCurveSet(canCreate);
                if (settings.OutputCurveSet == null)
                {
                    return false;                    
                }

                // A new iterator is created on every call, so curves added by earlier calls are
                // dropped from it.
                settings.OutputIterator = settings.Well.GetCurveDataIterator();
                ICurve refCurve = settings.Tool.GetReferenceCurve();
                // An array reference curve drives the iterator per array, while a scalar one
                // drives it by its curve set.
                if (refCurve.YDimension > 1)     // dealing with an array curve
                {
                    settings.OutputIterator.SetArrayReferenceCurve(refCurve);
                }
                else
                {
                    settings.OutputIterator.SetReferenceCurveSet(refCurve);
                }      
     
                // CumOutputCurves is emptied here but not refilled by this method.
                settings.OutputCurves.Clear();
                settings.CumOutputCurves.Clear();

                string cutOffName, cumName;

                int indCutOff = 1;
                List<double> thresholds = settings.MakeThresholds(false);  // Do not include min

                if (thresholds.Count > 0)
                {
                    // Each threshold gets a CutOffN and CumCutOffN pair numbered from 1. With two
                    // thresholds the loop makes pairs 1 and 2, and the code after it adds pair 3,
                    // so there is always one pair more than there are thresholds.
                    for (int i = 0; i < thresholds.Count; i++)
                    {
                        cutOffName = "CutOff" + indCutOff.ToString();
                        cumName = "CumCutOff" + indCutOff.ToString();
                        AddCurveToOutputIterator(cutOffName, "v/v", refCurve, canCreate, false);
                        AddCurveToOutputIterator(cumName, "v/v", refCurve, canCreate, false);
                        indCutOff++;
                    }

                    cutOffName = "CutOff" + indCutOff.ToString();
                    cumName = "CumCutOff" + indCutOff.ToString();

                    // Last interval is (max - max)                 
                    AddCurveToOutputIterator(cutOffName, "v/v", refCurve, canCreate, false);
                    AddCurveToOutputIterator(cumName, "v/v", refCurve, canCreate, false);
                    
                    AddCurveToOutputIterator("FACIES", "", refCurve, canCreate, false);
                    // FACIES_T is the only output created with the text data type.
                    AddCurveToOutputIterator("FACIES_T", "", refCurve, canCreate, true);
                    AddCurveToOutputIterator("BEDTHICK", "", refCurve, canCreate, false);

                    if (thresholds.Count == 1)  // add Sand and Shale output
                    {
                        AddCurveToOutputIterator("SAND", "", refCurve, canCreate, false);
                        AddCurveToOutputIterator("SHALE", "", refCurve, canCreate, false);
                    }

                    // The flag is set only on this success path; a threshold count change clears
                    // it again.
                    settings.InitializedNet2Gross = true;
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region Form Events

        /// <summary>
        /// Only enables or disables the auto-update option; its checked state is left as it is.
        /// </summary>
        private void chkTracks_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTracks.Checked)
            {
                chkPlot.Enabled = true;
            }
            else
            {
                chkPlot.Enabled = false;
            }
        }

        /// <summary>
        /// Fires on every keystroke. canCreate is false, so typing a new name never creates a curve
        /// set, and the output resolves only once the name matches an existing set.
        /// settings.AddTracks has just been refreshed from the checkbox by InitializeOutput.
        /// </summary>
        private void curveSetCombo_TextChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                if (SettingsChanged != null) { SettingsChanged(null, null); }
                if (InitializeOutput(false))
                {
                    if (settings.AddTracks)
	                {
                        settings.AddOutputTracksToPlot();
                    }
                }
            }
        }

        /// <summary>
        /// The dialog works on the settings object, and its changes are applied only when the user
        /// confirms with OK.
        /// </summary>
        private void btnThresholdColors_Click(object sender, EventArgs e)
        {
            using (Net2GrossThresholdColorForm frm = new Net2GrossThresholdColorForm(settings))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    frm.UpdateSettings();

                    if (SettingsChanged != null) { SettingsChanged(null, null); }
                }
            }
        }

        private void cbxNumThresholds_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                int thresholdNum = (int)cbxNumThresholds.Value;
                // Colors are rebuilt and the output is marked for reinitialisation only when the
                // count really changes, but SettingsChanged is raised either way.
                if (thresholdNum != settings.MaxThresholds)
                {
                    settings.MaxThresholds = thresholdNum;

                    settings.InitializeColors();
                    settings.InitializedNet2Gross = false;
                }

                if (SettingsChanged != null) { SettingsChanged(null, null); }
            }
        }
        #endregion

        #region Dispose & Initialise Components

        /// <summary>
        /// components owns the error provider, so disposing it releases that provider too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The threshold count is limited to 1–4 and starts at 1, and the set
        /// combo autocompletes from its list items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.curveSetCombo = new System.Windows.Forms.ComboBox();
            this.chkTracks = new System.Windows.Forms.CheckBox();
            this.chkPlot = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnThresholdColors = new System.Windows.Forms.Button();
            this.cbxNumThresholds = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.discriminatorSetEditor1 = new FENVITEC.IP.UI.WinForms.Components.Discriminators.DiscriminatorSetEditor();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNumThresholds)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.curveSetCombo);
            this.groupBox3.Location = new System.Drawing.Point(4, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(425, 78);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Output Set";
            // 
            // curveSetCombo
            // 
            this.curveSetCombo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.curveSetCombo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.curveSetCombo.CausesValidation = false;
            this.curveSetCombo.FormattingEnabled = true;
            this.curveSetCombo.Location = new System.Drawing.Point(7, 32);
            this.curveSetCombo.Name = "curveSetCombo";
            this.curveSetCombo.Size = new System.Drawing.Size(247, 21);
            this.curveSetCombo.TabIndex = 0;
            this.curveSetCombo.TextChanged += new System.EventHandler(this.curveSetCombo_TextChanged);
            // 
            // chkTracks
            // 
            this.chkTracks.AutoSize = true;
            this.chkTracks.Location = new System.Drawing.Point(10, 112);
            this.chkTracks.Name = "chkTracks";
            this.chkTracks.Size = new System.Drawing.Size(149, 17);
            this.chkTracks.TabIndex = 3;
            this.chkTracks.Text = "Add Output Tracks to Plot";
            this.chkTracks.UseVisualStyleBackColor = true;
            this.chkTracks.CheckedChanged += new System.EventHandler(this.chkTracks_CheckedChanged);
            // 
            // chkPlot
            // 
            this.chkPlot.AutoSize = true;
            this.chkPlot.Location = new System.Drawing.Point(10, 135);
            this.chkPlot.Name = "chkPlot";
            this.chkPlot.Size = new System.Drawing.Size(107, 17);
            this.chkPlot.TabIndex = 4;
            this.chkPlot.Text = "Auto Update Plot";
            this.chkPlot.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnThresholdColors);
            this.groupBox1.Controls.Add(this.cbxNumThresholds);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 170);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(419, 91);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Thresholds";
            // 
            // btnThresholdColors
            // 
            this.btnThresholdColors.Location = new System.Drawing.Point(10, 44);
            this.btnThresholdColors.Name = "btnThresholdColors";
            this.btnThresholdColors.Size = new System.Drawing.Size(201, 23);
            this.btnThresholdColors.TabIndex = 3;
            this.btnThresholdColors.Text = "Threshold Colors";
            this.btnThresholdColors.UseVisualStyleBackColor = true;
            this.btnThresholdColors.Click += new System.EventHandler(this.btnThresholdColors_Click);
            // 
            // cbxNumThresholds
            // 
            this.cbxNumThresholds.Location = new System.Drawing.Point(136, 18);
            this.cbxNumThresholds.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.cbxNumThresholds.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cbxNumThresholds.Name = "cbxNumThresholds";
            this.cbxNumThresholds.Size = new System.Drawing.Size(75, 20);
            this.cbxNumThresholds.TabIndex = 1;
            this.cbxNumThresholds.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.cbxNumThresholds.ValueChanged += new System.EventHandler(this.cbxNumThresholds_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Thresholds";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.discriminatorSetEditor1);
            this.groupBox2.Location = new System.Drawing.Point(10, 268);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(419, 203);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Discriminators";
            // 
            // discriminatorSetEditor1
            // 
            this.discriminatorSetEditor1.Location = new System.Drawing.Point(7, 20);
            this.discriminatorSetEditor1.Name = "discriminatorSetEditor1";
            this.discriminatorSetEditor1.Size = new System.Drawing.Size(398, 168);
            this.discriminatorSetEditor1.TabIndex = 0;
            // 
            // Net2GrossSettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkPlot);
            this.Controls.Add(this.chkTracks);
            this.Controls.Add(this.groupBox3);
            this.Name = "Net2GrossSettingsEditor";
            this.Size = new System.Drawing.Size(448, 483);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNumThresholds)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

/*
 * Shows a modal dialog that edits the DLIS import options held in the static GlobalOptions, plus
 * three interface preferences kept in an IDlisImportSettings store. ShowGlobalOptions is the only
 * way in. It builds the form, whose constructor copies saved values onto the controls, and after
 * OK it copies the controls back, while Cancel discards the edits. Control state lives in the
 * form's fields and is kept consistent by CheckedChanged handlers that clear competing checkboxes,
 * and by validateForm, which enables each prefix box to match its checkbox. Handlers are attached
 * in InitializeComponent, so every later programmatic Checked change runs them and the loading
 * order matters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.IP.Services;

namespace FENVITEC.ExternalDB.DLIS.Reader.UI
{
    /// <summary>
    /// Global prompt options form.
    /// </summary>
	public class frmOptions : System.Windows.Forms.Form
	{
		#region Private Member Variables

	    private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Stays null because InitializeComponent never assigns it, which is why Dispose checks it
		/// before use.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Frame prefix. The designer limits typing to 6 characters and bans nothing else.
		/// </summary>
		private System.Windows.Forms.TextBox edtPrefix;
		private System.Windows.Forms.Label lblPrefix;
		/// <summary>
		/// The designer starts this box checked, so loading a false value is a real change and runs
		/// its handler.
		/// </summary>
		private System.Windows.Forms.CheckBox cbUseFrames;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox cbShowToolTips;
		private System.Windows.Forms.CheckBox cbActiveWell;
        private System.Windows.Forms.CheckBox cbMatchWell;
        private System.Windows.Forms.CheckBox cbUseSource;
        private System.Windows.Forms.CheckBox cbExtendWell;
        private System.Windows.Forms.CheckBox cbLoadHiResAsArray;
        private System.Windows.Forms.CheckBox cbExtendSet;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbOverwriteMatching;
        /// <summary>
        /// Has no GlobalOptions flag of its own. On save it is recorded only by both curve-match
        /// flags being false.
        /// </summary>
        private System.Windows.Forms.RadioButton rbIgnore;
        private System.Windows.Forms.RadioButton rbAddSuffix;
        private System.Windows.Forms.CheckBox cbLoadAllCurves;
        private System.Windows.Forms.CheckBox cbWellUnits;
        /// <summary>
        /// Shown only when the EnableRecallDefaults config setting is true; otherwise it is forced
        /// unchecked.
        /// </summary>
        private System.Windows.Forms.CheckBox cbUseRecallLogKeys;
        private System.Windows.Forms.CheckBox cbWellName;
        private System.Windows.Forms.CheckBox cbFileSequence;
        private System.Windows.Forms.CheckBox cbAutoImageTools;
        /// <summary>
        /// Logical-file prefix. Unlike edtPrefix, the designer sets no MaxLength on it.
        /// </summary>
        private System.Windows.Forms.TextBox edtPrefix1;
        private System.Windows.Forms.Label lblPrefix1;
        private System.Windows.Forms.CheckBox cbxUseLogicalFiles;
        private CheckBox cbUseParameters;
        /// <summary>
        /// A 2-pixel-high bordered label used only as a separator line between the curve-set
        /// options and the interval options.
        /// </summary>
        private Label label2;
        private CheckBox cbAutoApplyImgToolMask;
        /// <summary>
        /// A sub-option of cbAutoImageTools, enabled and cleared by that box's handler.
        /// </summary>
        private CheckBox cbUseAllLogicalFiles;

	    #endregion

		#region Constructor		

        /// <summary>
        /// Event handlers are attached in InitializeComponent, so each Checked assignment below
        /// that changes a value also runs that control's CheckedChanged handler. The order of these
        /// assignments therefore matters.
        /// </summary>
        private frmOptions(bool isUseParametersValid)
        {
            // Must run first, because it creates every control the assignments below touch.
            this.InitializeComponent();
            // Frames, logical files, source, parameters and RECALL keys clear each other when
            // checked. If several saved flags are true, a later assignment here unchecks the
            // earlier ones.
            this.cbUseFrames.Checked = GlobalOptions.FramePerSequence;
            // MaxLength only limits typing, so a saved prefix longer than 6 characters still loads
            // in full.
            this.edtPrefix.Text = GlobalOptions.FramePrefix;
            this.cbxUseLogicalFiles.Checked = GlobalOptions.LogicalfilePerSequence;
            this.edtPrefix1.Text = GlobalOptions.LogicalfilePrefix;
            // Example: with FramePerSequence and UseSource both saved true, frames is checked
            // first and then cleared here by the source handler, so only source remains.
            this.cbUseSource.Checked = GlobalOptions.UseSource;
            this.cbUseParameters.Checked = GlobalOptions.UseParameters;
            this.cbUseRecallLogKeys.Checked = GlobalOptions.UseRecallLogKeys;
            this.cbExtendWell.Checked = GlobalOptions.ExtendWell;
            this.cbExtendSet.Checked = GlobalOptions.ExtendSet;
            this.cbLoadHiResAsArray.Checked = GlobalOptions.LoadAsArray;
            this.cbLoadAllCurves.Checked = GlobalOptions.LoadAllCurves;
            this.rbOverwriteMatching.Checked = GlobalOptions.OverwriteCurve;
            // All three radio buttons sit in groupBox1, so checking one unchecks the others. If
            // both saved flags are true, AddSuffix wins because it is assigned last.
            this.rbAddSuffix.Checked = GlobalOptions.RenameCurve;
            // Ignore has no flag of its own; it is the state where neither OverwriteCurve nor
            // RenameCurve is set.
            this.rbIgnore.Checked = !this.rbAddSuffix.Checked && !this.rbOverwriteMatching.Checked;
            this.cbWellUnits.Checked = GlobalOptions.UseWellUnit;
            this.cbWellName.Checked = GlobalOptions.UseWellName;
            this.cbFileSequence.Checked = GlobalOptions.UseFileSequenceAsRunNo;
            this.cbAutoImageTools.Checked = GlobalOptions.AutoCreateImageTools;
            this.cbUseAllLogicalFiles.Checked = GlobalOptions.CheckAllLogicalFilesForImageTools;
            this.cbAutoApplyImgToolMask.Checked = GlobalOptions.AutoApplyImageToolMask;
            // Brings the prefix boxes and labels in line with the loaded checkbox states, since a
            // handler may not have fired for unchanged values.
            this.validateForm(null, null);

            // A separate store from GlobalOptions. ShowGlobalOptions writes these three keys back
            // through a new instance.
            IDlisImportSettings startupLocations = new Classes.ImportSettings();
            // When a setting is absent, the current checkbox state is passed as the fallback.
            this.cbShowToolTips.Checked = startupLocations.SettingAsBool("ShowToolTips", this.cbShowToolTips.Checked);
            // If this becomes checked, its handler clears match well, which is still at its
            // designer default here.
            this.cbActiveWell.Checked = startupLocations.SettingAsBool("AutoSelectActiveWell", this.cbActiveWell.Checked);
            // Match well is loaded after active well. If both are saved true, its handler leaves
            // only match well checked.
            this.cbMatchWell.Checked = startupLocations.SettingAsBool("AutoSelectWell", this.cbMatchWell.Checked);

            // Holding either license locks the frame, source and logical-file options.
            bool disableUseFrameSource = LicenseServices.CheckOut<FENVITEC.IP.InternalServices.Licensing.TKingdom_Free_License>(false) ||
                                     LicenseServices.CheckOut<FENVITEC.IP.InternalServices.Licensing.TKingdom_License>(false);
            // Only these five controls are locked; lblPrefix, the parameters box and the RECALL
            // box stay as they are. Locked boxes keep their loaded Checked values, and those
            // values are still saved on OK.
            this.cbUseFrames.Enabled = !disableUseFrameSource;
            // This runs after validateForm, so the license lock overrides the prefix enabling done
            // there.
            this.edtPrefix.Enabled = !disableUseFrameSource;
            this.cbUseSource.Enabled = !disableUseFrameSource;
            this.cbxUseLogicalFiles.Enabled = !disableUseFrameSource;
            this.edtPrefix1.Enabled = !disableUseFrameSource;
            // When isUseParametersValid is false the box is hidden and unchecked; otherwise it is
            // shown with the loaded value.
            if (!isUseParametersValid)
            {
                this.cbUseParameters.Visible = false;
                // If the box was checked, this change runs its handler, which then only refreshes
                // the prefix boxes.
                this.cbUseParameters.Checked = false;
            }
            else
            {
                this.cbUseParameters.Visible = true;
                // Example: UseParameters saved true with the RECALL box unchecked checks this box,
                // and its handler then clears frames, source and logical files. If the RECALL box
                // is checked, this box stays off.
                this.cbUseParameters.Checked = GlobalOptions.UseParameters && !this.cbUseRecallLogKeys.Checked;
            }
            // When the setting is off, the hidden box is also unchecked so that UseRecallLogKeys
            // is saved as false.
            if (((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<FENVITEC.IP.API.Services.IConfigSettingsService>().ReadBoolSetting("EnableRecallDefaults"))
            {
                this.cbUseRecallLogKeys.Visible = true;
                this.cbAutoImageTools.Enabled = cbUseRecallLogKeys.Checked;
            }
            else
            {
                this.cbUseRecallLogKeys.Visible = false;
                // Clearing a checked box runs its handler, which here only refreshes the prefix
                // boxes.
                this.cbUseRecallLogKeys.Checked = false;
            }
            this.cbAutoImageTools.Enabled = true;
        }
		#endregion

		#region Public Methods
        /// <summary>
        /// Shows the global import options form.
        /// </summary>
        public static bool ShowGlobalOptions(bool validParameterFile)
        {
            // Returns true only when the dialog closes with OK. Cancel or closing the window
            // leaves GlobalOptions and the stored settings untouched. Controls are read inside the
            // using block, before the form is disposed.
            using (frmOptions form = new frmOptions(validParameterFile))
            {
                // OK, or Enter through AcceptButton, returns DialogResult.OK. Esc through
                // CancelButton returns Cancel.
                if (form.ShowDialog() == DialogResult.OK)
                {
                    bool result = true;
                    GlobalOptions.FramePerSequence = form.cbUseFrames.Checked;
                    // The prefix is saved even when its frame box is unchecked or disabled.
                    GlobalOptions.FramePrefix = form.edtPrefix.Text;
                    GlobalOptions.LogicalfilePerSequence = form.cbxUseLogicalFiles.Checked;
                    GlobalOptions.LogicalfilePrefix = form.edtPrefix1.Text;
                    GlobalOptions.UseSource = form.cbUseSource.Checked;
                    // A hidden parameters box is always unchecked, so when the parameter file is
                    // not valid, OK saves UseParameters as false.
                    GlobalOptions.UseParameters = form.cbUseParameters.Checked;
                    // When the RECALL box is hidden it was forced unchecked in the constructor, so
                    // this saves false.
                    GlobalOptions.UseRecallLogKeys = form.cbUseRecallLogKeys.Checked;
                    GlobalOptions.ExtendWell = form.cbExtendWell.Checked;
                    GlobalOptions.ExtendSet = form.cbExtendSet.Checked;
                    GlobalOptions.LoadAsArray = form.cbLoadHiResAsArray.Checked;
                    GlobalOptions.LoadAllCurves = form.cbLoadAllCurves.Checked;
                    // Both flags false records the Ignore choice.
                    GlobalOptions.OverwriteCurve = form.rbOverwriteMatching.Checked;
                    // The radio buttons share groupBox1, so at most one of these two flags is
                    // true.
                    GlobalOptions.RenameCurve = form.rbAddSuffix.Checked;
                    GlobalOptions.UseWellUnit = form.cbWellUnits.Checked;
                    GlobalOptions.UseWellName = form.cbWellName.Checked;
                    GlobalOptions.UseFileSequenceAsRunNo = form.cbFileSequence.Checked;
                    GlobalOptions.AutoCreateImageTools = form.cbAutoImageTools.Checked;
                    GlobalOptions.CheckAllLogicalFilesForImageTools = form.cbUseAllLogicalFiles.Checked;
                    GlobalOptions.AutoApplyImageToolMask = form.cbAutoApplyImgToolMask.Checked;

                    // Interface preferences go to the import settings store rather than
                    // GlobalOptions, mirroring how the constructor reads them.
                    IDlisImportSettings startupLocations = new Classes.ImportSettings();
                    startupLocations.SetSettingAsBool("ShowToolTips", form.cbShowToolTips.Checked);
                    startupLocations.SetSettingAsBool("AutoSelectActiveWell", form.cbActiveWell.Checked);
                    startupLocations.SetSettingAsBool("AutoSelectWell", form.cbMatchWell.Checked);

                    return result;
                }
                return false;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose, such as the using block in ShowGlobalOptions, releases
			// managed components. A finalizer call skips to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Private Methods

        /// <summary>
        /// Each prefix box and its label are usable only while their curve-set checkbox is checked.
        /// This is also wired to several Validated events.
        /// </summary>
        private void validateForm(object sender, System.EventArgs e)
        {
            // Ignores sender and e, so callers pass null. The enabled state always follows the
            // current Checked values.
            this.edtPrefix.Enabled = this.cbUseFrames.Checked;
            this.lblPrefix.Enabled = this.cbUseFrames.Checked;
            // The logical-file prefix follows cbxUseLogicalFiles in the same way that edtPrefix
            // follows cbUseFrames.
            this.edtPrefix1.Enabled = this.cbxUseLogicalFiles.Checked;
            this.lblPrefix1.Enabled = this.cbxUseLogicalFiles.Checked;
        }

        private void edtPrefix_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Do not allow invalid characters into the Prefix box.
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }

        private void edtPrefex1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Do not allow invalid characters into the Prefix box.
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Match well and active well are mutually exclusive. Unchecking one never checks the
        /// other, so both may end up off.
        /// </summary>
        private void cbMatchWell_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clearing active well runs its handler, but that handler does nothing when its box is
            // unchecked, so the pair never loops.
            if (this.cbMatchWell.Checked)
            {
                this.cbActiveWell.Checked = false;
            }
        }

        private void cbActiveWell_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.cbActiveWell.Checked)
            {
                this.cbMatchWell.Checked = false;
            }
        }

        /// <summary>
        /// Only one of the five curve-set sources may be checked, and none is also allowed.
        /// Unchecking the others fires their handlers, which then only refresh the prefix state.
        /// </summary>
        private void cbUseFrame_CheckedChanged(object sender, EventArgs e)
        {
            // Each cleared box runs its own handler. Because the box is now unchecked, that
            // handler only calls validateForm, so the chain stops after one level.
            if (this.cbUseFrames.Checked)
            {
                this.cbUseSource.Checked = false;
                this.cbUseRecallLogKeys.Checked = false;
                this.cbxUseLogicalFiles.Checked = false;
                this.cbUseParameters.Checked = false;
            }
            // Runs on uncheck as well, so the frame prefix is disabled as soon as frames is
            // cleared by any path.
            validateForm(null, null);
        }

        private void cbUseSource_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbUseSource.Checked)
            {
                // Example: checking source while frames is checked clears frames here, and the
                // frame handler disables edtPrefix before this handler continues.
                this.cbUseFrames.Checked = false;
                this.cbUseRecallLogKeys.Checked = false;
                this.cbxUseLogicalFiles.Checked = false;
                this.cbUseParameters.Checked = false;
            }
            validateForm(null, null);
        }

        private void cbUseRecallLogKeys_CheckChanged(object sender, EventArgs e)
        {
            if (this.cbUseRecallLogKeys.Checked)
            {
                // RECALL keys exclude every other curve-set source even when a source's box is
                // hidden or disabled.
                this.cbUseFrames.Checked = false;
                this.cbUseSource.Checked = false;
                this.cbxUseLogicalFiles.Checked = false;
                this.cbUseParameters.Checked = false;
            }
            validateForm(null, null);
        }

        private void cbUseLogicalfile_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxUseLogicalFiles.Checked)
            {
                // Example: checking logical files while frames is checked clears frames, which
                // disables the frame prefix, and the validateForm call below then enables
                // edtPrefix1.
                this.cbUseFrames.Checked = false;
                this.cbUseSource.Checked = false;
                this.cbUseRecallLogKeys.Checked = false;
                this.cbUseParameters.Checked = false;
            }
            validateForm(null, null);
        }

        private void cbUseParameters_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbUseParameters.Checked)
            {
                // Unchecking the hidden RECALL box here is harmless, because its handler only
                // refreshes the prefix boxes.
                this.cbUseFrames.Checked = false;
                this.cbUseSource.Checked = false;
                this.cbUseRecallLogKeys.Checked = false;
                this.cbxUseLogicalFiles.Checked = false;
            }
            validateForm(null, null);
        }

        /// <summary>
        /// Using all logical files is a sub-option of auto creation. Turning auto creation off
        /// disables it and clears it so it is saved as false.
        /// </summary>
        private void cbAutoImageTools_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbAutoImageTools.Checked)
            {
                this.cbUseAllLogicalFiles.Enabled = true;
            }
            else
            {
                this.cbUseAllLogicalFiles.Enabled = false;
                // Clearing the box, not just disabling it, matters because ShowGlobalOptions saves
                // Checked regardless of Enabled.
                this.cbUseAllLogicalFiles.Checked = false;
            }
        }

		#endregion
		/// <summary>
		/// Designer layout. cbUseFrames starts checked here, and edtPrefix is limited to 6
		/// characters. Handlers are attached here, so changes made after this call raise events.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbAutoApplyImgToolMask = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbUseParameters = new System.Windows.Forms.CheckBox();
            this.edtPrefix1 = new System.Windows.Forms.TextBox();
            this.lblPrefix1 = new System.Windows.Forms.Label();
            this.cbxUseLogicalFiles = new System.Windows.Forms.CheckBox();
            this.cbAutoImageTools = new System.Windows.Forms.CheckBox();
            this.cbFileSequence = new System.Windows.Forms.CheckBox();
            this.cbWellName = new System.Windows.Forms.CheckBox();
            this.cbUseRecallLogKeys = new System.Windows.Forms.CheckBox();
            this.cbWellUnits = new System.Windows.Forms.CheckBox();
            this.cbLoadAllCurves = new System.Windows.Forms.CheckBox();
            this.rbAddSuffix = new System.Windows.Forms.RadioButton();
            this.rbOverwriteMatching = new System.Windows.Forms.RadioButton();
            this.rbIgnore = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLoadHiResAsArray = new System.Windows.Forms.CheckBox();
            this.cbExtendSet = new System.Windows.Forms.CheckBox();
            this.cbExtendWell = new System.Windows.Forms.CheckBox();
            this.cbUseSource = new System.Windows.Forms.CheckBox();
            this.cbMatchWell = new System.Windows.Forms.CheckBox();
            this.edtPrefix = new System.Windows.Forms.TextBox();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.cbUseFrames = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbActiveWell = new System.Windows.Forms.CheckBox();
            this.cbShowToolTips = new System.Windows.Forms.CheckBox();
            this.cbUseAllLogicalFiles = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(218, 697);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Validated += new System.EventHandler(this.validateForm);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(300, 697);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Validated += new System.EventHandler(this.validateForm);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbUseAllLogicalFiles);
            this.groupBox1.Controls.Add(this.cbAutoApplyImgToolMask);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbUseParameters);
            this.groupBox1.Controls.Add(this.edtPrefix1);
            this.groupBox1.Controls.Add(this.lblPrefix1);
            this.groupBox1.Controls.Add(this.cbxUseLogicalFiles);
            this.groupBox1.Controls.Add(this.cbAutoImageTools);
            this.groupBox1.Controls.Add(this.cbFileSequence);
            this.groupBox1.Controls.Add(this.cbWellName);
            this.groupBox1.Controls.Add(this.cbUseRecallLogKeys);
            this.groupBox1.Controls.Add(this.cbWellUnits);
            this.groupBox1.Controls.Add(this.cbLoadAllCurves);
            this.groupBox1.Controls.Add(this.rbAddSuffix);
            this.groupBox1.Controls.Add(this.rbOverwriteMatching);
            this.groupBox1.Controls.Add(this.rbIgnore);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbLoadHiResAsArray);
            this.groupBox1.Controls.Add(this.cbExtendSet);
            this.groupBox1.Controls.Add(this.cbExtendWell);
            this.groupBox1.Controls.Add(this.cbUseSource);
            this.groupBox1.Controls.Add(this.cbMatchWell);
            this.groupBox1.Controls.Add(this.edtPrefix);
            this.groupBox1.Controls.Add(this.lblPrefix);
            this.groupBox1.Controls.Add(this.cbUseFrames);
            this.groupBox1.Location = new System.Drawing.Point(13, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(362, 574);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Import Settings ";
            // 
            // cbAutoApplyImgToolMask
            // 
            this.cbAutoApplyImgToolMask.AutoSize = true;
            this.cbAutoApplyImgToolMask.Location = new System.Drawing.Point(14, 441);
            this.cbAutoApplyImgToolMask.Name = "cbAutoApplyImgToolMask";
            this.cbAutoApplyImgToolMask.Size = new System.Drawing.Size(162, 17);
            this.cbAutoApplyImgToolMask.TabIndex = 25;
            this.cbAutoApplyImgToolMask.Text = "Auto Apply Image Tool Mask";
            this.cbAutoApplyImgToolMask.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(8, 197);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(348, 2);
            this.label2.TabIndex = 24;
            this.label2.Text = "label2";
            // 
            // cbUseParameters
            // 
            this.cbUseParameters.AutoSize = true;
            this.cbUseParameters.Location = new System.Drawing.Point(14, 146);
            this.cbUseParameters.Name = "cbUseParameters";
            this.cbUseParameters.Size = new System.Drawing.Size(294, 17);
            this.cbUseParameters.TabIndex = 23;
            this.cbUseParameters.Text = "Automatically use Parameters to create new Curve Sets";
            this.cbUseParameters.UseVisualStyleBackColor = true;
            this.cbUseParameters.CheckedChanged += new System.EventHandler(this.cbUseParameters_CheckedChanged);
            // 
            // edtPrefix1
            // 
            this.edtPrefix1.Location = new System.Drawing.Point(79, 95);
            this.edtPrefix1.Name = "edtPrefix1";
            this.edtPrefix1.Size = new System.Drawing.Size(100, 21);
            this.edtPrefix1.TabIndex = 22;
            this.edtPrefix1.Text = "LFN";
            this.edtPrefix1.Validated += new System.EventHandler(this.validateForm);
            // 
            // lblPrefix1
            // 
            this.lblPrefix1.AutoSize = true;
            this.lblPrefix1.Location = new System.Drawing.Point(37, 98);
            this.lblPrefix1.Name = "lblPrefix1";
            this.lblPrefix1.Size = new System.Drawing.Size(35, 13);
            this.lblPrefix1.TabIndex = 21;
            this.lblPrefix1.Text = "Prefix";
            // 
            // cbxUseLogicalFiles
            // 
            this.cbxUseLogicalFiles.AutoSize = true;
            this.cbxUseLogicalFiles.Location = new System.Drawing.Point(14, 74);
            this.cbxUseLogicalFiles.Name = "cbxUseLogicalFiles";
            this.cbxUseLogicalFiles.Size = new System.Drawing.Size(330, 17);
            this.cbxUseLogicalFiles.TabIndex = 20;
            this.cbxUseLogicalFiles.Text = "Automatically use Logical File Number to create new Curve Sets";
            this.cbxUseLogicalFiles.UseVisualStyleBackColor = true;
            this.cbxUseLogicalFiles.CheckedChanged += new System.EventHandler(this.cbUseLogicalfile_CheckedChanged);
            // 
            // cbAutoImageTools
            // 
            this.cbAutoImageTools.AutoSize = true;
            this.cbAutoImageTools.Location = new System.Drawing.Point(14, 391);
            this.cbAutoImageTools.Name = "cbAutoImageTools";
            this.cbAutoImageTools.Size = new System.Drawing.Size(146, 17);
            this.cbAutoImageTools.TabIndex = 19;
            this.cbAutoImageTools.Text = "Auto Create Image Tools";
            this.cbAutoImageTools.UseVisualStyleBackColor = true;
            this.cbAutoImageTools.CheckedChanged += new System.EventHandler(this.cbAutoImageTools_CheckedChanged);
            // 
            // cbFileSequence
            // 
            this.cbFileSequence.AutoSize = true;
            this.cbFileSequence.Location = new System.Drawing.Point(14, 368);
            this.cbFileSequence.Name = "cbFileSequence";
            this.cbFileSequence.Size = new System.Drawing.Size(223, 17);
            this.cbFileSequence.TabIndex = 18;
            this.cbFileSequence.Text = "Use Logical File sequence as Run Number";
            this.cbFileSequence.UseVisualStyleBackColor = true;
            // 
            // cbWellName
            // 
            this.cbWellName.AutoSize = true;
            this.cbWellName.Location = new System.Drawing.Point(14, 345);
            this.cbWellName.Name = "cbWellName";
            this.cbWellName.Size = new System.Drawing.Size(212, 17);
            this.cbWellName.TabIndex = 17;
            this.cbWellName.Text = "Use Well Name from the first logical file";
            this.cbWellName.UseVisualStyleBackColor = true;
            // 
            // cbUseRecallLogKeys
            // 
            this.cbUseRecallLogKeys.AutoSize = true;
            this.cbUseRecallLogKeys.Location = new System.Drawing.Point(14, 169);
            this.cbUseRecallLogKeys.Name = "cbUseRecallLogKeys";
            this.cbUseRecallLogKeys.Size = new System.Drawing.Size(256, 17);
            this.cbUseRecallLogKeys.TabIndex = 16;
            this.cbUseRecallLogKeys.Text = "Use RECALL Log Keys to create new Curve Sets";
            this.cbUseRecallLogKeys.UseVisualStyleBackColor = true;
            this.cbUseRecallLogKeys.CheckedChanged += new System.EventHandler(this.cbUseRecallLogKeys_CheckChanged);
            // 
            // cbWellUnits
            // 
            this.cbWellUnits.AutoSize = true;
            this.cbWellUnits.Location = new System.Drawing.Point(14, 322);
            this.cbWellUnits.Name = "cbWellUnits";
            this.cbWellUnits.Size = new System.Drawing.Size(209, 17);
            this.cbWellUnits.TabIndex = 15;
            this.cbWellUnits.Text = "Use Well Units from the first logical file";
            this.cbWellUnits.UseVisualStyleBackColor = true;
            // 
            // cbLoadAllCurves
            // 
            this.cbLoadAllCurves.AutoSize = true;
            this.cbLoadAllCurves.Location = new System.Drawing.Point(14, 299);
            this.cbLoadAllCurves.Name = "cbLoadAllCurves";
            this.cbLoadAllCurves.Size = new System.Drawing.Size(144, 17);
            this.cbLoadAllCurves.TabIndex = 14;
            this.cbLoadAllCurves.Text = "Select all Curves to Load";
            this.cbLoadAllCurves.UseVisualStyleBackColor = true;
            // 
            // rbAddSuffix
            // 
            this.rbAddSuffix.AutoSize = true;
            this.rbAddSuffix.Location = new System.Drawing.Point(37, 541);
            this.rbAddSuffix.Name = "rbAddSuffix";
            this.rbAddSuffix.Size = new System.Drawing.Size(259, 17);
            this.rbAddSuffix.TabIndex = 13;
            this.rbAddSuffix.TabStop = true;
            this.rbAddSuffix.Text = "Create a new Curve by adding a numerical suffix";
            this.rbAddSuffix.UseVisualStyleBackColor = true;
            // 
            // rbOverwriteMatching
            // 
            this.rbOverwriteMatching.AutoSize = true;
            this.rbOverwriteMatching.Location = new System.Drawing.Point(37, 518);
            this.rbOverwriteMatching.Name = "rbOverwriteMatching";
            this.rbOverwriteMatching.Size = new System.Drawing.Size(212, 17);
            this.rbOverwriteMatching.TabIndex = 12;
            this.rbOverwriteMatching.TabStop = true;
            this.rbOverwriteMatching.Text = "Insert new data into the existing curve";
            this.rbOverwriteMatching.UseVisualStyleBackColor = true;
            // 
            // rbIgnore
            // 
            this.rbIgnore.AutoSize = true;
            this.rbIgnore.Location = new System.Drawing.Point(37, 495);
            this.rbIgnore.Name = "rbIgnore";
            this.rbIgnore.Size = new System.Drawing.Size(57, 17);
            this.rbIgnore.TabIndex = 11;
            this.rbIgnore.TabStop = true;
            this.rbIgnore.Text = "Ignore";
            this.rbIgnore.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 470);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "If Curve names match:";
            // 
            // cbLoadHiResAsArray
            // 
            this.cbLoadHiResAsArray.AutoSize = true;
            this.cbLoadHiResAsArray.Location = new System.Drawing.Point(14, 276);
            this.cbLoadHiResAsArray.Name = "cbLoadHiResAsArray";
            this.cbLoadHiResAsArray.Size = new System.Drawing.Size(268, 17);
            this.cbLoadHiResAsArray.TabIndex = 9;
            this.cbLoadHiResAsArray.Text = "Load Curves with a high sample rate as array data";
            this.cbLoadHiResAsArray.UseVisualStyleBackColor = true;
            // 
            // cbExtendSet
            // 
            this.cbExtendSet.AutoSize = true;
            this.cbExtendSet.Location = new System.Drawing.Point(14, 253);
            this.cbExtendSet.Name = "cbExtendSet";
            this.cbExtendSet.Size = new System.Drawing.Size(321, 17);
            this.cbExtendSet.TabIndex = 8;
            this.cbExtendSet.Text = "Extend the Set Interval if curves are outside the depth range";
            this.cbExtendSet.UseVisualStyleBackColor = true;
            // 
            // cbExtendWell
            // 
            this.cbExtendWell.AutoSize = true;
            this.cbExtendWell.Location = new System.Drawing.Point(14, 230);
            this.cbExtendWell.Name = "cbExtendWell";
            this.cbExtendWell.Size = new System.Drawing.Size(323, 17);
            this.cbExtendWell.TabIndex = 7;
            this.cbExtendWell.Text = "Extend the Well interval if curves are outside the depth range";
            this.cbExtendWell.UseVisualStyleBackColor = true;
            // 
            // cbUseSource
            // 
            this.cbUseSource.AutoSize = true;
            this.cbUseSource.Location = new System.Drawing.Point(14, 122);
            this.cbUseSource.Name = "cbUseSource";
            this.cbUseSource.Size = new System.Drawing.Size(272, 17);
            this.cbUseSource.TabIndex = 6;
            this.cbUseSource.Text = "Automatically use Source to create new Curve Sets";
            this.cbUseSource.UseVisualStyleBackColor = true;
            this.cbUseSource.CheckedChanged += new System.EventHandler(this.cbUseSource_CheckedChanged);
            // 
            // cbMatchWell
            // 
            this.cbMatchWell.AutoSize = true;
            this.cbMatchWell.Location = new System.Drawing.Point(14, 207);
            this.cbMatchWell.Name = "cbMatchWell";
            this.cbMatchWell.Size = new System.Drawing.Size(279, 17);
            this.cbMatchWell.TabIndex = 5;
            this.cbMatchWell.Text = "Try to &match files with Wells based on the Well Name";
            this.cbMatchWell.UseVisualStyleBackColor = true;
            this.cbMatchWell.CheckedChanged += new System.EventHandler(this.cbMatchWell_CheckedChanged);
            this.cbMatchWell.Validated += new System.EventHandler(this.validateForm);
            // 
            // edtPrefix
            // 
            this.edtPrefix.Location = new System.Drawing.Point(79, 47);
            this.edtPrefix.MaxLength = 6;
            this.edtPrefix.Name = "edtPrefix";
            this.edtPrefix.Size = new System.Drawing.Size(100, 21);
            this.edtPrefix.TabIndex = 3;
            this.edtPrefix.Text = "DLIS_";
            this.edtPrefix.Validated += new System.EventHandler(this.validateForm);
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(34, 50);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(39, 13);
            this.lblPrefix.TabIndex = 4;
            this.lblPrefix.Text = "Prefix:";
            // 
            // cbUseFrames
            // 
            this.cbUseFrames.AutoSize = true;
            this.cbUseFrames.Checked = true;
            this.cbUseFrames.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseFrames.Location = new System.Drawing.Point(14, 26);
            this.cbUseFrames.Name = "cbUseFrames";
            this.cbUseFrames.Size = new System.Drawing.Size(274, 17);
            this.cbUseFrames.TabIndex = 2;
            this.cbUseFrames.Text = "Automatically use &Frames to create new Curve Sets";
            this.cbUseFrames.UseVisualStyleBackColor = true;
            this.cbUseFrames.CheckedChanged += new System.EventHandler(this.cbUseFrame_CheckedChanged);
            this.cbUseFrames.Validated += new System.EventHandler(this.validateForm);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbActiveWell);
            this.groupBox2.Controls.Add(this.cbShowToolTips);
            this.groupBox2.Location = new System.Drawing.Point(13, 586);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(363, 95);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " User Interface Settings ";
            // 
            // cbActiveWell
            // 
            this.cbActiveWell.AutoSize = true;
            this.cbActiveWell.Location = new System.Drawing.Point(14, 63);
            this.cbActiveWell.Name = "cbActiveWell";
            this.cbActiveWell.Size = new System.Drawing.Size(199, 17);
            this.cbActiveWell.TabIndex = 1;
            this.cbActiveWell.Text = "Automatically select the active Well.";
            this.cbActiveWell.UseVisualStyleBackColor = true;
            this.cbActiveWell.CheckedChanged += new System.EventHandler(this.cbActiveWell_CheckedChanged);
            this.cbActiveWell.Validated += new System.EventHandler(this.validateForm);
            // 
            // cbShowToolTips
            // 
            this.cbShowToolTips.AutoSize = true;
            this.cbShowToolTips.Location = new System.Drawing.Point(14, 30);
            this.cbShowToolTips.Name = "cbShowToolTips";
            this.cbShowToolTips.Size = new System.Drawing.Size(97, 17);
            this.cbShowToolTips.TabIndex = 0;
            this.cbShowToolTips.Text = "Show Tool Tips";
            this.cbShowToolTips.UseVisualStyleBackColor = true;
            this.cbShowToolTips.Validated += new System.EventHandler(this.validateForm);
            // 
            // cbUseAllLogicalFiles
            // 
            this.cbUseAllLogicalFiles.AutoSize = true;
            this.cbUseAllLogicalFiles.Location = new System.Drawing.Point(40, 415);
            this.cbUseAllLogicalFiles.Name = "cbUseAllLogicalFiles";
            this.cbUseAllLogicalFiles.Size = new System.Drawing.Size(227, 17);
            this.cbUseAllLogicalFiles.TabIndex = 26;
            this.cbUseAllLogicalFiles.Text = "Use All Logical Files to Create Image Tools";
            this.cbUseAllLogicalFiles.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(387, 732);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.Text = "Global Options";
            this.Validated += new System.EventHandler(this.validateForm);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
	}
}

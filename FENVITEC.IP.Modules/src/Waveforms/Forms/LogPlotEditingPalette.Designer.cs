using FENVITEC.IP.Modules.Waveforms.Properties;

namespace FENVITEC.IP.Modules.Waveforms.Forms
{
    using Resources = FENVITEC.IP.Modules.Waveforms.Properties.Resources;

    partial class LogPlotEditingPalette
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogPlotEditingPalette));
            this.cbWriteMatchingAmplitudeCurve = new System.Windows.Forms.CheckBox();
            this.cbWaveformModeSelector = new System.Windows.Forms.ComboBox();
            this.cbSlownessTypeSelector = new System.Windows.Forms.ComboBox();
            this.cbThisWindowIsAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.tbLeftScale = new System.Windows.Forms.TextBox();
            this.tbRightScale = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gbTarget = new System.Windows.Forms.GroupBox();
            this.btnTrackTrough = new System.Windows.Forms.RadioButton();
            this.btnTrackZero = new System.Windows.Forms.RadioButton();
            this.btnTrackPeak = new System.Windows.Forms.RadioButton();
            this.btnPeakTrackUphole = new System.Windows.Forms.RadioButton();
            this.btnPeakTrackDownhole = new System.Windows.Forms.RadioButton();
            this.btnNullAllValuesInDepthRange = new System.Windows.Forms.RadioButton();
            this.btnNullValuesIfInDepthAndSlownessRange = new System.Windows.Forms.RadioButton();
            this.btnFreePencilDraw = new System.Windows.Forms.RadioButton();
            this.btnGuidedPencilSelector = new System.Windows.Forms.RadioButton();
            this.btnRectangleSelector = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbWriteMatchingAmplitudeCurve
            // 
            this.cbWriteMatchingAmplitudeCurve.AutoSize = true;
            this.cbWriteMatchingAmplitudeCurve.Location = new System.Drawing.Point(16, 156);
            this.cbWriteMatchingAmplitudeCurve.Name = "cbWriteMatchingAmplitudeCurve";
            this.cbWriteMatchingAmplitudeCurve.Size = new System.Drawing.Size(100, 17);
            this.cbWriteMatchingAmplitudeCurve.TabIndex = 1;
            this.cbWriteMatchingAmplitudeCurve.Text = "Write Amplitude";
            this.toolTip1.SetToolTip(this.cbWriteMatchingAmplitudeCurve, "Also create Amplitude curve matching selection (Peak/Trough only)");
            this.cbWriteMatchingAmplitudeCurve.UseVisualStyleBackColor = true;
            this.cbWriteMatchingAmplitudeCurve.Visible = false;
            this.cbWriteMatchingAmplitudeCurve.CheckedChanged += new System.EventHandler(this.cbWriteMatchingAmplitudeCurve_CheckedChanged);
            // 
            // cbWaveformModeSelector
            // 
            this.cbWaveformModeSelector.FormattingEnabled = true;
            this.cbWaveformModeSelector.Location = new System.Drawing.Point(292, 39);
            this.cbWaveformModeSelector.Name = "cbWaveformModeSelector";
            this.cbWaveformModeSelector.Size = new System.Drawing.Size(114, 21);
            this.cbWaveformModeSelector.TabIndex = 2;
            this.cbWaveformModeSelector.Visible = false;
            this.cbWaveformModeSelector.SelectedIndexChanged += new System.EventHandler(this.cbWaveformModeSelector_SelectedIndexChanged);
            // 
            // cbSlownessTypeSelector
            // 
            this.cbSlownessTypeSelector.FormattingEnabled = true;
            this.cbSlownessTypeSelector.Location = new System.Drawing.Point(292, 13);
            this.cbSlownessTypeSelector.Name = "cbSlownessTypeSelector";
            this.cbSlownessTypeSelector.Size = new System.Drawing.Size(114, 21);
            this.cbSlownessTypeSelector.TabIndex = 7;
            this.cbSlownessTypeSelector.SelectedIndexChanged += new System.EventHandler(this.cbSlownessTypeSelector_SelectedIndexChanged);
            // 
            // cbThisWindowIsAlwaysOnTop
            // 
            this.cbThisWindowIsAlwaysOnTop.AutoSize = true;
            this.cbThisWindowIsAlwaysOnTop.Location = new System.Drawing.Point(308, 155);
            this.cbThisWindowIsAlwaysOnTop.Name = "cbThisWindowIsAlwaysOnTop";
            this.cbThisWindowIsAlwaysOnTop.Size = new System.Drawing.Size(98, 17);
            this.cbThisWindowIsAlwaysOnTop.TabIndex = 8;
            this.cbThisWindowIsAlwaysOnTop.Text = "Always On Top";
            this.toolTip1.SetToolTip(this.cbThisWindowIsAlwaysOnTop, "This Window should always appear on top of everything");
            this.cbThisWindowIsAlwaysOnTop.UseVisualStyleBackColor = true;
            this.cbThisWindowIsAlwaysOnTop.Click += new System.EventHandler(this.cbThisWindowIsAlwaysOnTop_Click);
            // 
            // tbLeftScale
            // 
            this.tbLeftScale.Location = new System.Drawing.Point(302, 72);
            this.tbLeftScale.Name = "tbLeftScale";
            this.tbLeftScale.Size = new System.Drawing.Size(49, 20);
            this.tbLeftScale.TabIndex = 11;
            this.toolTip1.SetToolTip(this.tbLeftScale, "VDL/Waveform Left Scale");
            this.tbLeftScale.TextChanged += new System.EventHandler(this.tbLeftScale_TextChanged);
            // 
            // tbRightScale
            // 
            this.tbRightScale.Location = new System.Drawing.Point(357, 72);
            this.tbRightScale.Name = "tbRightScale";
            this.tbRightScale.Size = new System.Drawing.Size(49, 20);
            this.tbRightScale.TabIndex = 12;
            this.toolTip1.SetToolTip(this.tbRightScale, "VDL/Waveform Right Scale");
            this.tbRightScale.TextChanged += new System.EventHandler(this.tbRightScale_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(216, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Quick Scale:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(229, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Slowness:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(247, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Mode:";
            this.label3.Visible = false;
            // 
            // gbTarget
            // 
            this.gbTarget.Controls.Add(this.btnTrackTrough);
            this.gbTarget.Controls.Add(this.btnTrackZero);
            this.gbTarget.Controls.Add(this.btnTrackPeak);
            this.gbTarget.Location = new System.Drawing.Point(130, 6);
            this.gbTarget.Name = "gbTarget";
            this.gbTarget.Size = new System.Drawing.Size(84, 100);
            this.gbTarget.TabIndex = 16;
            this.gbTarget.TabStop = false;
            this.gbTarget.Text = "Target";
            // 
            // btnTrackTrough
            // 
            this.btnTrackTrough.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnTrackTrough.AutoSize = true;
            this.btnTrackTrough.Image = Resources.Trough;
            this.btnTrackTrough.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTrackTrough.Location = new System.Drawing.Point(5, 14);
            this.btnTrackTrough.Name = "btnTrackTrough";
            this.btnTrackTrough.Size = new System.Drawing.Size(71, 26);
            this.btnTrackTrough.TabIndex = 2;
            this.btnTrackTrough.TabStop = true;
            this.btnTrackTrough.Text = "Trough";
            this.btnTrackTrough.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnTrackTrough, "Auto tracking will hunt the smallest value(s)");
            this.btnTrackTrough.UseVisualStyleBackColor = true;
            this.btnTrackTrough.CheckedChanged += new System.EventHandler(this.btnTrackTrough_CheckedChanged);
            // 
            // btnTrackZero
            // 
            this.btnTrackZero.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnTrackZero.AutoSize = true;
            this.btnTrackZero.Image = Resources.Zero;
            this.btnTrackZero.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTrackZero.Location = new System.Drawing.Point(6, 68);
            this.btnTrackZero.Name = "btnTrackZero";
            this.btnTrackZero.Size = new System.Drawing.Size(59, 26);
            this.btnTrackZero.TabIndex = 1;
            this.btnTrackZero.TabStop = true;
            this.btnTrackZero.Text = "Zero";
            this.btnTrackZero.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnTrackZero, "Auto tracking will hunt the zero value");
            this.btnTrackZero.UseVisualStyleBackColor = true;
            this.btnTrackZero.CheckedChanged += new System.EventHandler(this.btnTrackZero_CheckedChanged);
            // 
            // btnTrackPeak
            // 
            this.btnTrackPeak.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnTrackPeak.AutoSize = true;
            this.btnTrackPeak.Image = Resources.Peak;
            this.btnTrackPeak.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTrackPeak.Location = new System.Drawing.Point(5, 41);
            this.btnTrackPeak.Name = "btnTrackPeak";
            this.btnTrackPeak.Size = new System.Drawing.Size(62, 26);
            this.btnTrackPeak.TabIndex = 0;
            this.btnTrackPeak.TabStop = true;
            this.btnTrackPeak.Text = "Peak";
            this.btnTrackPeak.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnTrackPeak, "Auto tracking will hunt the largest value(s)");
            this.btnTrackPeak.UseVisualStyleBackColor = true;
            this.btnTrackPeak.CheckedChanged += new System.EventHandler(this.btnTrackPeak_CheckedChanged);
            // 
            // btnPeakTrackUphole
            // 
            this.btnPeakTrackUphole.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnPeakTrackUphole.AutoSize = true;
            this.btnPeakTrackUphole.Image = Resources.Track_Up;
            this.btnPeakTrackUphole.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPeakTrackUphole.Location = new System.Drawing.Point(12, 124);
            this.btnPeakTrackUphole.Name = "btnPeakTrackUphole";
            this.btnPeakTrackUphole.Size = new System.Drawing.Size(82, 26);
            this.btnPeakTrackUphole.TabIndex = 10;
            this.btnPeakTrackUphole.TabStop = true;
            this.btnPeakTrackUphole.Text = "Track Up";
            this.btnPeakTrackUphole.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnPeakTrackUphole, "Pick a feature and follow it to the top of the data");
            this.btnPeakTrackUphole.UseVisualStyleBackColor = true;
            this.btnPeakTrackUphole.CheckedChanged += new System.EventHandler(this.btnPeakTrackUphole_CheckedChanged);
            // 
            // btnPeakTrackDownhole
            // 
            this.btnPeakTrackDownhole.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnPeakTrackDownhole.AutoSize = true;
            this.btnPeakTrackDownhole.Image = Resources.Track_Down;
            this.btnPeakTrackDownhole.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPeakTrackDownhole.Location = new System.Drawing.Point(12, 95);
            this.btnPeakTrackDownhole.Name = "btnPeakTrackDownhole";
            this.btnPeakTrackDownhole.Size = new System.Drawing.Size(96, 26);
            this.btnPeakTrackDownhole.TabIndex = 9;
            this.btnPeakTrackDownhole.TabStop = true;
            this.btnPeakTrackDownhole.Text = "Track Down";
            this.btnPeakTrackDownhole.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnPeakTrackDownhole, "Pick a feature and follow it to the bottom of the data");
            this.btnPeakTrackDownhole.UseVisualStyleBackColor = true;
            this.btnPeakTrackDownhole.CheckedChanged += new System.EventHandler(this.btnPeakTrackDownhole_CheckedChanged);
            // 
            // btnNullAllValuesInDepthRange
            // 
            this.btnNullAllValuesInDepthRange.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnNullAllValuesInDepthRange.AutoSize = true;
            this.btnNullAllValuesInDepthRange.Image = Resources.Null_In_Range;
            this.btnNullAllValuesInDepthRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNullAllValuesInDepthRange.Location = new System.Drawing.Point(130, 114);
            this.btnNullAllValuesInDepthRange.Name = "btnNullAllValuesInDepthRange";
            this.btnNullAllValuesInDepthRange.Size = new System.Drawing.Size(90, 26);
            this.btnNullAllValuesInDepthRange.TabIndex = 6;
            this.btnNullAllValuesInDepthRange.TabStop = true;
            this.btnNullAllValuesInDepthRange.Text = "Null Values";
            this.btnNullAllValuesInDepthRange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnNullAllValuesInDepthRange, "Click-Drag to -999 all values in depth range");
            this.btnNullAllValuesInDepthRange.UseVisualStyleBackColor = true;
            this.btnNullAllValuesInDepthRange.CheckedChanged += new System.EventHandler(this.btnNullAllValuesInDepthRange_CheckedChanged);
            // 
            // btnNullValuesIfInDepthAndSlownessRange
            // 
            this.btnNullValuesIfInDepthAndSlownessRange.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnNullValuesIfInDepthAndSlownessRange.AutoSize = true;
            this.btnNullValuesIfInDepthAndSlownessRange.Image = Resources.Null_In_Rectangle;
            this.btnNullValuesIfInDepthAndSlownessRange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNullValuesIfInDepthAndSlownessRange.Location = new System.Drawing.Point(130, 146);
            this.btnNullValuesIfInDepthAndSlownessRange.Name = "btnNullValuesIfInDepthAndSlownessRange";
            this.btnNullValuesIfInDepthAndSlownessRange.Size = new System.Drawing.Size(119, 26);
            this.btnNullValuesIfInDepthAndSlownessRange.TabIndex = 5;
            this.btnNullValuesIfInDepthAndSlownessRange.TabStop = true;
            this.btnNullValuesIfInDepthAndSlownessRange.Text = "Null In Rectangle";
            this.btnNullValuesIfInDepthAndSlownessRange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnNullValuesIfInDepthAndSlownessRange, "Click-Drag and -999 value if inside the Rectangle");
            this.btnNullValuesIfInDepthAndSlownessRange.UseVisualStyleBackColor = true;
            this.btnNullValuesIfInDepthAndSlownessRange.CheckedChanged += new System.EventHandler(this.btnNullValuesIfInDepthAndSlownessRange_CheckedChanged);
            // 
            // btnFreePencilDraw
            // 
            this.btnFreePencilDraw.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnFreePencilDraw.AutoSize = true;
            this.btnFreePencilDraw.Image = Resources.pencil_man;
            this.btnFreePencilDraw.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFreePencilDraw.Location = new System.Drawing.Point(12, 66);
            this.btnFreePencilDraw.Name = "btnFreePencilDraw";
            this.btnFreePencilDraw.Size = new System.Drawing.Size(100, 26);
            this.btnFreePencilDraw.TabIndex = 4;
            this.btnFreePencilDraw.TabStop = true;
            this.btnFreePencilDraw.Text = "Free Drawing";
            this.btnFreePencilDraw.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnFreePencilDraw, "Just draw");
            this.btnFreePencilDraw.UseVisualStyleBackColor = true;
            this.btnFreePencilDraw.CheckedChanged += new System.EventHandler(this.btnFreePencilDraw_CheckedChanged);
            // 
            // btnGuidedPencilSelector
            // 
            this.btnGuidedPencilSelector.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnGuidedPencilSelector.AutoSize = true;
            this.btnGuidedPencilSelector.Image = Resources.pencil_auto;
            this.btnGuidedPencilSelector.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuidedPencilSelector.Location = new System.Drawing.Point(12, 37);
            this.btnGuidedPencilSelector.Name = "btnGuidedPencilSelector";
            this.btnGuidedPencilSelector.Size = new System.Drawing.Size(103, 26);
            this.btnGuidedPencilSelector.TabIndex = 3;
            this.btnGuidedPencilSelector.TabStop = true;
            this.btnGuidedPencilSelector.Text = "Guided Pencil";
            this.btnGuidedPencilSelector.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnGuidedPencilSelector, "Click-Drag over a feature");
            this.btnGuidedPencilSelector.UseVisualStyleBackColor = true;
            this.btnGuidedPencilSelector.CheckedChanged += new System.EventHandler(this.btnGuidedPencilSelector_CheckedChanged);
            // 
            // btnRectangleSelector
            // 
            this.btnRectangleSelector.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnRectangleSelector.AutoSize = true;
            this.btnRectangleSelector.Image = Resources.rectangle;
            this.btnRectangleSelector.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRectangleSelector.Location = new System.Drawing.Point(12, 8);
            this.btnRectangleSelector.Name = "btnRectangleSelector";
            this.btnRectangleSelector.Size = new System.Drawing.Size(86, 26);
            this.btnRectangleSelector.TabIndex = 0;
            this.btnRectangleSelector.TabStop = true;
            this.btnRectangleSelector.Text = "Rectangle";
            this.btnRectangleSelector.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btnRectangleSelector, "Select a feature by click-dragging a Rectangle");
            this.btnRectangleSelector.UseVisualStyleBackColor = true;
            this.btnRectangleSelector.CheckedChanged += new System.EventHandler(this.btnRectangleSelector_CheckedChanged);
            // 
            // LogPlotEditingPalette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 184);
            this.Controls.Add(this.gbTarget);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbRightScale);
            this.Controls.Add(this.tbLeftScale);
            this.Controls.Add(this.btnPeakTrackUphole);
            this.Controls.Add(this.btnPeakTrackDownhole);
            this.Controls.Add(this.cbThisWindowIsAlwaysOnTop);
            this.Controls.Add(this.cbSlownessTypeSelector);
            this.Controls.Add(this.btnNullAllValuesInDepthRange);
            this.Controls.Add(this.btnNullValuesIfInDepthAndSlownessRange);
            this.Controls.Add(this.btnFreePencilDraw);
            this.Controls.Add(this.btnGuidedPencilSelector);
            this.Controls.Add(this.cbWaveformModeSelector);
            this.Controls.Add(this.cbWriteMatchingAmplitudeCurve);
            this.Controls.Add(this.btnRectangleSelector);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogPlotEditingPalette";
            this.Text = "Log Plot Editing Palette";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.LogPlotEditingPalette_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LogPlotEditingPalette_FormClosed);
            this.gbTarget.ResumeLayout(false);
            this.gbTarget.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton btnRectangleSelector;
        private System.Windows.Forms.CheckBox cbWriteMatchingAmplitudeCurve;
        private System.Windows.Forms.ComboBox cbWaveformModeSelector;
        private System.Windows.Forms.RadioButton btnGuidedPencilSelector;
        private System.Windows.Forms.RadioButton btnFreePencilDraw;
        private System.Windows.Forms.RadioButton btnNullValuesIfInDepthAndSlownessRange;
        private System.Windows.Forms.RadioButton btnNullAllValuesInDepthRange;
        private System.Windows.Forms.ComboBox cbSlownessTypeSelector;
        private System.Windows.Forms.CheckBox cbThisWindowIsAlwaysOnTop;
        private System.Windows.Forms.RadioButton btnPeakTrackDownhole;
        private System.Windows.Forms.RadioButton btnPeakTrackUphole;
        private System.Windows.Forms.TextBox tbLeftScale;
        private System.Windows.Forms.TextBox tbRightScale;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox gbTarget;
        private System.Windows.Forms.RadioButton btnTrackTrough;
        private System.Windows.Forms.RadioButton btnTrackZero;
        private System.Windows.Forms.RadioButton btnTrackPeak;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

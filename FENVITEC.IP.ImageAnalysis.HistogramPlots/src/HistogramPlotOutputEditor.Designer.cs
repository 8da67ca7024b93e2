namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    partial class HistogramPlotOutputEditor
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistogramPlotOutputEditor));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnOutput = new FENVITEC.IP.UI.WinForms.Components.Buttons.CurveSetButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.thresholdControl = new System.Windows.Forms.UserControl();
            this.chkCurves = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxBottomUp = new System.Windows.Forms.RadioButton();
            this.cbxTopDown = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRootCurve = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // btnOutput
            // 
            this.btnOutput.Image = ((System.Drawing.Image)(resources.GetObject("btnOutput.Image")));
            this.btnOutput.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOutput.Location = new System.Drawing.Point(239, 21);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.ShowCreateNewSet = true;
            this.btnOutput.Size = new System.Drawing.Size(80, 23);
            this.btnOutput.TabIndex = 1;
            this.btnOutput.Text = "Output Set";
            this.btnOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Well = null;
            this.btnOutput.CurveSetSelected += new FENVITEC.IP.UI.WinForms.Components.Buttons.CurveSetButton.CurveSetSelectedHandler(this.btnOutput_CurveSetSelected);
            this.btnOutput.CreateNewCurveSetSelected += new System.EventHandler<System.EventArgs>(this.btnOutput_CreateNewCurveSetSelected);
            this.btnOutput.CreateNewCurveSetCompleted += new FENVITEC.IP.UI.WinForms.Components.Buttons.CurveSetButton.CurveSetCreatedHandler(this.btnOutput_CreateNewCurveSetCompleted);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.thresholdControl);
            this.groupBox1.Location = new System.Drawing.Point(14, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 116);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Output Curves";
            // 
            // thresholdControl
            // 
            this.thresholdControl.AutoScroll = true;
            this.thresholdControl.Location = new System.Drawing.Point(7, 20);
            this.thresholdControl.Name = "thresholdControl";
            this.thresholdControl.Size = new System.Drawing.Size(292, 93);
            this.thresholdControl.TabIndex = 0;
            // 
            // chkCurves
            // 
            this.chkCurves.AutoSize = true;
            this.chkCurves.Location = new System.Drawing.Point(14, 172);
            this.chkCurves.Name = "chkCurves";
            this.chkCurves.Size = new System.Drawing.Size(178, 17);
            this.chkCurves.TabIndex = 3;
            this.chkCurves.Text = "Null output curves before writing";
            this.chkCurves.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxBottomUp);
            this.groupBox2.Controls.Add(this.cbxTopDown);
            this.groupBox2.Location = new System.Drawing.Point(14, 195);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(299, 38);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Summation Direction";
            // 
            // cbxBottomUp
            // 
            this.cbxBottomUp.AutoSize = true;
            this.cbxBottomUp.Location = new System.Drawing.Point(170, 15);
            this.cbxBottomUp.Name = "cbxBottomUp";
            this.cbxBottomUp.Size = new System.Drawing.Size(75, 17);
            this.cbxBottomUp.TabIndex = 1;
            this.cbxBottomUp.TabStop = true;
            this.cbxBottomUp.Text = "Bottom Up";
            this.cbxBottomUp.UseVisualStyleBackColor = true;
            // 
            // cbxTopDown
            // 
            this.cbxTopDown.AutoSize = true;
            this.cbxTopDown.Location = new System.Drawing.Point(24, 15);
            this.cbxTopDown.Name = "cbxTopDown";
            this.cbxTopDown.Size = new System.Drawing.Size(75, 17);
            this.cbxTopDown.TabIndex = 0;
            this.cbxTopDown.TabStop = true;
            this.cbxTopDown.Text = "Top Down";
            this.cbxTopDown.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Root Curve Name";
            // 
            // txtRootCurve
            // 
            this.txtRootCurve.Location = new System.Drawing.Point(110, 23);
            this.txtRootCurve.Name = "txtRootCurve";
            this.txtRootCurve.Size = new System.Drawing.Size(123, 20);
            this.txtRootCurve.TabIndex = 6;
            // 
            // HistogramPlotOutputEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtRootCurve);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chkCurves);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOutput);
            this.Name = "HistogramPlotOutputEditor";
            this.Size = new System.Drawing.Size(343, 248);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private FENVITEC.IP.UI.WinForms.Components.Buttons.CurveSetButton btnOutput;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.UserControl thresholdControl;
        private System.Windows.Forms.CheckBox chkCurves;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton cbxBottomUp;
        private System.Windows.Forms.RadioButton cbxTopDown;
        private System.Windows.Forms.TextBox txtRootCurve;
        private System.Windows.Forms.Label label1;
    }
}

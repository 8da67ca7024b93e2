namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
    partial class RosePlotCurveMiniPlotQuickSetupControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RosePlotCurveMiniPlotQuickSetupControl));
            this.LabelCurveName = new System.Windows.Forms.Label();
            this.ButtonQuickSetupApply = new System.Windows.Forms.Button();
            this.curveSetSelector = new FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton();
            this.curveComboBox = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.SuspendLayout();
            // 
            // LabelCurveName
            // 
            this.LabelCurveName.AutoSize = true;
            this.LabelCurveName.Location = new System.Drawing.Point(7, 6);
            this.LabelCurveName.Name = "LabelCurveName";
            this.LabelCurveName.Size = new System.Drawing.Size(38, 13);
            this.LabelCurveName.TabIndex = 0;
            this.LabelCurveName.Text = "&Curve:";
            // 
            // ButtonQuickSetupApply
            // 
            this.ButtonQuickSetupApply.Location = new System.Drawing.Point(228, 2);
            this.ButtonQuickSetupApply.Name = "ButtonQuickSetupApply";
            this.ButtonQuickSetupApply.Size = new System.Drawing.Size(60, 23);
            this.ButtonQuickSetupApply.TabIndex = 2;
            this.ButtonQuickSetupApply.Text = "Apply";
            this.ButtonQuickSetupApply.UseVisualStyleBackColor = true;
            this.ButtonQuickSetupApply.Click += new System.EventHandler(this.ButtonQuickSetupApply_Click);
            // 
            // curveSetSelector
            // 
            this.curveSetSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.curveSetSelector.Appearance = System.Windows.Forms.Appearance.Button;
            this.curveSetSelector.CurveSet = null;
            this.curveSetSelector.Image = ((System.Drawing.Image)(resources.GetObject("curveSetSelector.Image")));
            this.curveSetSelector.Location = new System.Drawing.Point(198, 2);
            this.curveSetSelector.Name = "curveSetSelector";
            this.curveSetSelector.Size = new System.Drawing.Size(25, 23);
            this.curveSetSelector.TabIndex = 1;
            this.curveSetSelector.TagFilter = "";
            this.curveSetSelector.UseVisualStyleBackColor = true;
            this.curveSetSelector.Well = null;
            // 
            // curveComboBox
            // 
            this.curveComboBox.AllowDrop = true;
            this.curveComboBox.DisplayMember = "Name";
            this.curveComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.curveComboBox.FormattingEnabled = true;
            this.curveComboBox.Location = new System.Drawing.Point(51, 3);
            this.curveComboBox.MaxDropDownItems = 30;
            this.curveComboBox.Name = "curveComboBox";
            this.curveComboBox.Size = new System.Drawing.Size(141, 21);
            this.curveComboBox.TabIndex = 0;
            this.curveComboBox.ValueMember = "Name";
            // 
            // RosePlotCurveMiniPlotQuickSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.curveComboBox);
            this.Controls.Add(this.curveSetSelector);
            this.Controls.Add(this.ButtonQuickSetupApply);
            this.Controls.Add(this.LabelCurveName);
            this.Name = "RosePlotCurveMiniPlotQuickSetupControl";
            this.Size = new System.Drawing.Size(291, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabelCurveName;
        private System.Windows.Forms.Button ButtonQuickSetupApply;
        private FENVITEC.IP.UI.WinForms.Components.CurveSetSelectorButton curveSetSelector;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox curveComboBox;
    }
}

namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
    partial class RosePlotCurveDisplaySettingsEditor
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
            this.panelDipPolarPlot = new System.Windows.Forms.Panel();
            this.lblFillColour = new System.Windows.Forms.Label();
            this.colorBinFill = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.lblOutlineColour = new System.Windows.Forms.Label();
            this.colorBinOutline = new FENVITEC.IP.UI.WinForms.Components.ColorPicker();
            this.comboRosePlotStyle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nupBinCount = new System.Windows.Forms.NumericUpDown();
            this.lblBinStyle = new System.Windows.Forms.Label();
            this.comboBinStyle = new System.Windows.Forms.ComboBox();
            this.panelDipPolarPlot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupBinCount)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDipPolarPlot
            // 
            this.panelDipPolarPlot.Controls.Add(this.lblBinStyle);
            this.panelDipPolarPlot.Controls.Add(this.comboBinStyle);
            this.panelDipPolarPlot.Controls.Add(this.lblFillColour);
            this.panelDipPolarPlot.Controls.Add(this.colorBinFill);
            this.panelDipPolarPlot.Controls.Add(this.lblOutlineColour);
            this.panelDipPolarPlot.Controls.Add(this.colorBinOutline);
            this.panelDipPolarPlot.Controls.Add(this.comboRosePlotStyle);
            this.panelDipPolarPlot.Controls.Add(this.label2);
            this.panelDipPolarPlot.Controls.Add(this.label3);
            this.panelDipPolarPlot.Controls.Add(this.nupBinCount);
            this.panelDipPolarPlot.Location = new System.Drawing.Point(2, 21);
            this.panelDipPolarPlot.Name = "panelDipPolarPlot";
            this.panelDipPolarPlot.Size = new System.Drawing.Size(279, 211);
            this.panelDipPolarPlot.TabIndex = 1;
            // 
            // lblFillColour
            // 
            this.lblFillColour.AutoSize = true;
            this.lblFillColour.Location = new System.Drawing.Point(33, 89);
            this.lblFillColour.Name = "lblFillColour";
            this.lblFillColour.Size = new System.Drawing.Size(46, 13);
            this.lblFillColour.TabIndex = 20;
            this.lblFillColour.Text = "Fill Color";
            // 
            // colorBinFill
            // 
            this.colorBinFill.Location = new System.Drawing.Point(85, 85);
            this.colorBinFill.Margin = new System.Windows.Forms.Padding(0);
            this.colorBinFill.MinimumSize = new System.Drawing.Size(62, 21);
            this.colorBinFill.Name = "colorBinFill";
            this.colorBinFill.Size = new System.Drawing.Size(62, 21);
            this.colorBinFill.TabIndex = 21;
            // 
            // lblOutlineColour
            // 
            this.lblOutlineColour.AutoSize = true;
            this.lblOutlineColour.Location = new System.Drawing.Point(12, 119);
            this.lblOutlineColour.Name = "lblOutlineColour";
            this.lblOutlineColour.Size = new System.Drawing.Size(67, 13);
            this.lblOutlineColour.TabIndex = 18;
            this.lblOutlineColour.Text = "Outline Color";
            // 
            // colorBinOutline
            // 
            this.colorBinOutline.Location = new System.Drawing.Point(85, 115);
            this.colorBinOutline.Margin = new System.Windows.Forms.Padding(0);
            this.colorBinOutline.MinimumSize = new System.Drawing.Size(62, 21);
            this.colorBinOutline.Name = "colorBinOutline";
            this.colorBinOutline.Size = new System.Drawing.Size(62, 21);
            this.colorBinOutline.TabIndex = 19;
            // 
            // comboRosePlotStyle
            // 
            this.comboRosePlotStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRosePlotStyle.FormattingEnabled = true;
            this.comboRosePlotStyle.Location = new System.Drawing.Point(85, 5);
            this.comboRosePlotStyle.Name = "comboRosePlotStyle";
            this.comboRosePlotStyle.Size = new System.Drawing.Size(121, 21);
            this.comboRosePlotStyle.TabIndex = 1;
            this.comboRosePlotStyle.SelectedIndexChanged += new System.EventHandler(this.EnableDisableControls);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Plot As";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Number of Bins";
            // 
            // nupBinCount
            // 
            this.nupBinCount.Location = new System.Drawing.Point(85, 32);
            this.nupBinCount.Name = "nupBinCount";
            this.nupBinCount.Size = new System.Drawing.Size(45, 20);
            this.nupBinCount.TabIndex = 5;
            // 
            // lblBinStyle
            // 
            this.lblBinStyle.AutoSize = true;
            this.lblBinStyle.Location = new System.Drawing.Point(49, 61);
            this.lblBinStyle.Name = "lblBinStyle";
            this.lblBinStyle.Size = new System.Drawing.Size(30, 13);
            this.lblBinStyle.TabIndex = 22;
            this.lblBinStyle.Text = "Style";
            // 
            // comboBinStyle
            // 
            this.comboBinStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBinStyle.FormattingEnabled = true;
            this.comboBinStyle.Location = new System.Drawing.Point(85, 58);
            this.comboBinStyle.Name = "comboBinStyle";
            this.comboBinStyle.Size = new System.Drawing.Size(121, 21);
            this.comboBinStyle.TabIndex = 23;
            this.comboBinStyle.SelectedIndexChanged += new System.EventHandler(this.EnableDisableControls);
            // 
            // RosePlotCurveDisplaySettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDipPolarPlot);
            this.Name = "RosePlotCurveDisplaySettingsEditor";
            this.Size = new System.Drawing.Size(285, 235);
            this.panelDipPolarPlot.ResumeLayout(false);
            this.panelDipPolarPlot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupBinCount)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelDipPolarPlot;
        private System.Windows.Forms.ComboBox comboRosePlotStyle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nupBinCount;
        internal System.Windows.Forms.Label lblOutlineColour;
        internal FENVITEC.IP.UI.WinForms.Components.ColorPicker colorBinOutline;
        internal System.Windows.Forms.Label lblFillColour;
        internal FENVITEC.IP.UI.WinForms.Components.ColorPicker colorBinFill;
        private System.Windows.Forms.Label lblBinStyle;
        private System.Windows.Forms.ComboBox comboBinStyle;
    }
}

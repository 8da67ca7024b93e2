using System.Windows.Forms;
namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    partial class BoreViewerCurveLabelSettingsEditor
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxHazi = new System.Windows.Forms.CheckBox();
            this.cbxDevi = new System.Windows.Forms.CheckBox();
            this.cbxRB = new System.Windows.Forms.CheckBox();
            this.cbxPad1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxEccentricity = new System.Windows.Forms.CheckBox();
            this.cbxAngleMax = new System.Windows.Forms.CheckBox();
            this.cbxArea = new System.Windows.Forms.CheckBox();
            this.cbxOvality = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxHazi);
            this.groupBox1.Controls.Add(this.cbxDevi);
            this.groupBox1.Controls.Add(this.cbxRB);
            this.groupBox1.Controls.Add(this.cbxPad1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 118);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Inclinometry";
            // 
            // cbxHazi
            // 
            this.cbxHazi.AutoSize = true;
            this.cbxHazi.Location = new System.Drawing.Point(7, 91);
            this.cbxHazi.Name = "cbxHazi";
            this.cbxHazi.Size = new System.Drawing.Size(88, 17);
            this.cbxHazi.TabIndex = 3;
            this.cbxHazi.Text = "Hole Azimuth";
            this.cbxHazi.UseVisualStyleBackColor = true;
            // 
            // cbxDevi
            // 
            this.cbxDevi.AutoSize = true;
            this.cbxDevi.Location = new System.Drawing.Point(6, 67);
            this.cbxDevi.Name = "cbxDevi";
            this.cbxDevi.Size = new System.Drawing.Size(96, 17);
            this.cbxDevi.TabIndex = 2;
            this.cbxDevi.Text = "Hole Deviation";
            this.cbxDevi.UseVisualStyleBackColor = true;
            // 
            // cbxRB
            // 
            this.cbxRB.AutoSize = true;
            this.cbxRB.Location = new System.Drawing.Point(6, 43);
            this.cbxRB.Name = "cbxRB";
            this.cbxRB.Size = new System.Drawing.Size(104, 17);
            this.cbxRB.TabIndex = 1;
            this.cbxRB.Text = "Relative Bearing";
            this.cbxRB.UseVisualStyleBackColor = true;
            // 
            // cbxPad1
            // 
            this.cbxPad1.AutoSize = true;
            this.cbxPad1.Location = new System.Drawing.Point(6, 19);
            this.cbxPad1.Name = "cbxPad1";
            this.cbxPad1.Size = new System.Drawing.Size(94, 17);
            this.cbxPad1.TabIndex = 0;
            this.cbxPad1.Text = "Pad 1 Azimuth";
            this.cbxPad1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbxEccentricity);
            this.groupBox2.Controls.Add(this.cbxAngleMax);
            this.groupBox2.Controls.Add(this.cbxArea);
            this.groupBox2.Controls.Add(this.cbxOvality);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 127);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(424, 143);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Hole Information";
            // 
            // cbxEccentricity
            // 
            this.cbxEccentricity.AutoSize = true;
            this.cbxEccentricity.Location = new System.Drawing.Point(6, 46);
            this.cbxEccentricity.Name = "cbxEccentricity";
            this.cbxEccentricity.Size = new System.Drawing.Size(81, 17);
            this.cbxEccentricity.TabIndex = 4;
            this.cbxEccentricity.Text = "Eccentricity";
            this.cbxEccentricity.UseVisualStyleBackColor = true;
            // 
            // cbxAngleMax
            // 
            this.cbxAngleMax.AutoSize = true;
            this.cbxAngleMax.Location = new System.Drawing.Point(6, 72);
            this.cbxAngleMax.Name = "cbxAngleMax";
            this.cbxAngleMax.Size = new System.Drawing.Size(100, 17);
            this.cbxAngleMax.TabIndex = 3;
            this.cbxAngleMax.Text = "Angle of Ovality";
            this.cbxAngleMax.UseVisualStyleBackColor = true;
            // 
            // cbxArea
            // 
            this.cbxArea.AutoSize = true;
            this.cbxArea.Location = new System.Drawing.Point(6, 95);
            this.cbxArea.Name = "cbxArea";
            this.cbxArea.Size = new System.Drawing.Size(48, 17);
            this.cbxArea.TabIndex = 1;
            this.cbxArea.Text = "Area";
            this.cbxArea.UseVisualStyleBackColor = true;
            // 
            // cbxOvality
            // 
            this.cbxOvality.AutoSize = true;
            this.cbxOvality.Location = new System.Drawing.Point(7, 20);
            this.cbxOvality.Name = "cbxOvality";
            this.cbxOvality.Size = new System.Drawing.Size(58, 17);
            this.cbxOvality.TabIndex = 0;
            this.cbxOvality.Text = "Ovality";
            this.cbxOvality.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(430, 284);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // BoreViewerCurveLabelSettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "BoreViewerCurveLabelSettingsEditor";
            this.Size = new System.Drawing.Size(430, 284);
            this.Tag = "MiniPlotHide";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox cbxHazi;
        private CheckBox cbxDevi;
        private CheckBox cbxRB;
        private CheckBox cbxPad1;
        private CheckBox cbxAngleMax;
        private CheckBox cbxArea;
        private CheckBox cbxOvality;
        private CheckBox cbxEccentricity;
        private TableLayoutPanel tableLayoutPanel;
        #endregion
    }
}

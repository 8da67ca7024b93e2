namespace FENVITEC.IP.Charting.WellDiagramCrossSection.Controls
{
    partial class WellDiagramMiniPlotQuickSetupControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelWellDiagram = new System.Windows.Forms.Label();
            this.ComboBoxWellDiagram = new System.Windows.Forms.ComboBox();
            this.ButtonQuickSetupApply = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelWellDiagram
            // 
            this.LabelWellDiagram.AutoSize = true;
            this.LabelWellDiagram.Location = new System.Drawing.Point(7, 6);
            this.LabelWellDiagram.Name = "LabelWellDiagram";
            this.LabelWellDiagram.Size = new System.Drawing.Size(46, 13);
            this.LabelWellDiagram.TabIndex = 0;
            this.LabelWellDiagram.Text = "&Diagram";
            // 
            // ComboBoxWellDiagram
            // 
            this.ComboBoxWellDiagram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxWellDiagram.FormattingEnabled = true;
            this.ComboBoxWellDiagram.Location = new System.Drawing.Point(59, 3);
            this.ComboBoxWellDiagram.Name = "ComboBoxWellDiagram";
            this.ComboBoxWellDiagram.Size = new System.Drawing.Size(148, 21);
            this.ComboBoxWellDiagram.TabIndex = 1;
            // 
            // ButtonQuickSetupApply
            // 
            this.ButtonQuickSetupApply.Location = new System.Drawing.Point(213, 2);
            this.ButtonQuickSetupApply.Name = "ButtonQuickSetupApply";
            this.ButtonQuickSetupApply.Size = new System.Drawing.Size(75, 23);
            this.ButtonQuickSetupApply.TabIndex = 2;
            this.ButtonQuickSetupApply.Text = "Apply";
            this.ButtonQuickSetupApply.UseVisualStyleBackColor = true;
            this.ButtonQuickSetupApply.Click += new System.EventHandler(this.ButtonQuickSetupApply_Click);
            // 
            // WellDiagramMiniPlotQuickSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ButtonQuickSetupApply);
            this.Controls.Add(this.LabelWellDiagram);
            this.Controls.Add(this.ComboBoxWellDiagram);
            this.Name = "WellDiagramMiniPlotQuickSetupControl";
            this.Size = new System.Drawing.Size(291, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LabelWellDiagram;
        private System.Windows.Forms.ComboBox ComboBoxWellDiagram;
        private System.Windows.Forms.Button ButtonQuickSetupApply;
    }
}

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    partial class PickPropertiesImportFromCurvesControl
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
            this.label1 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.cbxLithology = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Curves to import picks properties from";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Lithology Curve";
            // 
            // cbxLithology
            // 
            this.cbxLithology.AllowActiveWellChange = true;
            this.cbxLithology.AllowDragDrop = true;
            this.cbxLithology.AllowDrop = true;
            this.cbxLithology.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxLithology.CurveShortList = null;
            this.cbxLithology.DisplayMember = "Name";
            this.cbxLithology.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxLithology.FilterCurveListByCurveShortList = false;
            this.cbxLithology.FormattingEnabled = true;
            this.cbxLithology.Location = new System.Drawing.Point(129, 23);
            this.cbxLithology.MaxCurveNameWidth = 0;
            this.cbxLithology.MaxDropDownItems = 30;
            this.cbxLithology.MaxSetNameWidth = 0;
            this.cbxLithology.Name = "cbxLithology";
            this.cbxLithology.SelectedCurveName = "";
            this.cbxLithology.SelectedCurveSet = null;
            this.cbxLithology.SelectedWell = null;
            this.cbxLithology.ShowCurveGroups = false;
            this.cbxLithology.Size = new System.Drawing.Size(231, 21);
            this.cbxLithology.TabIndex = 39;
            this.cbxLithology.ValueMember = "Name";
            this.cbxLithology.Change += new System.EventHandler(this.Changed);
            this.cbxLithology.TextChanged += new System.EventHandler(this.cbxCurveCombo_TextChanged);
            // 
            // PickPropertiesImportFromCurvesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbxLithology);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Name = "PickPropertiesImportFromCurvesControl";
            this.Size = new System.Drawing.Size(385, 95);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox cbxLithology;
        private System.Windows.Forms.Label label8;





    }
}

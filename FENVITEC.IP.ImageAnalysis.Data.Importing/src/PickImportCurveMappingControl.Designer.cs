namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    partial class PickImportCurveMappingControl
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
            this.cbxProperty = new System.Windows.Forms.ComboBox();
            this.curveComboBox = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.SuspendLayout();
            // 
            // cbxProperty
            // 
            this.cbxProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProperty.FormattingEnabled = true;
            this.cbxProperty.Location = new System.Drawing.Point(3, 3);
            this.cbxProperty.Name = "cbxProperty";
            this.cbxProperty.Size = new System.Drawing.Size(136, 21);
            this.cbxProperty.TabIndex = 0;
            // 
            // curveComboBox
            // 
            this.curveComboBox.AllowActiveWellChange = true;
            this.curveComboBox.AllowDragDrop = true;
            this.curveComboBox.AllowDrop = true;
            this.curveComboBox.CurveShortList = null;
            this.curveComboBox.DisplayMember = "Name";
            this.curveComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.curveComboBox.FilterCurveListByCurveShortList = false;
            this.curveComboBox.FormattingEnabled = true;
            this.curveComboBox.Location = new System.Drawing.Point(157, 3);
            this.curveComboBox.MaxCurveNameWidth = 0;
            this.curveComboBox.MaxDropDownItems = 30;
            this.curveComboBox.MaxSetNameWidth = 0;
            this.curveComboBox.Name = "curveComboBox";
            this.curveComboBox.SelectedCurveName = "";
            this.curveComboBox.SelectedCurveSet = null;
            this.curveComboBox.SelectedWell = null;
            this.curveComboBox.ShowCurveGroups = false;
            this.curveComboBox.Size = new System.Drawing.Size(191, 21);
            this.curveComboBox.TabIndex = 1;
            this.curveComboBox.ValueMember = "Name";
            // 
            // PickImportCurveMappingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.curveComboBox);
            this.Controls.Add(this.cbxProperty);
            this.Name = "PickImportCurveMappingControl";
            this.Size = new System.Drawing.Size(365, 32);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbxProperty;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox curveComboBox;
    }
}

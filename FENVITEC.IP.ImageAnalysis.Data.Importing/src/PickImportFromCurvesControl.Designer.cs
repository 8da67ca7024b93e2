namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    partial class PickImportFromCurvesControl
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
            if(disposing && (components != null))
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
            this.label6 = new System.Windows.Forms.Label();
            this.comboOrientation = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnTypeMappings = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxDataType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDipAngleCurve = new System.Windows.Forms.Label();
            this.lblDipAzimuthCurve = new System.Windows.Forms.Label();
            this.lblDipGradeCurve = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.cbxDipType = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.templateText = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxDepth = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.cbxInfoArray = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.toolSelector = new FENVITEC.IP.ImageAnalysis.Tools.UI.Components.ToolSelector();
            this.cbxDipAngle = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.cbxDipGrade = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.cbxDipAzimuth = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox(this.components);
            this.btnAdditional = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(48, 339);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Orientation";
            // 
            // comboOrientation
            // 
            this.comboOrientation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboOrientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOrientation.FormattingEnabled = true;
            this.comboOrientation.Location = new System.Drawing.Point(116, 336);
            this.comboOrientation.MaxDropDownItems = 25;
            this.comboOrientation.Name = "comboOrientation";
            this.comboOrientation.Size = new System.Drawing.Size(99, 21);
            this.comboOrientation.TabIndex = 32;
            this.comboOrientation.SelectedIndexChanged += new System.EventHandler(this.EnableDisableToolSelector);
            this.comboOrientation.Validating += new System.ComponentModel.CancelEventHandler(this.toolSelector_Validating);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 316);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Source picks are:";
            // 
            // btnTypeMappings
            // 
            this.btnTypeMappings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTypeMappings.Enabled = false;
            this.btnTypeMappings.Location = new System.Drawing.Point(285, 256);
            this.btnTypeMappings.Name = "btnTypeMappings";
            this.btnTypeMappings.Size = new System.Drawing.Size(75, 23);
            this.btnTypeMappings.TabIndex = 26;
            this.btnTypeMappings.Text = "&Mappings...";
            this.btnTypeMappings.UseVisualStyleBackColor = true;
            this.btnTypeMappings.Click += new System.EventHandler(this.btnTypeMappings_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(40, 138);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(81, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Dip &Type Curve";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 261);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Default &Data Type";
            // 
            // cbxDataType
            // 
            this.cbxDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataType.FormattingEnabled = true;
            this.cbxDataType.Location = new System.Drawing.Point(116, 258);
            this.cbxDataType.MaxDropDownItems = 25;
            this.cbxDataType.Name = "cbxDataType";
            this.cbxDataType.Size = new System.Drawing.Size(163, 21);
            this.cbxDataType.TabIndex = 29;
            this.cbxDataType.SelectedIndexChanged += new System.EventHandler(this.Changed);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(176, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Default data type to import picks as:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Curves to import picks from:";
            // 
            // lblDipAngleCurve
            // 
            this.lblDipAngleCurve.AutoSize = true;
            this.lblDipAngleCurve.Location = new System.Drawing.Point(37, 57);
            this.lblDipAngleCurve.Name = "lblDipAngleCurve";
            this.lblDipAngleCurve.Size = new System.Drawing.Size(84, 13);
            this.lblDipAngleCurve.TabIndex = 18;
            this.lblDipAngleCurve.Text = "Dip &Angle Curve";
            // 
            // lblDipAzimuthCurve
            // 
            this.lblDipAzimuthCurve.AutoSize = true;
            this.lblDipAzimuthCurve.Location = new System.Drawing.Point(30, 84);
            this.lblDipAzimuthCurve.Name = "lblDipAzimuthCurve";
            this.lblDipAzimuthCurve.Size = new System.Drawing.Size(94, 13);
            this.lblDipAzimuthCurve.TabIndex = 20;
            this.lblDipAzimuthCurve.Text = "Dip A&zimuth Curve";
            // 
            // lblDipGradeCurve
            // 
            this.lblDipGradeCurve.AutoSize = true;
            this.lblDipGradeCurve.Location = new System.Drawing.Point(35, 111);
            this.lblDipGradeCurve.Name = "lblDipGradeCurve";
            this.lblDipGradeCurve.Size = new System.Drawing.Size(86, 13);
            this.lblDipGradeCurve.TabIndex = 22;
            this.lblDipGradeCurve.Text = "Dip &Grade Curve";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // cbxDipType
            // 
            this.cbxDipType.AllowActiveWellChange = true;
            this.cbxDipType.AllowDragDrop = true;
            this.cbxDipType.AllowDrop = true;
            this.cbxDipType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDipType.CurveShortList = null;
            this.cbxDipType.DisplayMember = "Name";
            this.cbxDipType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxDipType.FilterCurveListByCurveShortList = false;
            this.cbxDipType.FormattingEnabled = true;
            this.errorProvider.SetIconPadding(this.cbxDipType, 80);
            this.cbxDipType.Location = new System.Drawing.Point(130, 135);
            this.cbxDipType.MaxCurveNameWidth = 0;
            this.cbxDipType.MaxDropDownItems = 20;
            this.cbxDipType.MaxSetNameWidth = 0;
            this.cbxDipType.Name = "cbxDipType";
            this.cbxDipType.SelectedCurveName = null;
            this.cbxDipType.SelectedCurveSet = null;
            this.cbxDipType.SelectedWell = null;
            this.cbxDipType.ShowCurveGroups = false;
            this.cbxDipType.Size = new System.Drawing.Size(231, 21);
            this.cbxDipType.TabIndex = 25;
            this.cbxDipType.ValueMember = "Name";
            // 
            // templateText
            // 
            this.templateText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.templateText.Location = new System.Drawing.Point(116, 287);
            this.templateText.Name = "templateText";
            this.templateText.ReadOnly = true;
            this.templateText.Size = new System.Drawing.Size(245, 20);
            this.templateText.TabIndex = 35;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(38, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "Info Array Curve";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(51, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 38;
            this.label8.Text = "Depth Curve";
            // 
            // cbxDepth
            // 
            this.cbxDepth.AllowActiveWellChange = true;
            this.cbxDepth.AllowDragDrop = true;
            this.cbxDepth.AllowDrop = true;
            this.cbxDepth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDepth.CurveShortList = null;
            this.cbxDepth.DisplayMember = "Name";
            this.cbxDepth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxDepth.FilterCurveListByCurveShortList = false;
            this.cbxDepth.FormattingEnabled = true;
            this.cbxDepth.Location = new System.Drawing.Point(129, 23);
            this.cbxDepth.MaxCurveNameWidth = 0;
            this.cbxDepth.MaxDropDownItems = 30;
            this.cbxDepth.MaxSetNameWidth = 0;
            this.cbxDepth.Name = "cbxDepth";
            this.cbxDepth.SelectedCurveName = "";
            this.cbxDepth.SelectedCurveSet = null;
            this.cbxDepth.SelectedWell = null;
            this.cbxDepth.ShowCurveGroups = false;
            this.cbxDepth.Size = new System.Drawing.Size(231, 21);
            this.cbxDepth.TabIndex = 39;
            this.cbxDepth.ValueMember = "Name";
            // 
            // cbxInfoArray
            // 
            this.cbxInfoArray.AllowActiveWellChange = true;
            this.cbxInfoArray.AllowDragDrop = true;
            this.cbxInfoArray.AllowDrop = true;
            this.cbxInfoArray.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxInfoArray.CurveShortList = null;
            this.cbxInfoArray.DisplayMember = "Name";
            this.cbxInfoArray.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxInfoArray.FilterCurveListByCurveShortList = false;
            this.cbxInfoArray.FormattingEnabled = true;
            this.cbxInfoArray.Location = new System.Drawing.Point(130, 162);
            this.cbxInfoArray.MaxCurveNameWidth = 0;
            this.cbxInfoArray.MaxDropDownItems = 30;
            this.cbxInfoArray.MaxSetNameWidth = 0;
            this.cbxInfoArray.Name = "cbxInfoArray";
            this.cbxInfoArray.SelectedCurveName = "";
            this.cbxInfoArray.SelectedCurveSet = null;
            this.cbxInfoArray.SelectedWell = null;
            this.cbxInfoArray.ShowCurveGroups = false;
            this.cbxInfoArray.Size = new System.Drawing.Size(230, 21);
            this.cbxInfoArray.TabIndex = 37;
            this.cbxInfoArray.ValueMember = "Name";
            // 
            // toolSelector
            // 
            this.toolSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolSelector.Location = new System.Drawing.Point(76, 363);
            this.toolSelector.Name = "toolSelector";
            this.toolSelector.Size = new System.Drawing.Size(285, 28);
            this.toolSelector.TabIndex = 33;
            this.toolSelector.Validating += new System.ComponentModel.CancelEventHandler(this.toolSelector_Validating);
            // 
            // cbxDipAngle
            // 
            this.cbxDipAngle.AllowActiveWellChange = true;
            this.cbxDipAngle.AllowDragDrop = true;
            this.cbxDipAngle.AllowDrop = true;
            this.cbxDipAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDipAngle.CurveShortList = null;
            this.cbxDipAngle.DisplayMember = "Name";
            this.cbxDipAngle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxDipAngle.FilterCurveListByCurveShortList = false;
            this.cbxDipAngle.FormattingEnabled = true;
            this.cbxDipAngle.Location = new System.Drawing.Point(129, 54);
            this.cbxDipAngle.MaxCurveNameWidth = 0;
            this.cbxDipAngle.MaxDropDownItems = 20;
            this.cbxDipAngle.MaxSetNameWidth = 0;
            this.cbxDipAngle.Name = "cbxDipAngle";
            this.cbxDipAngle.SelectedCurveName = null;
            this.cbxDipAngle.SelectedCurveSet = null;
            this.cbxDipAngle.SelectedWell = null;
            this.cbxDipAngle.ShowCurveGroups = false;
            this.cbxDipAngle.Size = new System.Drawing.Size(231, 21);
            this.cbxDipAngle.TabIndex = 19;
            this.cbxDipAngle.ValueMember = "Name";
            // 
            // cbxDipGrade
            // 
            this.cbxDipGrade.AllowActiveWellChange = true;
            this.cbxDipGrade.AllowDragDrop = true;
            this.cbxDipGrade.AllowDrop = true;
            this.cbxDipGrade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDipGrade.CurveShortList = null;
            this.cbxDipGrade.DisplayMember = "Name";
            this.cbxDipGrade.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxDipGrade.FilterCurveListByCurveShortList = false;
            this.cbxDipGrade.FormattingEnabled = true;
            this.cbxDipGrade.Location = new System.Drawing.Point(129, 108);
            this.cbxDipGrade.MaxCurveNameWidth = 0;
            this.cbxDipGrade.MaxDropDownItems = 20;
            this.cbxDipGrade.MaxSetNameWidth = 0;
            this.cbxDipGrade.Name = "cbxDipGrade";
            this.cbxDipGrade.SelectedCurveName = null;
            this.cbxDipGrade.SelectedCurveSet = null;
            this.cbxDipGrade.SelectedWell = null;
            this.cbxDipGrade.ShowCurveGroups = false;
            this.cbxDipGrade.Size = new System.Drawing.Size(231, 21);
            this.cbxDipGrade.TabIndex = 23;
            this.cbxDipGrade.ValueMember = "Name";
            // 
            // cbxDipAzimuth
            // 
            this.cbxDipAzimuth.AllowActiveWellChange = true;
            this.cbxDipAzimuth.AllowDragDrop = true;
            this.cbxDipAzimuth.AllowDrop = true;
            this.cbxDipAzimuth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDipAzimuth.CurveShortList = null;
            this.cbxDipAzimuth.DisplayMember = "Name";
            this.cbxDipAzimuth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbxDipAzimuth.FilterCurveListByCurveShortList = false;
            this.cbxDipAzimuth.FormattingEnabled = true;
            this.cbxDipAzimuth.Location = new System.Drawing.Point(129, 81);
            this.cbxDipAzimuth.MaxCurveNameWidth = 0;
            this.cbxDipAzimuth.MaxDropDownItems = 20;
            this.cbxDipAzimuth.MaxSetNameWidth = 0;
            this.cbxDipAzimuth.Name = "cbxDipAzimuth";
            this.cbxDipAzimuth.SelectedCurveName = null;
            this.cbxDipAzimuth.SelectedCurveSet = null;
            this.cbxDipAzimuth.SelectedWell = null;
            this.cbxDipAzimuth.ShowCurveGroups = false;
            this.cbxDipAzimuth.Size = new System.Drawing.Size(231, 21);
            this.cbxDipAzimuth.TabIndex = 21;
            this.cbxDipAzimuth.ValueMember = "Name";
            // 
            // btnAdditional
            // 
            this.btnAdditional.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdditional.Location = new System.Drawing.Point(130, 189);
            this.btnAdditional.Name = "btnAdditional";
            this.btnAdditional.Size = new System.Drawing.Size(230, 23);
            this.btnAdditional.TabIndex = 41;
            this.btnAdditional.Text = "Additional Properties";
            this.btnAdditional.UseVisualStyleBackColor = true;
            this.btnAdditional.Click += new System.EventHandler(this.btnAdditional_Click);
            // 
            // PickImportFromCurvesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAdditional);
            this.Controls.Add(this.cbxDepth);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbxInfoArray);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.templateText);
            this.Controls.Add(this.toolSelector);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboOrientation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnTypeMappings);
            this.Controls.Add(this.cbxDipType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxDataType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxDipAngle);
            this.Controls.Add(this.lblDipAngleCurve);
            this.Controls.Add(this.lblDipAzimuthCurve);
            this.Controls.Add(this.cbxDipGrade);
            this.Controls.Add(this.lblDipGradeCurve);
            this.Controls.Add(this.cbxDipAzimuth);
            this.Name = "PickImportFromCurvesControl";
            this.Size = new System.Drawing.Size(385, 408);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboOrientation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnTypeMappings;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox cbxDipType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxDataType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox cbxDipAngle;
        private System.Windows.Forms.Label lblDipAngleCurve;
        private System.Windows.Forms.Label lblDipAzimuthCurve;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox cbxDipGrade;
        private System.Windows.Forms.Label lblDipGradeCurve;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox cbxDipAzimuth;
        private FENVITEC.IP.ImageAnalysis.Tools.UI.Components.ToolSelector toolSelector;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TextBox templateText;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox cbxInfoArray;
        private System.Windows.Forms.Label label7;
        private FENVITEC.IP.UI.WinForms.Components.ComboBoxes.CurveComboBox cbxDepth;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnAdditional;
    }
}

namespace FENVITEC.IP.Charting.TernaryPlot.Controls
{
    partial class TernaryPlotZonesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TernaryPlotZonesControl));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.topDepthTextBox = new System.Windows.Forms.TextBox();
            this.bottomDepthTextBox = new System.Windows.Forms.TextBox();
            this.zoneSetComboBox = new FENVITEC.IP.UI.WinForms.Components.ComboBoxes.ZoneSetComboBox();
            this.zoneListView = new FENVITEC.IP.UI.WinForms.Components.ListViews.ZoneListView();
            this.intervalDepthsLabel = new System.Windows.Forms.Label();
            this.zonalDepthsLabel = new System.Windows.Forms.Label();
            this.resetBottomDepthBtn = new System.Windows.Forms.Button();
            this.resetTopDepthBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(87, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Top";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(242, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Bottom";
            // 
            // topDepthTextBox
            // 
            this.topDepthTextBox.Location = new System.Drawing.Point(115, 5);
            this.topDepthTextBox.Name = "topDepthTextBox";
            this.topDepthTextBox.Size = new System.Drawing.Size(73, 20);
            this.topDepthTextBox.TabIndex = 6;
            // 
            // bottomDepthTextBox
            // 
            this.bottomDepthTextBox.Location = new System.Drawing.Point(285, 5);
            this.bottomDepthTextBox.Name = "bottomDepthTextBox";
            this.bottomDepthTextBox.Size = new System.Drawing.Size(73, 20);
            this.bottomDepthTextBox.TabIndex = 7;
            // 
            // zoneSetComboBox
            // 
            this.zoneSetComboBox.AllowDrop = true;
            this.zoneSetComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zoneSetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zoneSetComboBox.FilterZoneSetType = false;
            this.zoneSetComboBox.FormattingEnabled = true;
            this.zoneSetComboBox.Location = new System.Drawing.Point(90, 37);
            this.zoneSetComboBox.Name = "zoneSetComboBox";
            this.zoneSetComboBox.Size = new System.Drawing.Size(292, 21);
            this.zoneSetComboBox.Sorted = true;
            this.zoneSetComboBox.TabIndex = 1;
            this.zoneSetComboBox.ZoneSetTypeFilter = FENVITEC.IP.API.ZoneSet.ISOPACH;
            this.zoneSetComboBox.ZoneTypeFilter = FENVITEC.IP.API.ZoneSetFilter.SubSurface;
            this.zoneSetComboBox.SelectedIndexChanged += new System.EventHandler(this.zoneSetComboBox_SelectedIndexChanged);
            // 
            // zoneListView
            // 
            this.zoneListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.zoneListView.CheckBoxes = true;
            this.zoneListView.FullRowSelect = true;
            this.zoneListView.Location = new System.Drawing.Point(90, 64);
            this.zoneListView.Name = "zoneListView";
            this.zoneListView.OwnerDraw = true;
            this.zoneListView.SelectedZoneNames = ((System.Collections.Generic.List<string>)(resources.GetObject("zoneListView.SelectedZoneNames")));
            this.zoneListView.Size = new System.Drawing.Size(292, 136);
            this.zoneListView.TabIndex = 0;
            this.zoneListView.UseCompatibleStateImageBehavior = false;
            this.zoneListView.View = System.Windows.Forms.View.Details;
            this.zoneListView.ZoneSet = null;
            // 
            // intervalDepthsLabel
            // 
            this.intervalDepthsLabel.AutoSize = true;
            this.intervalDepthsLabel.Location = new System.Drawing.Point(3, 9);
            this.intervalDepthsLabel.Name = "intervalDepthsLabel";
            this.intervalDepthsLabel.Size = new System.Drawing.Size(82, 13);
            this.intervalDepthsLabel.TabIndex = 8;
            this.intervalDepthsLabel.Text = "Interval Depths:";
            // 
            // zonalDepthsLabel
            // 
            this.zonalDepthsLabel.AutoSize = true;
            this.zonalDepthsLabel.Location = new System.Drawing.Point(3, 40);
            this.zonalDepthsLabel.Name = "zonalDepthsLabel";
            this.zonalDepthsLabel.Size = new System.Drawing.Size(74, 13);
            this.zonalDepthsLabel.TabIndex = 9;
            this.zonalDepthsLabel.Text = "Zonal Depths:";
            // 
            // resetBottomDepthBtn
            // 
            this.resetBottomDepthBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Reset;
            this.resetBottomDepthBtn.Location = new System.Drawing.Point(360, 3);
            this.resetBottomDepthBtn.Name = "resetBottomDepthBtn";
            this.resetBottomDepthBtn.Size = new System.Drawing.Size(23, 23);
            this.resetBottomDepthBtn.TabIndex = 10;
            this.resetBottomDepthBtn.UseVisualStyleBackColor = true;
            this.resetBottomDepthBtn.Click += new System.EventHandler(this.resetBottomDepthBtn_Click);
            // 
            // resetTopDepthBtn
            // 
            this.resetTopDepthBtn.Image = global::FENVITEC.IP.Charting.Properties.Resources.Reset;
            this.resetTopDepthBtn.Location = new System.Drawing.Point(190, 3);
            this.resetTopDepthBtn.Name = "resetTopDepthBtn";
            this.resetTopDepthBtn.Size = new System.Drawing.Size(23, 23);
            this.resetTopDepthBtn.TabIndex = 11;
            this.resetTopDepthBtn.UseVisualStyleBackColor = true;
            this.resetTopDepthBtn.Click += new System.EventHandler(this.resetTopDepthBtn_Click);
            // 
            // TernaryPlotZonesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.resetTopDepthBtn);
            this.Controls.Add(this.resetBottomDepthBtn);
            this.Controls.Add(this.zonalDepthsLabel);
            this.Controls.Add(this.intervalDepthsLabel);
            this.Controls.Add(this.bottomDepthTextBox);
            this.Controls.Add(this.topDepthTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zoneSetComboBox);
            this.Controls.Add(this.zoneListView);
            this.Name = "TernaryPlotZonesControl";
            this.Size = new System.Drawing.Size(389, 206);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.WinForms.Components.ListViews.ZoneListView zoneListView;
        private UI.WinForms.Components.ComboBoxes.ZoneSetComboBox zoneSetComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox topDepthTextBox;
        private System.Windows.Forms.TextBox bottomDepthTextBox;
        private System.Windows.Forms.Label intervalDepthsLabel;
        private System.Windows.Forms.Label zonalDepthsLabel;
        private System.Windows.Forms.Button resetBottomDepthBtn;
        private System.Windows.Forms.Button resetTopDepthBtn;
    }
}

namespace FENVITEC.IP.Modules.Waveforms.Controls
{
    partial class ctlParametersCommon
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbMathType = new System.Windows.Forms.ComboBox();
            this.sembMethodLabel = new System.Windows.Forms.Label();
            this.zoneDataGrid = new FENVITEC.IP.UI.AuditLogger.Controls.GoodDataGridView();
            this.zoneName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zoneTop = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.zoneBottom = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.zoneColour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zoneLocked = new FENVITEC.IP.UI.WinForms.Components.DataGrid.Columns.DataGridViewBooleanTickColumn();
            this.ZoneID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPasteTopDepthSpecial = new System.Windows.Forms.Button();
            this.tbTopDepthSpecial = new System.Windows.Forms.TextBox();
            this.tbBotDepthSpecial = new System.Windows.Forms.TextBox();
            this.btnPasteBotDepthSpecial = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoneDataGrid)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbMathType);
            this.groupBox6.Controls.Add(this.sembMethodLabel);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox6.Location = new System.Drawing.Point(647, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(202, 121);
            this.groupBox6.TabIndex = 310;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Semblance";
            // 
            // cbMathType
            // 
            this.cbMathType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMathType.FormattingEnabled = true;
            this.cbMathType.ItemHeight = 13;
            this.cbMathType.Items.AddRange(new object[] {
            "Semblance",
            "Nth Root (4)"});
            this.cbMathType.Location = new System.Drawing.Point(96, 83);
            this.cbMathType.Name = "cbMathType";
            this.cbMathType.Size = new System.Drawing.Size(100, 21);
            this.cbMathType.TabIndex = 319;
            // 
            // sembMethodLabel
            // 
            this.sembMethodLabel.AutoSize = true;
            this.sembMethodLabel.Location = new System.Drawing.Point(12, 86);
            this.sembMethodLabel.Name = "sembMethodLabel";
            this.sembMethodLabel.Size = new System.Drawing.Size(79, 13);
            this.sembMethodLabel.TabIndex = 317;
            this.sembMethodLabel.Text = "Semb. Method:";
            // 
            // zoneDataGrid
            // 
            this.zoneDataGrid.AllowUserToAddRows = false;
            this.zoneDataGrid.AllowUserToDeleteRows = false;
            this.zoneDataGrid.AllowUserToResizeRows = false;
            this.zoneDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.zoneDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zoneDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zoneName,
            this.zoneTop,
            this.zoneBottom,
            this.zoneColour,
            this.zoneLocked,
            this.ZoneID});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.zoneDataGrid.DefaultCellStyle = dataGridViewCellStyle8;
            this.zoneDataGrid.Dock = System.Windows.Forms.DockStyle.Right;
            this.zoneDataGrid.Location = new System.Drawing.Point(3, 0);
            this.zoneDataGrid.Name = "zoneDataGrid";
            this.zoneDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.zoneDataGrid.Size = new System.Drawing.Size(509, 121);
            this.zoneDataGrid.TabIndex = 311;
            this.zoneDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.zoneDataGrid_CellClick);
            this.zoneDataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.zoneDataGrid_CellEndEdit);
            this.zoneDataGrid.SelectionChanged += new System.EventHandler(this.zoneDataGrid_SelectionChanged);
            this.zoneDataGrid.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.zoneDataGrid_SortCompare);
            // 
            // zoneName
            // 
            this.zoneName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.zoneName.HeaderText = "Zone Name";
            this.zoneName.Name = "zoneName";
            // 
            // zoneTop
            // 
            this.zoneTop.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.zoneTop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.zoneTop.HeaderText = "Top";
            this.zoneTop.Increment = 1D;
            this.zoneTop.Name = "zoneTop";
            this.zoneTop.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // zoneBottom
            // 
            this.zoneBottom.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.zoneBottom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.zoneBottom.HeaderText = "Bottom";
            this.zoneBottom.Increment = 1D;
            this.zoneBottom.Name = "zoneBottom";
            this.zoneBottom.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // zoneColour
            // 
            this.zoneColour.HeaderText = "Colour";
            this.zoneColour.Name = "zoneColour";
            this.zoneColour.ReadOnly = true;
            this.zoneColour.Width = 50;
            // 
            // zoneLocked
            // 
            dataGridViewCellStyle9.NullValue = false;
            this.zoneLocked.DefaultCellStyle = dataGridViewCellStyle9;
            this.zoneLocked.HeaderText = "Locked";
            this.zoneLocked.Name = "zoneLocked";
            this.zoneLocked.ReadOnly = true;
            this.zoneLocked.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.zoneLocked.Width = 60;
            // 
            // ZoneID
            // 
            this.ZoneID.HeaderText = "zoneIDs";
            this.ZoneID.Name = "ZoneID";
            this.ZoneID.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbTopDepthSpecial);
            this.groupBox1.Controls.Add(this.tbBotDepthSpecial);
            this.groupBox1.Controls.Add(this.btnPasteBotDepthSpecial);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnPasteTopDepthSpecial);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox1.Location = new System.Drawing.Point(512, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(135, 121);
            this.groupBox1.TabIndex = 312;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Special Range";
            // 
            // btnPasteTopDepthSpecial
            // 
            this.btnPasteTopDepthSpecial.Location = new System.Drawing.Point(114, 26);
            this.btnPasteTopDepthSpecial.Name = "btnPasteTopDepthSpecial";
            this.btnPasteTopDepthSpecial.Size = new System.Drawing.Size(19, 20);
            this.btnPasteTopDepthSpecial.TabIndex = 2;
            this.btnPasteTopDepthSpecial.Text = "P";
            this.btnPasteTopDepthSpecial.UseVisualStyleBackColor = true;
            this.btnPasteTopDepthSpecial.Click += new System.EventHandler(this.btnPasteTopDepthSpecial_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Top:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Bot:";
            // 
            // btnPasteBotDepthSpecial
            // 
            this.btnPasteBotDepthSpecial.Location = new System.Drawing.Point(114, 56);
            this.btnPasteBotDepthSpecial.Name = "btnPasteBotDepthSpecial";
            this.btnPasteBotDepthSpecial.Size = new System.Drawing.Size(19, 20);
            this.btnPasteBotDepthSpecial.TabIndex = 6;
            this.btnPasteBotDepthSpecial.Text = "P";
            this.btnPasteBotDepthSpecial.UseVisualStyleBackColor = true;
            this.btnPasteBotDepthSpecial.Click += new System.EventHandler(this.btnPasteBotDepthSpecial_Click);
            // 
            // tbBotDepthSpecial
            // 
            this.tbBotDepthSpecial.Location = new System.Drawing.Point(31, 56);
            this.tbBotDepthSpecial.Name = "tbBotDepthSpecial";
            this.tbBotDepthSpecial.Size = new System.Drawing.Size(82, 20);
            this.tbBotDepthSpecial.TabIndex = 7;
            // 
            // tbTopDepthSpecial
            // 
            this.tbTopDepthSpecial.Location = new System.Drawing.Point(31, 26);
            this.tbTopDepthSpecial.Name = "tbTopDepthSpecial";
            this.tbTopDepthSpecial.Size = new System.Drawing.Size(82, 20);
            this.tbTopDepthSpecial.TabIndex = 8;
            // 
            // ctlParametersCommon
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zoneDataGrid);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox6);
            this.Name = "ctlParametersCommon";
            this.Size = new System.Drawing.Size(849, 121);
            this.Load += new System.EventHandler(this.ctlParametersCommon_Load);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoneDataGrid)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label sembMethodLabel;
        public IP.UI.AuditLogger.Controls.GoodDataGridView zoneDataGrid;
        private System.Windows.Forms.ComboBox cbMathType;
        private System.Windows.Forms.DataGridViewTextBoxColumn zoneName;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn zoneTop;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn zoneBottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn zoneColour;
        private UI.WinForms.Components.DataGrid.Columns.DataGridViewBooleanTickColumn zoneLocked;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZoneID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPasteTopDepthSpecial;
        private System.Windows.Forms.TextBox tbTopDepthSpecial;
        private System.Windows.Forms.TextBox tbBotDepthSpecial;
        private System.Windows.Forms.Button btnPasteBotDepthSpecial;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}

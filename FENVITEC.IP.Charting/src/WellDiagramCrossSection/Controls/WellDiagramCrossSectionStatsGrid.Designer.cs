namespace FENVITEC.IP.Charting.WellDiagramCrossSection.Controls
{
    partial class WellDiagramCrossSectionStatsGrid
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
            this.components = new System.ComponentModel.Container();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnInsideDiameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOutsideDiameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnWeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnCurveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnPalette = new FENVITEC.IP.Charting.WellDiagramControls.DataGridViewWellDiagramScalesAndPaletteColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnType,
            this.columnInsideDiameter,
            this.columnOutsideDiameter,
            this.columnWeight,
            this.columnCurveName,
            this.columnValue,
            this.columnPalette});
            this.dataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.Size = new System.Drawing.Size(755, 157);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView_SortCompare);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(214, 26);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Image = global::FENVITEC.IP.Charting.Properties.Resources.Copy;
            this.copyToClipboardToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // columnType
            // 
            this.columnType.HeaderText = "Type";
            this.columnType.Name = "columnType";
            this.columnType.ReadOnly = true;
            this.columnType.Width = 60;
            // 
            // columnInsideDiameter
            // 
            this.columnInsideDiameter.HeaderText = "Inside Diameter";
            this.columnInsideDiameter.Name = "columnInsideDiameter";
            this.columnInsideDiameter.ReadOnly = true;
            this.columnInsideDiameter.Width = 115;
            // 
            // columnOutsideDiameter
            // 
            this.columnOutsideDiameter.HeaderText = "Outside Diameter";
            this.columnOutsideDiameter.Name = "columnOutsideDiameter";
            this.columnOutsideDiameter.ReadOnly = true;
            this.columnOutsideDiameter.Width = 115;
            // 
            // columnWeight
            // 
            this.columnWeight.HeaderText = "Weight";
            this.columnWeight.Name = "columnWeight";
            this.columnWeight.ReadOnly = true;
            this.columnWeight.Width = 75;
            // 
            // columnCurveName
            // 
            this.columnCurveName.HeaderText = "Curve";
            this.columnCurveName.Name = "columnCurveName";
            this.columnCurveName.ReadOnly = true;
            this.columnCurveName.Width = 150;
            // 
            // columnValue
            // 
            this.columnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.columnValue.HeaderText = "Value at Mid-point";
            this.columnValue.Name = "columnValue";
            this.columnValue.ReadOnly = true;
            this.columnValue.Width = 117;
            // 
            // columnPalette
            // 
            this.columnPalette.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.columnPalette.HeaderText = "Palette & Scale";
            this.columnPalette.MinimumWidth = 85;
            this.columnPalette.Name = "columnPalette";
            this.columnPalette.ReadOnly = true;
            // 
            // WellDiagramCrossSectionStatsGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "WellDiagramCrossSectionStatsGrid";
            this.Size = new System.Drawing.Size(755, 157);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnInsideDiameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnOutsideDiameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnWeight;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCurveName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnValue;
        private FENVITEC.IP.Charting.WellDiagramControls.DataGridViewWellDiagramScalesAndPaletteColumn columnPalette;
    }
}

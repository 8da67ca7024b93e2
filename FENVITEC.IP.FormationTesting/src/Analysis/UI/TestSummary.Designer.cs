namespace FENVITEC.IP.FormationTesting.Analysis.UI
{
    partial class TestSummary
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdSummary = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.useAsFinalPressureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.doNotUseAsFinalPressureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdSummary)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdSummary
            // 
            this.grdSummary.AllowUserToAddRows = false;
            this.grdSummary.AllowUserToDeleteRows = false;
            this.grdSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSummary.ContextMenuStrip = this.contextMenuStrip1;
            this.grdSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSummary.Location = new System.Drawing.Point(0, 0);
            this.grdSummary.Name = "grdSummary";
            this.grdSummary.ReadOnly = true;
            this.grdSummary.RowTemplate.Height = 30;
            this.grdSummary.Size = new System.Drawing.Size(293, 435);
            this.grdSummary.TabIndex = 0;
            this.grdSummary.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdSummary_CellMouseDown);
            this.grdSummary.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdSummary_ColumnAdded);
            this.grdSummary.EnabledChanged += new System.EventHandler(this.grdSummary_EnabledChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.useAsFinalPressureToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 26);
            // 
            // useAsFinalPressureToolStripMenuItem
            // 
            this.useAsFinalPressureToolStripMenuItem.Name = "useAsFinalPressureToolStripMenuItem";
            this.useAsFinalPressureToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.useAsFinalPressureToolStripMenuItem.Text = "Use As Final Pressure";
            this.useAsFinalPressureToolStripMenuItem.Click += new System.EventHandler(this.useAsFinalPressureToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doNotUseAsFinalPressureToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(219, 26);
            // 
            // doNotUseAsFinalPressureToolStripMenuItem
            // 
            this.doNotUseAsFinalPressureToolStripMenuItem.Name = "doNotUseAsFinalPressureToolStripMenuItem";
            this.doNotUseAsFinalPressureToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            this.doNotUseAsFinalPressureToolStripMenuItem.Text = "Do not use as final pressure";
            this.doNotUseAsFinalPressureToolStripMenuItem.Click += new System.EventHandler(this.doNotUseAsFinalPressureToolStripMenuItem_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(244, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.deleteToolStripMenuItem.Text = "Remove link with pressure value";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // TestSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdSummary);
            this.Name = "TestSummary";
            this.Size = new System.Drawing.Size(293, 435);
            ((System.ComponentModel.ISupportInitialize)(this.grdSummary)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView grdSummary;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem useAsFinalPressureToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem doNotUseAsFinalPressureToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    }
}

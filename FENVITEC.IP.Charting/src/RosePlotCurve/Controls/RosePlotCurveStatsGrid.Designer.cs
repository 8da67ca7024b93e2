namespace FENVITEC.IP.Charting.RosePlotCurve.Controls
{
  public partial class RosePlotCurveStatsGrid
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }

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
      this.columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Mean = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.stddev = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
        this.columnValue,
        this.Mean,
        this.stddev});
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
      this.copyToClipboardToolStripMenuItem.Image = FENVITEC.IP.Charting.Properties.Resources.Copy;
      this.copyToClipboardToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Fuchsia;
      this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
      this.copyToClipboardToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
      this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
      this.copyToClipboardToolStripMenuItem.Text = "Copy to Clipboard";
      this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
      //
      // columnType
      //
      this.columnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.columnType.FillWeight = 30F;
      this.columnType.HeaderText = "Region";
      this.columnType.Name = "columnType";
      this.columnType.ReadOnly = true;
      //
      // columnInsideDiameter
      //
      this.columnInsideDiameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.columnInsideDiameter.FillWeight = 15F;
      this.columnInsideDiameter.HeaderText = "Top";
      this.columnInsideDiameter.Name = "columnInsideDiameter";
      this.columnInsideDiameter.ReadOnly = true;
      //
      // columnOutsideDiameter
      //
      this.columnOutsideDiameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.columnOutsideDiameter.FillWeight = 15F;
      this.columnOutsideDiameter.HeaderText = "Bottom";
      this.columnOutsideDiameter.Name = "columnOutsideDiameter";
      this.columnOutsideDiameter.ReadOnly = true;
      //
      // columnWeight
      //
      this.columnWeight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.columnWeight.FillWeight = 10F;
      this.columnWeight.HeaderText = "Min";
      this.columnWeight.Name = "columnWeight";
      this.columnWeight.ReadOnly = true;
      //
      // columnValue
      //
      this.columnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.columnValue.FillWeight = 10F;
      this.columnValue.HeaderText = "Max";
      this.columnValue.Name = "columnValue";
      this.columnValue.ReadOnly = true;
      //
      // Mean
      //
      this.Mean.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.Mean.FillWeight = 10F;
      this.Mean.HeaderText = "Mean";
      this.Mean.Name = "Mean";
      this.Mean.ReadOnly = true;
      //
      // stddev
      //
      this.stddev.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.stddev.FillWeight = 10F;
      this.stddev.HeaderText = "Std Dev";
      this.stddev.Name = "stddev";
      this.stddev.ReadOnly = true;
      //
      // RosePlotCurveStatsGrid
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.dataGridView);
      this.Name = "RosePlotCurveStatsGrid";
      this.Size = new System.Drawing.Size(755, 157);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
      this.contextMenuStrip.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.DataGridView dataGridView;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnType;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnInsideDiameter;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnOutsideDiameter;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnWeight;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnValue;
    private System.Windows.Forms.DataGridViewTextBoxColumn Mean;
    private System.Windows.Forms.DataGridViewTextBoxColumn stddev;
  }
}

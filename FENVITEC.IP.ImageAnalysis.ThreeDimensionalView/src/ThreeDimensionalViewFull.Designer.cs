namespace FENVITEC.IP.ImageAnalysis.ThreeDimensionalView
{
  partial class ThreeDimensionalViewFull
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
    private void InitializeComponent() {
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.labelHighlightColor = new System.Windows.Forms.ToolStripStatusLabel();
      this.threeDimensionalView = new FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.ThreeDimensionalView();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.labelHighlightColor});
      this.statusStrip1.Location = new System.Drawing.Point(0, 337);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(487, 22);
      this.statusStrip1.TabIndex = 4;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // labelHighlightColor
      // 
      this.labelHighlightColor.AutoSize = false;
      this.labelHighlightColor.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.labelHighlightColor.Name = "labelHighlightColor";
      this.labelHighlightColor.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
      this.labelHighlightColor.Size = new System.Drawing.Size(17, 17);
      this.labelHighlightColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.labelHighlightColor.Visible = false;
      // 
      // threeDimensionalView
      // 
      this.threeDimensionalView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.threeDimensionalView.AutoScroll = true;
      this.threeDimensionalView.BackColor = System.Drawing.SystemColors.Window;
      this.threeDimensionalView.Location = new System.Drawing.Point(0, 0);
      this.threeDimensionalView.Margin = new System.Windows.Forms.Padding(0);
      this.threeDimensionalView.MinimumSize = new System.Drawing.Size(75, 75);
      this.threeDimensionalView.Name = "threeDimensionalView";
      this.threeDimensionalView.Size = new System.Drawing.Size(487, 337);
      this.threeDimensionalView.TabIndex = 0;
      this.threeDimensionalView.OnInteractionModeChange += new FENVITEC.IP.ImageAnalysis.ThreeDimensionalView.ThreeDimensionalView.InteractionModeChange(this.ThreeDimensionalView_OnInteractionModeChange);
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new System.Drawing.Size(424, 17);
      this.toolStripStatusLabel1.Spring = true;
      // 
      // ThreeDimensionalViewFull
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.threeDimensionalView);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "ThreeDimensionalViewFull";
      this.Size = new System.Drawing.Size(487, 359);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ThreeDimensionalViewFull_HelpRequested);
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private ThreeDimensionalView threeDimensionalView;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel labelHighlightColor;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
  }
}

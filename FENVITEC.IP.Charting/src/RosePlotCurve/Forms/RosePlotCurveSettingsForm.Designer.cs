namespace FENVITEC.IP.Charting.RosePlotCurve.Forms
{
  public partial class RosePlotCurveSettingsForm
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
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnApply = new System.Windows.Forms.Button();
      this.TabPlotSettings = new System.Windows.Forms.TabPage();
      this.polarPlotDrawingSettingsEditor1 = new FENVITEC.IP.Charting.PolarPlot.PolarPlotDrawingSettingsEditor();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabInteractionSettings = new System.Windows.Forms.TabPage();
      this.rosePlotCurveInteractionSettingsControl = new FENVITEC.IP.Charting.RosePlotCurve.Controls.RosePlotCurveInteractionSettingsEditor();
      this.TabDisplaySettings = new System.Windows.Forms.TabPage();
      this.rosePlotCurveDisplaySettingsControl = new FENVITEC.IP.Charting.RosePlotCurve.Controls.RosePlotCurveDisplaySettingsEditor();
      this.tabHardCopySettings = new System.Windows.Forms.TabPage();
      this.boreViewerHardCopySettingsEditor1 = new HardCopySettingsEditor();
      this.tabDiscriminators = new System.Windows.Forms.TabPage();
      this.rosePlotCurveDiscriminatorSettings = new FENVITEC.IP.Charting.RosePlotCurve.Controls.RosePlotCurveDiscriminatorSettings();
      this.ButtonPanel = new System.Windows.Forms.Panel();
      this.TabPlotSettings.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.tabInteractionSettings.SuspendLayout();
      this.TabDisplaySettings.SuspendLayout();
      this.tabHardCopySettings.SuspendLayout();
      this.ButtonPanel.SuspendLayout();
      this.SuspendLayout();
      //
      // btnCancel
      //
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnCancel.Location = new System.Drawing.Point(439, 7);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      //
      // btnOK
      //
      this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnOK.Location = new System.Drawing.Point(277, 7);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      //
      // btnApply
      //
      this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.btnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnApply.Location = new System.Drawing.Point(358, 7);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(75, 23);
      this.btnApply.TabIndex = 5;
      this.btnApply.Text = "Apply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      //
      // TabPlotSettings
      //
      this.TabPlotSettings.Controls.Add(this.polarPlotDrawingSettingsEditor1);
      this.TabPlotSettings.Location = new System.Drawing.Point(4, 22);
      this.TabPlotSettings.Name = "TabPlotSettings";
      this.TabPlotSettings.Padding = new System.Windows.Forms.Padding(3);
      this.TabPlotSettings.Size = new System.Drawing.Size(506, 504);
      this.TabPlotSettings.TabIndex = 0;
      this.TabPlotSettings.Text = "Plot Settings";
      this.TabPlotSettings.UseVisualStyleBackColor = true;
      //
      // polarPlotDrawingSettingsEditor1
      //
      this.polarPlotDrawingSettingsEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.polarPlotDrawingSettingsEditor1.Location = new System.Drawing.Point(3, 3);
      this.polarPlotDrawingSettingsEditor1.Margin = new System.Windows.Forms.Padding(4);
      this.polarPlotDrawingSettingsEditor1.Name = "polarPlotDrawingSettingsEditor1";
      this.polarPlotDrawingSettingsEditor1.PolarPlot = null;
      this.polarPlotDrawingSettingsEditor1.Size = new System.Drawing.Size(500, 498);
      this.polarPlotDrawingSettingsEditor1.TabIndex = 0;
      //
      // tabControl
      //
      this.tabControl.Controls.Add(this.TabPlotSettings);
      this.tabControl.Controls.Add(this.tabInteractionSettings);
      this.tabControl.Controls.Add(this.TabDisplaySettings);
      this.tabControl.Controls.Add(this.tabHardCopySettings);
      this.tabControl.Controls.Add(this.tabDiscriminators);
      this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tabControl.Location = new System.Drawing.Point(10, 12);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(514, 530);
      this.tabControl.TabIndex = 0;
      //
      // tabInteractionSettings
      //
      this.tabInteractionSettings.Controls.Add(this.rosePlotCurveInteractionSettingsControl);
      this.tabInteractionSettings.Location = new System.Drawing.Point(4, 22);
      this.tabInteractionSettings.Name = "tabInteractionSettings";
      this.tabInteractionSettings.Size = new System.Drawing.Size(506, 504);
      this.tabInteractionSettings.TabIndex = 5;
      this.tabInteractionSettings.Text = "Interaction Settings";
      this.tabInteractionSettings.UseVisualStyleBackColor = true;
      //
      // rosePlotCurveInteractionSettingsControl
      //
      this.rosePlotCurveInteractionSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rosePlotCurveInteractionSettingsControl.Location = new System.Drawing.Point(0, 0);
      this.rosePlotCurveInteractionSettingsControl.Margin = new System.Windows.Forms.Padding(0);
      this.rosePlotCurveInteractionSettingsControl.Name = "rosePlotCurveInteractionSettingsControl";
      this.rosePlotCurveInteractionSettingsControl.Settings = null;
      this.rosePlotCurveInteractionSettingsControl.Size = new System.Drawing.Size(506, 504);
      this.rosePlotCurveInteractionSettingsControl.TabIndex = 0;
      //
      // TabDisplaySettings
      //
      this.TabDisplaySettings.Controls.Add(this.rosePlotCurveDisplaySettingsControl);
      this.TabDisplaySettings.Location = new System.Drawing.Point(4, 22);
      this.TabDisplaySettings.Name = "TabDisplaySettings";
      this.TabDisplaySettings.Padding = new System.Windows.Forms.Padding(3);
      this.TabDisplaySettings.Size = new System.Drawing.Size(506, 504);
      this.TabDisplaySettings.TabIndex = 4;
      this.TabDisplaySettings.Text = "Display Settings";
      this.TabDisplaySettings.UseVisualStyleBackColor = true;
      //
      // rosePlotCurveDisplaySettingsControl
      //
      this.rosePlotCurveDisplaySettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rosePlotCurveDisplaySettingsControl.Location = new System.Drawing.Point(3, 3);
      this.rosePlotCurveDisplaySettingsControl.Margin = new System.Windows.Forms.Padding(0);
      this.rosePlotCurveDisplaySettingsControl.Name = "rosePlotCurveDisplaySettingsControl";
      this.rosePlotCurveDisplaySettingsControl.Settings = null;
      this.rosePlotCurveDisplaySettingsControl.Size = new System.Drawing.Size(500, 498);
      this.rosePlotCurveDisplaySettingsControl.TabIndex = 0;
      //
      // tabHardCopySettings
      //
      this.tabHardCopySettings.Controls.Add(this.boreViewerHardCopySettingsEditor1);
      this.tabHardCopySettings.Location = new System.Drawing.Point(4, 22);
      this.tabHardCopySettings.Name = "tabHardCopySettings";
      this.tabHardCopySettings.Size = new System.Drawing.Size(506, 504);
      this.tabHardCopySettings.TabIndex = 6;
      this.tabHardCopySettings.Text = "Hard Copy Settings";
      this.tabHardCopySettings.UseVisualStyleBackColor = true;
      //
      // boreViewerHardCopySettingsEditor1
      //
      this.boreViewerHardCopySettingsEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.boreViewerHardCopySettingsEditor1.HardCopySettings = null;
      this.boreViewerHardCopySettingsEditor1.Location = new System.Drawing.Point(0, 0);
      this.boreViewerHardCopySettingsEditor1.Margin = new System.Windows.Forms.Padding(4);
      this.boreViewerHardCopySettingsEditor1.Name = "boreViewerHardCopySettingsEditor1";
      this.boreViewerHardCopySettingsEditor1.Size = new System.Drawing.Size(506, 504);
      this.boreViewerHardCopySettingsEditor1.TabIndex = 0;
      this.boreViewerHardCopySettingsEditor1.UseFixedRatio = false;
      //
      // tabDiscriminators
      //
      this.tabDiscriminators.Controls.Add(this.rosePlotCurveDiscriminatorSettings);
      this.tabDiscriminators.Location = new System.Drawing.Point(4, 22);
      this.tabDiscriminators.Name = "tabDiscriminators";
      this.tabDiscriminators.Padding = new System.Windows.Forms.Padding(3);
      this.tabDiscriminators.Size = new System.Drawing.Size(506, 504);
      this.tabDiscriminators.TabIndex = 7;
      this.tabDiscriminators.Text = "Discriminators";
      this.tabDiscriminators.UseVisualStyleBackColor = true;
      //
      // rosePlotCurveDiscriminatorSettings
      //
      this.rosePlotCurveDiscriminatorSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.rosePlotCurveDiscriminatorSettings.Location = new System.Drawing.Point(0, 0);
      this.rosePlotCurveDiscriminatorSettings.Name = "rosePlotCurveDiscriminatorSettings";
      this.rosePlotCurveDiscriminatorSettings.Size = new System.Drawing.Size(410, 540);
      this.rosePlotCurveDiscriminatorSettings.TabIndex = 0;
      //
      // ButtonPanel
      //
      this.ButtonPanel.Controls.Add(this.btnOK);
      this.ButtonPanel.Controls.Add(this.btnCancel);
      this.ButtonPanel.Controls.Add(this.btnApply);
      this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.ButtonPanel.Location = new System.Drawing.Point(10, 542);
      this.ButtonPanel.Name = "ButtonPanel";
      this.ButtonPanel.Size = new System.Drawing.Size(514, 40);
      this.ButtonPanel.TabIndex = 7;
      //
      // RosePlotCurveSettingsForm
      //
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(534, 582);
      this.Controls.Add(this.tabControl);
      this.Controls.Add(this.ButtonPanel);
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(534, 582);
      this.Name = "RosePlotCurveSettingsForm";
      this.Padding = new System.Windows.Forms.Padding(10, 12, 10, 0);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Rose Plot Settings";
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.RosePlotCurveSettingsForm_HelpButtonClicked);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RosePlotCurveSettingsForm_HelpRequested);
      this.TabPlotSettings.ResumeLayout(false);
      this.tabControl.ResumeLayout(false);
      this.tabInteractionSettings.ResumeLayout(false);
      this.TabDisplaySettings.ResumeLayout(false);
      this.tabHardCopySettings.ResumeLayout(false);
      this.ButtonPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.TabPage TabPlotSettings;
    private System.Windows.Forms.TabControl tabControl;
    private FENVITEC.IP.Charting.PolarPlot.PolarPlotDrawingSettingsEditor polarPlotDrawingSettingsEditor1;
    private System.Windows.Forms.TabPage TabDisplaySettings;
    private FENVITEC.IP.Charting.RosePlotCurve.Controls.RosePlotCurveDisplaySettingsEditor rosePlotCurveDisplaySettingsControl;
    private FENVITEC.IP.Charting.RosePlotCurve.Controls.RosePlotCurveInteractionSettingsEditor rosePlotCurveInteractionSettingsControl;
    private FENVITEC.IP.Charting.RosePlotCurve.Controls.RosePlotCurveDiscriminatorSettings rosePlotCurveDiscriminatorSettings;
    private HardCopySettingsEditor boreViewerHardCopySettingsEditor1;
    private System.Windows.Forms.Panel ButtonPanel;
    private System.Windows.Forms.TabPage tabInteractionSettings;
    private System.Windows.Forms.TabPage tabHardCopySettings;
    private System.Windows.Forms.TabPage tabDiscriminators;
  }
}

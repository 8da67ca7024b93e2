using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.WinForms.Components.ListViews;

namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    partial class HistogramPlotDepthsEditor
    {
        private IContainer components;
        private GroupBox grpDepths;
        private Panel zonePanel;
        private ZoneListView zoneList;
        private Label lblZones;
        private CheckBox chkZones;
        private ErrorProvider errorProvider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HistogramPlotDepthsEditor));
            this.grpDepths = new GroupBox();
            this.zonePanel = new Panel();
            this.zoneList = new ZoneListView();
            this.lblZones = new Label();
            this.chkZones = new CheckBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.grpDepths.SuspendLayout();
            this.zonePanel.SuspendLayout();
            ((ISupportInitialize)this.errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // grpDepths
            // 
            this.grpDepths.Controls.Add(this.chkZones);
            this.grpDepths.Controls.Add(this.zonePanel);
            this.grpDepths.Location = new Point(4, 4);
            this.grpDepths.Name = "grpDepths";
            this.grpDepths.Size = new Size(352, 273);
            this.grpDepths.TabIndex = 0;
            this.grpDepths.TabStop = false;
            this.grpDepths.Text = "Depth";
            // 
            // zonePanel
            // 
            this.zonePanel.Controls.Add(this.zoneList);
            this.zonePanel.Controls.Add(this.lblZones);
            this.errorProvider1.SetIconAlignment(this.zonePanel, ErrorIconAlignment.TopLeft);
            this.zonePanel.Location = new Point(28, 44);
            this.zonePanel.Name = "zonePanel";
            this.zonePanel.Size = new Size(318, 223);
            this.zonePanel.TabIndex = 1;
            // 
            // zoneList
            // 
            this.zoneList.CheckBoxes = true;
            this.zoneList.FullRowSelect = true;
            this.zoneList.Location = new Point(57, 12);
            this.zoneList.Name = "zoneList";
            this.zoneList.OwnerDraw = true;
            this.zoneList.SelectedZoneNames = (List<string>)resources.GetObject("zoneList.SelectedZoneNames");
            this.zoneList.Size = new Size(248, 197);
            this.zoneList.TabIndex = 1;
            this.zoneList.UseCompatibleStateImageBehavior = false;
            this.zoneList.View = View.Details;
            this.zoneList.ZoneSet = (IZoneSet)null;
            this.zoneList.ItemChecked += new ItemCheckedEventHandler(this.listZones_ItemChecked);
            this.zoneList.Validating += new CancelEventHandler(this.listZones_Validating);
            // 
            // lblZones
            // 
            this.lblZones.AutoSize = true;
            this.lblZones.Location = new Point(13, 12);
            this.lblZones.Name = "lblZones";
            this.lblZones.Size = new Size(37, 13);
            this.lblZones.TabIndex = 0;
            this.lblZones.Text = "Zones";
            // 
            // chkZones
            // 
            this.chkZones.AutoSize = true;
            this.chkZones.Location = new Point(7, 20);
            this.chkZones.Name = "chkZones";
            this.chkZones.Size = new Size(106, 17);
            this.chkZones.TabIndex = 2;
            this.chkZones.Text = "Analysis by Zone";
            this.chkZones.UseVisualStyleBackColor = true;
            this.chkZones.CheckedChanged += new System.EventHandler(this.chkZones_CheckedChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // HistogramPlotDepthsEditor
            // 
            this.Controls.Add(this.grpDepths);
            this.Name = "HistogramPlotDepthsEditor";
            this.Size = new Size(359, 289);
            this.grpDepths.ResumeLayout(false);
            this.grpDepths.PerformLayout();
            this.zonePanel.ResumeLayout(false);
            this.zonePanel.PerformLayout();
            ((ISupportInitialize)this.errorProvider1).EndInit();
            this.ResumeLayout(false);
        }
    }
}

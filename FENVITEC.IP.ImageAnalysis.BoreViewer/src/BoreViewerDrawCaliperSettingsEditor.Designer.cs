using System.Windows.Forms;
namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    partial class BoreViewerDrawCaliperSettingsEditor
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
            this.caliperCheckBoxList = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // caliperCheckBoxList
            // 
            this.caliperCheckBoxList.FormattingEnabled = true;
            this.caliperCheckBoxList.Location = new System.Drawing.Point(4, 18);
            this.caliperCheckBoxList.Name = "caliperCheckBoxList";
            this.caliperCheckBoxList.Size = new System.Drawing.Size(411, 244);
            this.caliperCheckBoxList.TabIndex = 0;
            // 
            // BoreViewerDrawCaliperSettingsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caliperCheckBoxList);
            this.Name = "BoreViewerDrawCaliperSettingsEditor";
            this.Size = new System.Drawing.Size(430, 284);
            this.Tag = "MiniPlotHide";
            this.ResumeLayout(false);

        }

        private CheckedListBox caliperCheckBoxList;
        #endregion
    }
}

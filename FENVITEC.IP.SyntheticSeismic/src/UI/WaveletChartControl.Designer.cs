using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace FENVITEC.IP.SyntheticSeismic.UI {
    partial class WaveletChartControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        private Steema.TeeChart.TChart waveletChart;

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
            this.waveletChart = new Steema.TeeChart.TChart();
            this.SuspendLayout();
            // 
            // waveletChart
            // 
            this.waveletChart.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.waveletChart.Aspect.SmoothingMode = SmoothingMode.AntiAlias;
            this.waveletChart.Aspect.ZOffset = 0;
            this.waveletChart.Cursor = Cursors.Default;
            this.waveletChart.Location = new System.Drawing.Point(0, 0);
            this.waveletChart.Name = "waveletChart";
            this.waveletChart.Panel.Bevel.Inner = Steema.TeeChart.Drawing.BevelStyles.Raised;
            this.waveletChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.waveletChart.Panel.Pen.Width = 0;
            this.waveletChart.Size = new System.Drawing.Size(542, 354);
            this.waveletChart.TabIndex = 0;
            this.waveletChart.Walls.Back.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.waveletChart.Walls.Back.Pen.Visible = false;
            // 
            // WaveletChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.waveletChart);
            this.Name = "WaveletChartControl";
            this.Size = new System.Drawing.Size(542, 354);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

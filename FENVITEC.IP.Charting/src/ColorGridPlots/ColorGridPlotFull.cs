using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.MiniPlots;

namespace FENVITEC.IP.Charting.ColorGridPlots
{
	/// <summary>
	/// Editor wrapper that creates the settings and passes itself as the editor to both the
	/// settings and the inner plot.
	/// </summary>
	public class ColorGridPlotFull : System.Windows.Forms.UserControl, IMiniPlotEditor
    {
        private ColorGridSettings _colorGridSettings;
        private System.ComponentModel.IContainer components;
        private ColorGridPlot colorGridPlot;
        private Panel panel1;

		public ColorGridPlotFull(IMiniPlotDrawingSettings drawingSettings,
            string description,
            string subDescription )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Created after InitializeComponent, because colorGridPlot only exists from that
            // point.
            _colorGridSettings = new ColorGridSettings(this, drawingSettings);

            colorGridPlot.Initialise(this, _colorGridSettings,
                description,
                subDescription);
            // The plot is shown as an image straight after construction.
            colorGridPlot.UpdatePlot();
        }

        public ColorGridPlot ColorGridPlot
        {
            get
            {
                return colorGridPlot;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.colorGridPlot = new FENVITEC.IP.Charting.ColorGridPlots.ColorGridPlot();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorGridPlot
            // 
            this.colorGridPlot.BackColor = System.Drawing.SystemColors.Control;
            this.colorGridPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorGridPlot.Location = new System.Drawing.Point(0, 0);
            this.colorGridPlot.Name = "colorGridPlot";
            this.colorGridPlot.Size = new System.Drawing.Size(519, 321);
            this.colorGridPlot.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.colorGridPlot);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(519, 321);
            this.panel1.TabIndex = 0;
            // 
            // ColorGridPlotFull
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ColorGridPlotFull";
            this.Size = new System.Drawing.Size(519, 321);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region IMiniPlotEditor Members

        public System.Windows.Forms.Control GetControl()
        {
            // The editor's control is this wrapper, not the inner plot.
            return this;
        }

        /// <summary>
        /// Get the IMiniPlot object representing this editor.
        /// </summary>
        public IMiniPlot MiniPlot
        {
            get
            {
                return this.ColorGridPlot;
            }
        }

        /// <summary>
        /// Get the Quick Setup Page control for this plot in a dialog page.
        /// </summary>
        /// <returns>The Curve Quick Setup page control to be placed in a 
        ///   Well Template Quick Setup Page.</returns>
        public System.Windows.Forms.Control GetQuickSetupControl(API.IWell well)
        {
            // A new page is built on each call. It receives the same plot and settings references,
            // so changes made there apply to this plot.
            return new ColorGridQuickSetupControl(well, colorGridPlot, 
                colorGridPlot.ColorGridSettings);
        }

        #endregion
    }
}

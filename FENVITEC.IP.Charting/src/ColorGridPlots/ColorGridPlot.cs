/*
 * Hosts a colour-grid chart inside a user control by building a chart creator from
 * ColorGridSettings, wrapping it in a ChartMiniPlot, and docking that plot's control in panel1.
 * The plot has no settings until the settings constructor or Initialise runs. The members that use
 * the plot or its settings need one of those to have run first. UpdatePlot swaps the live chart
 * for a static bitmap snapshot in a PictureBox. The settings travel as XML text through the
 * serialise and load members.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Charting.MiniPlots;
using FENVITEC.IP.Utils;
using FENVITEC.IP.Charting.ChartFactory;
using Steema.TeeChart;

namespace FENVITEC.IP.Charting.ColorGridPlots
{
    public class ColorGridPlot : UserControl, IColorGridMiniPlot, IMiniPlot
    {
        /// <summary>
        /// Set by the settings constructor or Initialise.
        /// </summary>
        IMiniPlotEditor _miniPlotEditor;
        private Panel panel1;
        /// <summary>
        /// Builds the chart from the current settings; chartMiniPlot wraps it and supplies the
        /// hosted control, range bitmaps and header text.
        /// </summary>
        ColorGridCreateTChart creator;
        /// <summary>
        /// Stays null after the parameterless constructor, which is what Initialised reports.
        /// </summary>
        ColorGridSettings _settings;
        ChartMiniPlot chartMiniPlot;

        private Steema.TeeChart.TChart theChart;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves the plot uninitialised; ColorGridPlotFull follows it with Initialise.
        /// </summary>
        public ColorGridPlot()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Unlike Initialise, this passes a null settings argument through unchanged, and it skips
        /// clearing the panel because the panel is still empty here.
        /// </summary>
        public ColorGridPlot(IMiniPlotEditor miniPlotEditor,
            ColorGridSettings settings,
            string description,
            string subDescription) : this()
        {
            creator = new ColorGridCreateTChart(settings);
            chartMiniPlot = new ChartMiniPlot(creator, description, subDescription);
            _miniPlotEditor = miniPlotEditor;
            _settings = settings;
            Control actualControl = chartMiniPlot.GetControl();
            actualControl.Dock = DockStyle.Fill;
            panel1.Controls.Add(actualControl);
        }

        public ColorGridSettings ColorGridSettings
        {
            get
            {
                return _settings;
            }
        }
        public bool Initialised
        {
            get
            {
                return !(_settings == null);
            }
        }

        public void Initialise(IMiniPlotEditor miniPlotEditor,
            ColorGridSettings settings,
            string description, 
            string subDescription)
        {
            // A null argument is replaced by default settings, so Initialised is always true after
            // this call.
            if (settings == null)
            {
                settings = new ColorGridSettings();
            }
            creator = new ColorGridCreateTChart(settings);
            chartMiniPlot = new ChartMiniPlot(creator, description, subDescription);
            _miniPlotEditor = miniPlotEditor;
            _settings = settings;
            Control actualControl = chartMiniPlot.GetControl();
            actualControl.Dock = DockStyle.Fill;
            // Clearing first keeps repeated calls from stacking chart controls in the panel.
            panel1.Controls.Clear();
            panel1.Controls.Add(actualControl);
        }

        public void UpdatePlot()
        {
            // The controls are copied out so the panel can be cleared and the old picture boxes
            // still disposed afterwards.
            Control[] previous = new Control[panel1.Controls.Count];
            panel1.Controls.CopyTo(previous, 0);
            panel1.Controls.Clear();
            foreach (Control old in previous)
            {
                // Only picture boxes from earlier UpdatePlot calls are disposed; any other control
                // is just detached.
                PictureBox oldBox = old as PictureBox;
                if (oldBox != null)
                {
                    // The image is detached and disposed separately, which releases the old
                    // snapshot's bitmap memory.
                    Image oldImage = oldBox.Image;
                    oldBox.Image = null;
                    oldBox.Dispose();
                    if (oldImage != null)
                    {
                        oldImage.Dispose();
                    }
                }
            }
            TChart chart = chartMiniPlot.GetControl() as TChart;
            // If the hosted control is not a TChart, the panel stays empty.
            if (chart == null)
            {
                return;
            }
            PictureBox pictureBoxWithControl = new PictureBox();
            pictureBoxWithControl.Dock = DockStyle.Fill;
            // A later resize stretches this fixed bitmap rather than redrawing it.
            pictureBoxWithControl.SizeMode = PictureBoxSizeMode.StretchImage;
            // The box is added before rendering so its docked size supplies the bitmap width and
            // height.
            panel1.Controls.Add(pictureBoxWithControl);
            
            pictureBoxWithControl.Image = chart.Chart.Bitmap(
                                        pictureBoxWithControl.Width,
                                        pictureBoxWithControl.Height,
                                        System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            this.Refresh();
        }

        public void LoadSettingsFromSingleLineString(string xml)
        {
            // Needs _settings to be set, and passes this control to the deserialiser along with
            // the text.
            _settings.DeserialiseSettings(xml, this);
        }

        public void LoadSettingsFromFile(string fileName)
        {
            _settings.DeserialiseSettingsFromFile(fileName, this);
        }

        public Bitmap GetBitmapForRange(BitmapDimensions bitmapDimensions, double topDepth, double bottomDepth)
        {
            return chartMiniPlot.GetBitmapForRange(bitmapDimensions, topDepth, bottomDepth, true);
        }

        public string SettingsAsSingleLineString
        {
            get
            {
                if (Initialised)
                {
                    return PlotFriendlyXmlSerialization.SerializeAsXML(_settings);
                }
                // An uninitialised plot yields an empty string rather than null.
                return "";
            }
        }

        public string LogPlotHeaderDescription
        {
            get
            {
                // A non-empty curve name in the settings overrides the description from the plot.
                if (!string.IsNullOrEmpty(_settings.CurveName))
                {
                    return _settings.CurveName;
                }
                return chartMiniPlot.LogPlotHeaderDescription;
            }
        }

        public string LogPlotHeaderSubDescription
        {
            get
            {
                return chartMiniPlot.LogPlotHeaderSubDescription;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on an explicit Dispose, not when the finalizer
            // runs.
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
        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.theChart = new Steema.TeeChart.TChart();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 150);
            this.panel1.TabIndex = 0;
            // 
            // theChart
            // 
            this.theChart.Axes.Depth.LabelsAsSeriesTitles = true;
            this.theChart.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.theChart.Location = new System.Drawing.Point(0, 0);
            this.theChart.Name = "theChart";
            this.theChart.Size = new System.Drawing.Size(400, 250);
            this.theChart.TabIndex = 0;
            // 
            // ColorGridPlot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ColorGridPlot";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

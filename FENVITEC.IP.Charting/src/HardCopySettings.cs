#region

using FENVITEC.IP.Assets;
using FENVITEC.IP.Assets.Scripting;
using FENVITEC.IP.Logplot;
using FENVITEC.IP.Logplot.Display.Attributes;
using FENVITEC.IP.Logplot.Forms;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.HardCopyPlot;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;
using System.Xml.Serialization;

#endregion

namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// This class is used to serialize settings specific to the printing/copying of attribute plots.
    /// </summary>
    public class HardCopySettings : IHardCopySettings
    {
        /// <summary>
        /// The maximum width for a print job, in inches.
        /// </summary>
        public const double MaximumWidthInches = 50;
        /// <summary>
        /// The maximum height for a print job, in inches.
        /// </summary>
        public const double MaximumHeightInches = 50;
        /// <summary>
        /// The minimum width for a print job, in inches.
        /// </summary>
        public const double MinimumWidthInches = 0.5;
        /// <summary>
        /// The minimum height for a print job, in inches.
        /// </summary>
        public const double MinimumHeightInches = 0.5;

        /// <summary>
        /// The chart mode for the print job.
        /// </summary>
        private AppConstants.Logplot.ChartMode chartMode;
        /// <summary>
        /// The width of the print job, in length units.
        /// </summary>
        private Scalar width = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), 5);
        /// <summary>
        /// The height of the print job, in length units.
        /// </summary>
        private Scalar height = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), 5);
        /// <summary>
        /// Initializes a new instance of the HardCopySettings class. 
        /// </summary>
        public HardCopySettings()
        {
        }
        /// <summary>
        /// Initializes a new instance of the HardCopySettings class. 
        /// </summary>
        /// <param name="chartMode">The chart mode for the print job.</param>
        public HardCopySettings(AppConstants.Logplot.ChartMode chartMode)
        {
            // Width and height keep their 5-inch defaults, and header and footer drawing stays on.
            this.chartMode = chartMode;
        }

        /// <summary>
        /// Gets or sets the chart mode for the print job.
        /// </summary>
        [XmlIgnore]
        public AppConstants.Logplot.ChartMode ChartMode
        {
            get { return this.chartMode; }
            set { this.chartMode = value; }
        }

        /// <summary>
        /// Gets or sets the width of the print job, in length units.
        /// </summary>
        [XmlIgnore]
        public Scalar Width
        {
            get { return width; }
            set
            {
                // Only the upper limit is checked here, so a width under MinimumWidthInches set
                // through this property is kept as is; only WidthInches clamps to both bounds. A
                // value over the limit is dropped silently and the old width stays.
                if (value.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches)) <= MaximumWidthInches)
                    width = value;
            }
        }
        /// <summary>
        /// Gets or sets the height of the print job, in length units.
        /// </summary>
        [XmlIgnore]
        public Scalar Height
        {
            get { return height; }
            set
            {
                // As with Width, only the 50-inch maximum is enforced, and an oversized value is
                // ignored rather than clamped. Set HeightInches to get clamping at both ends.
                if (value.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches)) <= MaximumHeightInches)
                    height = value;
            }
        }

        /// <summary>
        /// Whether the header will be drawn on the print job.
        /// </summary>
        private bool drawHeader = true;
        /// <summary>
        /// Whether the footer will be drawn on the print job.
        /// </summary>
        private bool drawFooter = true;
        /// <summary>
        /// Gets or sets the width of the print job, in inches.
        /// </summary>
        public double WidthInches
        {
            get { return width.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches)); }
            set
            {
                // Clamps into [0.5, 50] inches, so 60 gives 50 and 0.1 gives 0.5, and always
                // stores the result in inches. Any unit chosen earlier through WidthUnit is
                // replaced.
                if (value > MaximumWidthInches)
                    Width = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), MaximumWidthInches);
                else if (value < MinimumWidthInches)
                    Width = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), MinimumWidthInches);
                else
                    Width = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), value);
            }
        }
        /// <summary>
        /// Gets or sets the length unit type stored for the width of the print job.
        /// </summary>
        public UnitCatalogue.UnitTypes WidthUnit
        {
            get { return this.width.Unit.Type; }
            // Only the unit is swapped on the existing Scalar. Whether the stored number is
            // converted depends on Scalar, so setting WidthUnit after WidthInches while
            // deserializing can change the physical width.
            set { this.width.Unit = UnitCatalogue.GetUnit(value); }
        }
        /// <summary>
        /// Gets or sets the height of the print job, in inches.
        /// </summary>
        public double HeightInches
        {
            get { return height.GetValue(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches)); }
            set
            {
                // Same clamping as WidthInches, into [0.5, 50] inches, stored in inches.
                if (value > MaximumHeightInches)
                    Height = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), MaximumHeightInches);
                else if (value < MinimumHeightInches)
                    Height = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), MinimumHeightInches);
                else
                    Height = new Scalar(UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Inches), value);
            }
        }
        /// <summary>
        /// Gets or sets the length unit type stored for the height of the print job.
        /// </summary>
        public UnitCatalogue.UnitTypes HeightUnit
        {
            get { return this.height.Unit.Type; }
            // Swaps only the unit of the stored height, in the same way as WidthUnit.
            set { this.height.Unit = UnitCatalogue.GetUnit(value); }
        }

        /// <summary>
        /// Gets or sets whether the header will be drawn on the print job.
        /// Template plots do not include headers, so the method checks for our ChartMode.
        /// </summary>
        public bool DrawHeader
        {
            // Template mode always reports false, but the stored flag is kept. Switching back to
            // another mode makes the earlier choice take effect again.
            get { return this.chartMode == AppConstants.Logplot.ChartMode.Template ? false : this.drawHeader; }
            set { this.drawHeader = value; }
        }
        /// <summary>
        /// Gets or sets whether the footer will be drawn on the print job.
        /// Template plots do not include footers, so the method checks for our ChartMode.
        /// </summary>
        public bool DrawFooter
        {
            // Template mode always reports false, while the stored flag is kept for other modes.
            get { return this.chartMode == AppConstants.Logplot.ChartMode.Template ? false : this.drawFooter; }
            set { this.drawFooter = value; }
        }
        /// <summary>
        /// Sets the chart mode of this instance.
        /// </summary>
        /// <param name="chartMode">The chart mode for the print job.</param>
        public void Fixup(AppConstants.Logplot.ChartMode chartMode)
        {
            // ChartMode carries XmlIgnore and is not restored by deserialization, so call this
            // after loading to set it again. Until then DrawHeader and DrawFooter are judged
            // against the default mode.
            this.chartMode = chartMode;
        }
    }
}

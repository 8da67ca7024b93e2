/*
 * Holds the options a polar plot is drawn with (scale limits, paddings, gridlines, ticks, labels,
 * colours and fonts) and keeps one shared dirty flag that records whether any of them changed
 * since the last redraw. The scale limits can be computed from a PolarPlotDataCollection, supplied
 * either by the constructor or by Fixup. ScaleDirection, ScaleSize and ReferenceCircleSize read
 * the limits through their properties, so computed limits flow into them too. The type is built
 * for XmlSerializer: it has a parameterless constructor, fonts are stored as name and size, and
 * padding is stored through PaddingPixels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using FENVITEC.IP.Services.Interfaces.PolarPlot;

namespace FENVITEC.IP.Charting.PolarPlot
{
    /// <summary>
    /// Display settings for a polar plot. Each setter sets Dirty only when the value actually
    /// changes; callers clear the flag after redrawing. Colours are serialized through their ARGB
    /// integer twins, while the Color properties are XmlIgnore'd.
    /// </summary>
    public class PolarPlotDrawingSettings : IPolarPlotDrawingSettings
    {
        /// <summary>
        /// ScaleDirection returns only Ascending or Descending; nothing in this class produces
        /// None.
        /// </summary>
        public enum Direction { None, Ascending, Descending };
        /// <summary>
        /// Factor used to determine the default scales
        /// </summary>
        static double automaticScaleContainmentFactor = .1;
        /// <summary>
        /// Defaults to 0. The other pixel settings start at non-zero values.
        /// </summary>
        private int gapBetweenLabels;   // in pixels
        private bool customFirstLabel;
        private bool displayRadialLineLabels;
        /// <summary>
        /// Both automatic flags default to false, so a new instance reports the stored limits 0 and
        /// 7 until a flag is turned on.
        /// </summary>
        private bool automaticMinimumScale;
        private bool automaticMaximumScale;
        private double scaleMinimum;
        /// <summary>
        /// With scaleMinimum at 0, this default gives an ascending scale with ScaleSize 7 and
        /// ReferenceCircleSize 14.
        /// </summary>
        private double scaleMaximum = 7;
        /// <summary>
        /// Starts false. It is raised only by setters that see a change, by the Dirty setter and by
        /// Fixup; nothing in this class lowers it.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Automatic ScaleMinimum and ScaleMaximum read from this collection. With the
        /// parameterless constructor it stays null until Fixup is called, and reading either limit
        /// with its automatic flag set then throws.
        /// </summary>
        private PolarPlotDataCollection dataCollection;

        /// <summary>
        /// XmlSerializer needs this constructor. It leaves dataCollection null, so a deserialized
        /// instance needs Fixup before an automatic limit is read.
        /// </summary>
        public PolarPlotDrawingSettings()
        {
        }

        public PolarPlotDrawingSettings(PolarPlotDataCollection dataCollection)
        {
            // Passing null here leaves the instance in the same state as the parameterless
            // constructor.
            this.dataCollection = dataCollection;
        }

        #region Plot Border
        private Color plotBorderColor = Color.Black;
        private bool displayPlotBorder = true;

        public bool DisplayPlotBorder
        {
            get { return displayPlotBorder; }
            set
            {
                // The value is compared before it is assigned, so writing back the current value
                // leaves Dirty unchanged. Deserialization writes values back in this way. Most
                // setters below follow the same pattern.
                if (displayPlotBorder != value)
                {
                    dirty = true;
                }
                displayPlotBorder = value;
            }
        }
        #endregion

        #region Axes
        /// <summary>
        /// Equal limits report Descending.
        /// </summary>
        [XmlIgnore]
        public Direction ScaleDirection
        {
            get
            {
                // This reads the ScaleMaximum and ScaleMinimum properties, not the fields, so
                // automatic limits decide the direction. For example, with data from 2 to 12 and
                // both flags on, the limits are 1 and 13, which gives Ascending.
                if (ScaleMaximum > ScaleMinimum)
                    return Direction.Ascending;
                else
                    return Direction.Descending;
            }
        }
        #endregion

        #region Line/Circle Labels
        /// <summary>
        /// Because of XmlIgnore, the custom first label and its text are not persisted; after
        /// loading they return to false and an empty string.
        /// </summary>
        [XmlIgnore]
        public bool CustomFirstLabel
        {
            get { return customFirstLabel; }
            set {
                if (customFirstLabel != value)
                {
                    dirty = true;
                }
                customFirstLabel = value;
            }
        }

        /// <summary>
        /// Strings are compared by value with != here, so assigning an equal string held in a
        /// different instance does not mark the settings dirty.
        /// </summary>
        private string customFirstLabelText = "";
        [XmlIgnore]
        public string CustomFirstLabelText
        {
            get { return customFirstLabelText; }
            set {
                if (customFirstLabelText != value)
                {
                    dirty = true;
                }
                customFirstLabelText = value;
            }
        }
        #endregion

        /// <summary>
        /// This setter assigns without comparing. Setting it to false acknowledges a redraw, and
        /// setting it to true forces the next one.
        /// </summary>
        [XmlIgnore]
        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }

        #region Scale

        public bool AutomaticMinimumScale
        {
            // Turning the flag on only changes what ScaleMinimum returns; the stored scaleMinimum
            // is kept and comes back when the flag is turned off.
            get { return automaticMinimumScale; }
            set {
                if (automaticMinimumScale != value)
                {
                    dirty = true;
                }
                automaticMinimumScale = value;
            }
        }

        public bool AutomaticMaximumScale
        {
            get { return automaticMaximumScale; }
            set {
                if (automaticMaximumScale != value)
                {
                    dirty = true;
                }
                automaticMaximumScale = value; 
            }
        }

        [XmlIgnore]
        public double ScaleSize
        {
            // Uses the absolute difference, so the size is positive for both ascending and
            // descending scales.
            get { return Math.Abs(ScaleMaximum - ScaleMinimum); }
        }

        [XmlIgnore]
        public double ReferenceCircleSize
        {
            // Twice the scale span. For the default limits 0 to 7 this gives 14.
            get { return ScaleSize * 2; }
        }

        /// <summary>
        /// With the automatic flag set and data present, returns the minimum data value less 10% of
        /// the range, clamped at 0. Otherwise returns the stored value.
        /// </summary>
        public double ScaleMinimum
        {
            get
            {
                // The && short-circuits, so when the flag is off dataCollection is never read and
                // may be null. When there are no data points, the stored value is used even if the
                // flag is on.
                if (automaticMinimumScale && dataCollection.DataCount > 0)
                {
                    double range = dataCollection.MaximumValue - dataCollection.MinimumValue;
                    // Worked example: data from 2 to 12 gives a range of 10, so the suggestion is
                    // 2 - 10 * 0.1 = 1. Data from 0.5 to 12 gives 0.5 - 1.15 = -0.65, which is
                    // clamped to 0. When all values are equal, the range is 0 and the suggestion
                    // is the data minimum itself.
                    double seggestedMinimum = dataCollection.MinimumValue - (range * automaticScaleContainmentFactor);
                    if (seggestedMinimum < 0)
                        seggestedMinimum = 0;
                    // Only the setter rounds, so an automatic limit can have more than two
                    // decimals.
                    return seggestedMinimum;
                }
                else
                    return scaleMinimum;
            }
            set
            {
                // The calculations to place input on the screen really don't work right
                // for numbers considerably smaller than 1.  We'll round.
                value = Math.Round(value, 2);
                // The comparison uses the rounded value. If 3.00 is stored, setting 3.001 rounds
                // to 3.00 and does not mark the settings dirty.
                if (scaleMinimum != value)
                {
                    dirty = true;
                }
                scaleMinimum = value;
            }
        }

        public double ScaleMaximum
        {
            get
            {
                // Unlike the minimum, the automatic maximum is not clamped.
                if (automaticMaximumScale && dataCollection.DataCount > 0)
                {
                    double range = dataCollection.MaximumValue - dataCollection.MinimumValue;
                    // Worked example: data from 2 to 12 gives 12 + 10 * 0.1 = 13. With negative
                    // data or a zero range, the result can be negative or equal to the data
                    // maximum.
                    double seggestedMaximum = dataCollection.MaximumValue + (range * automaticScaleContainmentFactor);
                    return seggestedMaximum;
                }
                else
                    return scaleMaximum;
            }
            set
            {
                // The calculations to place input on the screen really don't work right
                // for numbers considerably smaller than 1.  We'll round.
                value = Math.Round(value, 2);
                // The same rule holds here: the rounded value is compared and stored. So 6.999 is
                // stored as 7.0, and if 7.0 is already stored, nothing is marked dirty.
                if (scaleMaximum != value)
                {
                    dirty = true;
                }
                // XmlSerializer writes ScaleMaximum and ScaleMinimum through their getters. With
                // an automatic flag on and data present, the computed limit is the value written
                // out.
                scaleMaximum = value;
            }
        }
        #endregion

        private int padding = 10;   // in pixels
        [XmlIgnore]
        public int Padding
        {
            get
            {
                // The label width is added only when radiating labels are shown. With them hidden,
                // the raw pixel value is returned.
                if (displayRadiatingLabels)
                {
                    // Use the baffling Graphics.MeasureString() method in place of string.length,
                    // because that's the width which will be used to draw the string when we go live.
                    using (Bitmap bitmap = new Bitmap(1, 1))
                    using (Graphics graphics = Graphics.FromImage(bitmap))
                    using (Font font = Font)
                    {
                        // Ceiling rounds a fractional width up to whole pixels. For example, a
                        // measured width of 17.2 becomes 18, so the default padding of 10 gives
                        // 28.
                        int labelWidth = Convert.ToInt32(Math.Ceiling(graphics.MeasureString("000", font).Width));  // "000" = 90 degrees of left/right radiating label
                        return padding + labelWidth;
                    }
                }
                else
                    return padding;
            }
            set
            {
                // The setter stores the raw value without the label width. Reading Padding right
                // after setting it can therefore return more than was set.
                if (padding != value)
                {
                    dirty = true;
                }
                padding = value;
            }
        }
        
        /// <summary>
        /// Needed for the XSerializer. If Padding returned a value > 'value' this would result in a 
        /// Padding value that could not be re-loaded when de-serializing.
        /// </summary>
        public int PaddingPixels 
        {
            get
            {
                // This reads the field directly, so the serialized value never includes the
                // measured label width.
                return this.padding;
            }
            set
            {
                // The value goes through Padding, so loading it marks the settings dirty only when
                // it differs from the current padding.
                this.Padding = value;
            }
        }

        private int radialLineLabelPadding = 5; // in pixels

        public int RadialLineLabelPadding
        {
            get { return radialLineLabelPadding; }
            set
            {
                if (radialLineLabelPadding != value)
                {
                    dirty = true;
                }
                radialLineLabelPadding = value;
            }
        }

        private int radialLineCalloutPadding = 10;  // in pixels

        public int RadialLineCalloutPadding
        {
            get { return radialLineCalloutPadding; }
            set
            {
                if (radialLineCalloutPadding != value)
                {
                    dirty = true;
                }
                radialLineCalloutPadding = value;
            }
        }

        public bool DisplayRadialLineLabels
        {
            get { return displayRadialLineLabels; }
            set
            {
                if (displayRadialLineLabels != value)
                {
                    dirty = true;
                }
                displayRadialLineLabels = value;
            }                
        }

        private int radialLineLabelMargin = 50; // in pixels

        public int RadialLineLabelMargin
        {
            get
            {
                return radialLineLabelMargin;
            }
            set
            {
                if (radialLineLabelMargin != value)
                {
                    dirty = true;
                }
                radialLineLabelMargin = value;
            }
        }

        private bool displayRadiatingLabels = true;
        public bool DisplayRadiatingLabels
        {
            get
            {
                return displayRadiatingLabels;
            }
            set
            {
                if (displayRadiatingLabels != value)
                {
                    dirty = true;
                }
                displayRadiatingLabels = value;
            }
        }

        private bool displayRadiatingTicks = true;
        public bool DisplayRadiatingTicks
        {
            get { return displayRadiatingTicks; }
            set
            {
                if (displayRadiatingTicks != value)
                {
                    dirty = true;
                }
                displayRadiatingTicks = value;
            }
        }

        private bool displayScale = true;
        public bool DisplayScale
        {
            get {
                return displayScale; }
            set
            {
                if (displayScale != value)
                {
                    dirty = true;
                }
                displayScale = value;
            }
        }

        private bool displayRadialGridlines = true;
        public bool DisplayRadialGridlines
        {
            get { return displayRadialGridlines; }
            set { 
                if (displayRadialGridlines != value)
                {
                    dirty = true;
                }
                displayRadialGridlines = value;
            }
        }

        private bool displayCircularGridlines = true;
        public bool DisplayCircularGridlines
        {
            get { return displayCircularGridlines; }
            set
            {
                if (displayCircularGridlines != value)
                {
                    dirty = true;
                }
                displayCircularGridlines = value;
            }


        }

        private double scaleStep = 1;
        /// <summary>
        /// Any double is accepted, including zero or negative values, and it is stored unrounded,
        /// unlike the scale limits.
        /// </summary>
        public double ScaleStep
        {
            get
            {
                return scaleStep;
            }
            set
            {
                if (scaleStep != value)
                {
                    dirty = true;
                }
                scaleStep = value;
            }
        }

        /// <summary>
        /// This is a .NET numeric format string; the default "F1" shows one decimal, so 2.25 might
        /// display as "2.3".
        /// </summary>
        private string scaleLabelFormat = "F1";
        public string ScaleLabelFormat
        {
            get { return scaleLabelFormat; }
            set
            {
                if (scaleLabelFormat != value)
                {
                    dirty = true;
                }
                scaleLabelFormat = value;
            }
        }

        #region Backgrounds/fonts
        [XmlIgnore]
        public Color PlotBorderColor
        {
            get
            {
                return plotBorderColor;
            }
            set
            {
                // Color equality compares the known-colour state and the name as well as the ARGB
                // value. Two colours with the same channels can therefore still count as a change.
                if (plotBorderColor != value)
                {
                    dirty = true;
                }
                plotBorderColor = value;
            }
        }

        public int OuterCircleColorARGB
        {
            get
            {
                // Serializes PlotBorderColor as a 32-bit integer whose bytes are alpha, red, green
                // and blue.
                return plotBorderColor.ToArgb();
            }
            set
            {
                // Color.FromArgb returns an unnamed colour. Loading the default Black through this
                // property therefore marks the settings dirty, even though the ARGB value matches.
                PlotBorderColor = Color.FromArgb(value);
            }
        }

        private Color plotFillColor = Color.White;
        [XmlIgnore]
        public Color PlotFillColor
        {
            get { return plotFillColor; }
            set
            {
                if (plotFillColor != value)
                {
                    dirty = true;
                }
                plotFillColor = value;
            }
        }

        private bool fillGrid = true;
        public bool FillGrid
        {
            get { return fillGrid; }
            set
            {
                if (fillGrid != value)
                {
                    dirty = true;
                }
                fillGrid = value;
            }
        }

        public int PlotFillColorARGB
        {
            get
            {
                return plotFillColor.ToArgb();
            }
            set
            {
                // The assignment goes through PlotFillColor so that dirty tracking applies. The
                // same is true of every ARGB setter in this class.
                PlotFillColor = Color.FromArgb(value);
            }
        }

        private Color backGroundColor = Color.White;
        [XmlIgnore]
        public Color BackGroundColor
        {
            get
            {
                return backGroundColor;
            }
            set
            {
                if (backGroundColor != value)
                {
                    dirty = true;
                }
                backGroundColor = value;
            }
        }

        public int BackGroundColorARGB
        {
            get
            {
                return backGroundColor.ToArgb();
            }
            set
            {
                BackGroundColor = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// Returns a new Font on each read, and the caller owns and disposes it. The setter copies
        /// only the name and size; the style is dropped.
        /// </summary>
        [XmlIgnore]
        public Font Font
        {
            get
            {
                // Each read creates a new GDI+ font handle. A caller that reads this repeatedly
                // without disposing the results holds one handle per read.
                return new Font(fontName, fontSize);
            }
            set
            {
                // A null value throws here, because value.Name is read first. The settings become
                // dirty if either the name or the size differs.
                if (fontName != value.Name)
                {
                    dirty = true;
                }
                if (fontSize != value.Size)
                {
                    dirty = true; ;
                }
                // Only the name and size are kept. The unit and style of the supplied font are
                // dropped, and Size is stored in whatever unit that font uses.
                fontName = value.Name;
                fontSize = value.Size;
            }
        }

        private string fontName = "Tahoma";
        public string FontName
        {
            get { return fontName; }
            set
            {
                if (fontName != value)
                {
                    dirty = true;
                }
                fontName = value;
            }
        }

        private float fontSize = 8;
        public float FontSize
        {
            get { return fontSize; }
            set
            {
                if (fontSize != value)
                {
                    dirty = true;
                }
                fontSize = value;
            }
        }

        [XmlIgnore]
        public Font HeaderFont
        {
            get
            {
                // This uses the same name and size as Font, with the style forced to Bold. It is a
                // new instance on each read, and the caller disposes it.
                return new Font(fontName, fontSize, FontStyle.Bold);
            }
        }

        #endregion
        #region Tick colors & placement

        private int maxLabels = 6;
        public int MaxLabels
        {
            get { return maxLabels; }
            set
            {
                if (maxLabels != value)
                {
                    dirty = true;
                }
                // No range check is made, so zero or negative counts are stored as given.
                maxLabels = value;
            }
        }

        private int tickWidth = 3;
        public int TickWidth
        {
            get { return tickWidth; }
            set
            {
                if (tickWidth != value)
                {
                    dirty = true;
                }
                // Stored as given, with no lower bound.
                tickWidth = value;
            }
        }

        public int GapBetweenLabels
        {
            get { return gapBetweenLabels; }
            set
            {
                if (gapBetweenLabels != value)
                {
                    dirty = true;
                }
                gapBetweenLabels = value;
            }
        }

        private int gapBetweenTickAndFont = 5;
        public int GapBetweenTickAndFont
        {
            get { return gapBetweenTickAndFont; }
            set
            {
                if (gapBetweenTickAndFont != value)
                {
                    dirty = true;
                }
                gapBetweenTickAndFont = value;
            }
        }
        
        #endregion

        #region Grid
        private int radiatingScaleDegrees = 5;
        public int RadiatingScaleDegrees
        {
            get
            {
                return radiatingScaleDegrees;
            }
            set
            {
                // Values outside 1 to 45 are ignored silently; they are not clamped and no error
                // is raised.
                if ((value >= 1) && (value <= 45))
                {
                    if (radiatingScaleDegrees != value)
                    {
                        dirty = true;
                    }
                    radiatingScaleDegrees = value;
                }
            }
        }

        private Color gridColor = Color.LightGray;
        [XmlIgnore]
        public Color GridColor
        {
            get { return gridColor; }
            set
            {
                if (gridColor != value)
                {
                    dirty = true;
                }
                gridColor = value;
            }
        }

        public int GridColorARGB
        {
            get
            {
                return gridColor.ToArgb();
            }
            set
            {
                GridColor = Color.FromArgb(value);
            }
        }

        /// <summary>
        /// XmlSerializer writes this enum by its member name, so the stored value survives
        /// reordering of the numeric values.
        /// </summary>
        private DashStyle gridLineStyle = DashStyle.Dash;
        public DashStyle GridLineStyle
        {
            get { return gridLineStyle; }
            set
            {
                if (gridLineStyle != value)
                {
                    dirty = true;
                }
                gridLineStyle = value;
            }
        }

        /// <summary>
        /// Color.FromArgb with three components sets alpha to 255. The result is an unnamed colour,
        /// so loading it back through GridFillColorARGB is not seen as a change.
        /// </summary>
        private Color gridFillColor = Color.FromArgb(241, 247, 254);
        [XmlIgnore]
        public Color GridFillColor
        {
            get { return gridFillColor; }
            set
            {
                if (gridFillColor != value)
                {
                    dirty = true;
                }
                gridFillColor = value;
            }
        }

        public int GridFillColorARGB
        {
            get
            {
                return gridFillColor.ToArgb();
            }
            set
            {
                GridFillColor = Color.FromArgb(value);
            }
        }

        private Color scaleColor = Color.Black;
        [XmlIgnore]
        public Color ScaleColor
        {
            get { return scaleColor; }
            set
            {
                if (scaleColor != value)
                {
                    dirty = true;
                }
                scaleColor = value;
            }
        }

        public int ScaleColorARGB
        {
            get
            {
                return scaleColor.ToArgb();
            }
            set
            {
                ScaleColor = Color.FromArgb(value);
            }
        }
        #endregion

        #region Radiating tick lines
        private int radiatingTickDegrees = 15;
        public int RadiatingTickDegrees
        {
            get
            {
                return radiatingTickDegrees;
            }
            set
            {
                // The same silent 1 to 45 rule as RadiatingScaleDegrees.
                if ((value >= 1) && (value <= 45))
                {
                    // With the default of 15, RadiatingTickLabelDegrees of 30 falls on every
                    // second tick.
                    if (radiatingTickDegrees != value)
                    {
                        dirty = true;
                    }
                    radiatingTickDegrees = value;
                }
            }
        }

        private int radiatingTickLength = 8;
        public int RadiatingTickLength
        {
            get { return radiatingTickLength; }
            set
            {
                if (radiatingTickLength != value)
                {
                    dirty = true;
                }
                // No range check is made, so zero or negative lengths are stored as given.
                radiatingTickLength = value;
            }
        }

        private Color radiatingTickColor = Color.Black;
        [XmlIgnore]
        public Color RadiatingTickColor
        {
            get { return radiatingTickColor; }
            set
            {
                if (radiatingTickColor != value)
                {
                    dirty = true;
                }
                radiatingTickColor = value;
            }
        }

        public int RadiatingTickColorARGB
        {
            get
            {
                return radiatingTickColor.ToArgb();
            }
            set
            {
                RadiatingTickColor = Color.FromArgb(value);
            }
        }

        private int radiatingTickLabelDegrees = 30;  // must be a multiple of RadiatingTickDegrees
        public int RadiatingTickLabelDegrees
        {
            get
            {
                return radiatingTickLabelDegrees;
            }
            set
            {
                // Values outside 10 to 90 are ignored silently. The setter does not enforce the
                // rule that the value must be a multiple of RadiatingTickDegrees.
                if ((value >= 10) && (value <= 90))
                {
                    // For example, with RadiatingTickDegrees at 15, a value of 40 is accepted even
                    // though labels would then fall between ticks. A value of 5 is ignored.
                    if (radiatingTickLabelDegrees != value)
                    {
                        dirty = true;
                    }
                    radiatingTickLabelDegrees = value;
                }
            }
        }

        private Color radiatingTickLabelColor = Color.Black;
        [XmlIgnore]
        public Color RadiatingTickLabelColor
        {
            get { return radiatingTickLabelColor; }
            set
            {
                if (radiatingTickLabelColor != value)
                {
                    dirty = true;
                }
                radiatingTickLabelColor = value;
            }
        }

        public int RadiatingTickLabelColorARGB
        {
            get
            {
                return radiatingTickLabelColor.ToArgb();
            }
            set
            {
                RadiatingTickLabelColor = Color.FromArgb(value);
            }
        }

        private int radiatingTickLabelPadding = 15; // in pixels
        public int RadiatingTickLabelPadding
        {
            get { return radiatingTickLabelPadding; }
            set
            {
                if (radiatingTickLabelPadding != value)
                {
                    dirty = true;
                }
                // This is a plain pixel value with no range check, like the other padding
                // settings.
                radiatingTickLabelPadding = value;
            }
        }
        #endregion

        /// <summary>
        /// Change is detected with Equals, so PolarPlotMapScale's equality decides whether a redraw
        /// is flagged. A null value throws on the next set, because mapScale.Equals is then called
        /// on null.
        /// </summary>
        [XmlIgnore]
        public PolarPlotMapScale MapScale
        {
            get { return mapScale; }
            set
            {
                // mapScale is the current value and is non-null from its initializer, so Equals
                // runs on it and receives the new value as its argument.
                if (!mapScale.Equals(value))
                    dirty = true;
                mapScale = value;
            }
        }
        /// <summary>
        /// Field initializers run before either constructor body, so MapScale is never null on a
        /// newly created instance.
        /// </summary>
        private PolarPlotMapScale mapScale = new PolarPlotMapScale();

        /// <summary>
        /// Reattaches the data collection, for example after deserialization, and forces a redraw.
        /// </summary>
        public void Fixup(PolarPlotDataCollection dataCollection)
        {
            // Any collection attached earlier is replaced. Dirty is raised without comparing,
            // because the automatic limits may now read different data.
            this.dataCollection = dataCollection;
            dirty = true;
        }
    }
}

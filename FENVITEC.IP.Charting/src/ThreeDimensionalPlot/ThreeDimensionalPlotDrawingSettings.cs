/*
 * Holds the appearance settings for a three-dimensional plot: colors, font, scale and gridline
 * toggles, tick and label spacing, and padding. Almost every setter compares the new value with
 * the stored one and raises a shared dirty flag only on a real change. Dirty exposes that flag,
 * and only its own setter ever lowers it. Each Color property is XmlIgnore and is paired with an
 * int ARGB property, so XmlSerializer writes colors as packed integers and restores them through
 * the Color setters. An optional ThreeDimensionalPlotData reference comes from the second
 * constructor or from Fixup, and Fixup also forces the flag on.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Drawing.Text;

namespace FENVITEC.IP.Charting.ThreeDimensionalPlot
{
    /// <summary>
    /// Configuration and state of a three dimensional plot.
    /// </summary>
    public class ThreeDimensionalPlotDrawingSettings 
    {
        /// <summary>
        /// These initializers are the defaults for every new instance, including one made by the
        /// parameterless constructor that XmlSerializer uses when reading settings back.
        /// </summary>
        private Color plotBorderColor = Color.Black;
        private bool displayPlotBorder = true;
        private Color plotFillColor = Color.White;
        private Color backGroundColor = Color.White;

        /// <summary>
        /// fontName and fontSize are the only font state kept; Font and HeaderFont build new Font
        /// objects from them on each read.
        /// </summary>
        private string fontName = "Tahoma";
        private float fontSize = 8;

        private bool displayScale = true;
        private bool displayRadialGridlines = true;
        private bool displayCircularGridlines = true;
        /// <summary>
        /// gapBetweenLabels has no initializer, so it starts at 0.
        /// </summary>
        private int gapBetweenLabels;
        private int maxLabels = 6;

        private int tickWidth = 3;
        private int gapBetweenTickAndFont = 5;
        /// <summary>
        /// The default of 5 lies inside the 1 to 45 range that the RadiatingScaleDegrees setter
        /// accepts.
        /// </summary>
        private int radiatingScaleDegrees = 5;


        private bool customFirstLabel = false;


        private Color gridColor = Color.LightGray;
        private DashStyle gridLineStyle = DashStyle.Dash;
        private Color gridFillColor = Color.FromArgb(241, 247, 254);


        private Color scaleColor = Color.Black;
        

        private bool displayRadiatingTicks = true;
        /// <summary>
        /// The default of 15 lies inside the 1 to 45 range that the RadiatingTickDegrees setter
        /// accepts.
        /// </summary>
        private int radiatingTickDegrees = 15;
        private int radiatingTickLength = 8;
        private Color radiatingTickColor = Color.Black;

        private bool displayRadiatingLabels = true;
        /// <summary>
        /// The default of 30 lies inside the 10 to 90 range that the RadiatingTickLabelDegrees
        /// setter accepts.
        /// </summary>
        private int radiatingTickLabelDegrees = 30;
        private Color radiatingTickLabelColor = Color.Black;
        private int radiatingTickLabelPadding = 15;


        private bool automaticMinimumScale = false;
        private bool automaticMaximumScale = false;

        /// <summary>
        /// Starts false; change-checking setters and Fixup set it, and only the Dirty setter can
        /// clear it.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Stored by the second constructor and by Fixup; no member of this class reads it.
        /// </summary>
        private ThreeDimensionalPlotData data;

        private string customFirstLabelText = "";
        /// <summary>
        /// Raw margin in pixels as set by the caller; the Padding getter adds the label width on
        /// top of this.
        /// </summary>
        private int padding = 10;
        /// <summary>
        /// Compared with != in the ScaleStep setter, so any change, however small, counts as a
        /// change of the double.
        /// </summary>
        private double scaleStep = 1;

        /// <summary>
        /// Leaves data null until Fixup supplies it.
        /// </summary>
        public ThreeDimensionalPlotDrawingSettings()
        {
        }

        public ThreeDimensionalPlotDrawingSettings(ThreeDimensionalPlotData data)
        {
            this.data = data;
        }

        public bool DisplayPlotBorder
        {
            get { return displayPlotBorder; }
            set
            {
                // The flag is raised only on an actual change, so assigning the same value twice
                // does not by itself ask for a redraw; the assignment below runs either way.
                if (displayPlotBorder != value)
                {
                    dirty = true;
                }
                displayPlotBorder = value;
            }
        }

        /// <summary>
        /// Not serialized, so the custom first-label flag and its text start from their defaults
        /// after an XML load.
        /// </summary>
        [XmlIgnore]
        public bool CustomFirstLabel
        {
            get { return customFirstLabel; }
            set
            {
                if (customFirstLabel != value)
                {
                    dirty = true;
                }
                customFirstLabel = value;
            }
        }

        [XmlIgnore]
        public string CustomFirstLabelText
        {
            get { return customFirstLabelText; }
            set
            {
                // String != compares by value, so a new string with the same text does not mark
                // the settings dirty, while null versus "" does.
                if (customFirstLabelText != value)
                {
                    dirty = true;
                }
                customFirstLabelText = value;
            }
        }

        /// <summary>
        /// Whether this Drawing has changed since last draw.
        /// </summary>
        [XmlIgnore]
        public bool Dirty
        {
            get { return dirty; }
            // Assigning here bypasses change detection; setting false is how the flag returns to
            // its clean state after a draw.
            set { dirty = value; }
        }

        /// <summary>
        /// Whether to automatically calculate the minimum scale, or the user provides it.
        /// </summary>
        public bool AutomaticMinimumScale
        {
            get { return automaticMinimumScale; }
            set
            {
                if (automaticMinimumScale != value)
                {
                    dirty = true;
                }
                automaticMinimumScale = value;
            }
        }

        /// <summary>
        /// Whether to automatically calculate the maximum scale, or the user provides it.
        /// </summary>
        public bool AutomaticMaximumScale
        {
            get { return automaticMaximumScale; }
            set
            {
                if (automaticMaximumScale != value)
                {
                    dirty = true;
                }
                automaticMaximumScale = value;
            }
        }
        

        /// <summary>
        /// XmlIgnore because the getter returns a computed value; PaddingPixels carries the stored
        /// margin through serialization.
        /// </summary>
        [XmlIgnore]
        public int Padding
        {
            get
            {
                // A 1x1 bitmap exists only to obtain a Graphics object for MeasureString; nothing
                // is drawn on it.
                Bitmap b = new Bitmap(1, 1);
                Graphics g = Graphics.FromImage(b);
                int padding_clean;

                if (displayRadiatingLabels)
                {
                    // Reserves room for a three-digit label in the current font, rounded up: if
                    // "000" measures 20.3 pixels, padding_clean is 21 and with padding 10 the
                    // getter returns 31.
                    padding_clean = Convert.ToInt32(Math.Ceiling(g.MeasureString("000", Font).Width));
                }
                else
                {
                    // With radiating labels hidden, the getter returns just the raw padding, e.g.
                    // 10.
                    padding_clean = 0;
                }
                // Getter and setter are not symmetric: writing the result of this getter back into
                // Padding would store the enlarged value, so copy PaddingPixels when transferring
                // settings.
                return padding + padding_clean;
            }
            set
            {
                if (padding != value)
                {
                    dirty = true;
                }
                padding = value;
            }
        }

        /// <summary>
        /// Reads the raw field, and its setter routes through Padding so the change check still
        /// applies; this is the form that survives XML serialization.
        /// </summary>
        public int PaddingPixels
        {
            get
            {
                return padding;
            }
            set
            {
                Padding = value;
            }
        }

        public bool DisplayRadiatingLabels
        {
            get { return displayRadiatingLabels; }
            set
            {
                if (displayRadiatingLabels != value)
                {
                    dirty = true;
                }
                displayRadiatingLabels = value;
            }
        }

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

        public bool DisplayScale
        {
            get { return displayScale; }
            set
            {
                if (displayScale != value)
                {
                    dirty = true;
                }
                displayScale = value;
            }
        }

        public bool DisplayRadialGridlines
        {
            get { return displayRadialGridlines; }
            set
            {
                if (displayRadialGridlines != value)
                {
                    dirty = true;
                }
                displayRadialGridlines = value;
            }
        }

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

        public double ScaleStep
        {
            get { return scaleStep; }
            set
            {
                // Exact floating-point comparison: 1.0 versus 1.0000001 counts as a change and
                // sets the flag.
                if (scaleStep != value)
                {
                    dirty = true;
                }
                scaleStep = value;
            }
        }

        [XmlIgnore]
        public Color PlotBorderColor
        {
            get { return plotBorderColor; }
            set
            {
                if (plotBorderColor != value)
                {
                    dirty = true;
                }
                plotBorderColor = value;
            }
        }

        /// <summary>
        /// Mirrors plotBorderColor as a packed ARGB int; the setter goes through PlotBorderColor so
        /// that property's change check applies.
        /// </summary>
        public int OuterCircleColorARGB
        {
            get { return plotBorderColor.ToArgb(); }
            // Color.FromArgb yields an unnamed color, and Color equality also compares names, so
            // writing the ARGB of Color.Black while the field holds Color.Black still counts as a
            // change and marks the settings dirty.
            set { PlotBorderColor = Color.FromArgb(value); }
        }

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

        /// <summary>
        /// Same pattern as the other ARGB properties: a packed int for serialization, routed
        /// through PlotFillColor's setter for change detection.
        /// </summary>
        public int PlotFillColorARGB
        {
            get
            {
                return plotFillColor.ToArgb();
            }
            set
            {
                PlotFillColor = Color.FromArgb(value);
            }
        }

        [XmlIgnore]
        public Color BackGroundColor
        {
            get { return backGroundColor; }
            set
            {
                if (backGroundColor != value)
                {
                    dirty = true;
                }
                backGroundColor = value;
            }
        }

        /// <summary>
        /// Integer view of backGroundColor used for serialization; writes go through
        /// BackGroundColor.
        /// </summary>
        public int BackGroundColorARGB
        {
            get { return backGroundColor.ToArgb(); }
            set { BackGroundColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Name of the font used for all text in this plot.
        /// </summary>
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

        /// <summary>
        /// Size of the font used for all text in this plot.
        /// </summary>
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

        /// <summary>
        /// No range check: zero or negative values are stored as given.
        /// </summary>
        public int MaxLabels
        {
            get { return maxLabels; }
            set
            {
                if (maxLabels != value)
                {
                    dirty = true;
                }
                maxLabels = value;
            }
        }

        public int TickWidth
        {
            get { return tickWidth; }
            set
            {
                if (tickWidth != value)
                {
                    dirty = true;
                }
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

        public int RadiatingScaleDegrees
        {
            get { return radiatingScaleDegrees; }
            set
            {
                // Out-of-range values such as 0 or 46 are dropped without error, leaving both the
                // stored value and the flag untouched.
                if (value >= 1 && value <= 45)
                {
                    if (radiatingScaleDegrees != value)
                    {
                        dirty = true;
                    }
                    radiatingScaleDegrees = value;
                }
            }
        }

        /// <summary>
        /// Color of the gridlines.
        /// </summary>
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

        /// <summary>
        /// Integer view of gridColor for serialization; writes go through GridColor.
        /// </summary>
        public int GridColorARGB
        {
            get { return gridColor.ToArgb(); }
            set { GridColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Style of lines of the inner scales, the radiating lines.
        /// </summary>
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
            get { return gridFillColor.ToArgb(); }
            set { GridFillColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Color of scale labels and ticks on the outer circle.
        /// </summary>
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
            get { return scaleColor.ToArgb(); }
            set { ScaleColor = Color.FromArgb(value); }
        }

        /// <summary>
        /// Increment along the outer circle at which ticks and labels are displayed.
        /// </summary>
        public int RadiatingTickDegrees
        {
            get { return radiatingTickDegrees; }
            set
            {
                // Same silent 1 to 45 clamp as RadiatingScaleDegrees: a value of 60 is ignored and
                // 15 or the last valid value remains.
                if (value >= 1 && value <= 45)
                {
                    if (radiatingTickDegrees != value)
                    {
                        dirty = true;
                    }
                    radiatingTickDegrees = value;
                }
            }
        }

        /// <summary>
        /// Unlike the degree properties, length has no range check, so any int is kept.
        /// </summary>
        public int RadiatingTickLength
        {
            get { return radiatingTickLength; }
            set
            {
                if (radiatingTickLength != value)
                {
                    dirty = true;
                }
                radiatingTickLength = value;
            }
        }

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
            get { return radiatingTickColor.ToArgb(); }
            set { RadiatingTickColor = Color.FromArgb(value); }
        }

        public int RadiatingTickLabelDegrees
        {
            get { return radiatingTickLabelDegrees; }
            set
            {
                // Accepts 10 to 90 inclusive; for example 5 or 120 is ignored without changing the
                // value or the flag.
                if (value >= 10 && value <= 90)
                {
                    if (radiatingTickLabelDegrees != value)
                    {
                        dirty = true;
                    }
                    radiatingTickLabelDegrees = value;
                }
            }
        }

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
            get { return radiatingTickLabelColor.ToArgb(); }
            set { RadiatingTickLabelColor = Color.FromArgb(value); }
        }

        public int RadiatingTickLabelPadding
        {
            get { return radiatingTickLabelPadding; }
            set
            {
                if (radiatingTickLabelPadding != value)
                {
                    dirty = true;
                }
                radiatingTickLabelPadding = value;
            }
        }

        /// <summary>
        /// The font used for all labels inside this plot.
        /// </summary>
        [XmlIgnore]
        public Font Font
        {
            // Every read builds a new Font from the name and size, so two reads return distinct
            // objects that the caller handles separately.
            get { return new Font(fontName, fontSize); }
            set
            {
                // Name and size are checked separately and either difference raises the flag; a
                // null value throws here when Name is read.
                if (fontName != value.Name)
                {
                    dirty = true;
                }
                if (fontSize != value.Size)
                {
                    dirty = true;
                }
                // Only name and size are kept, so a bold or italic style on the assigned font is
                // lost and Font returns a regular one.
                fontName = value.Name;
                fontSize = value.Size;
            }
        }

        /// <summary>
        /// Bold variant of the plot font.
        /// </summary>
        [XmlIgnore]
        public Font HeaderFont
        {
            // Shares name and size with Font but always bold; there is no setter, so it changes
            // only through FontName, FontSize or Font.
            get { return new Font(fontName, fontSize, FontStyle.Bold); }
        }

        public enum Direction
        {
            None,
            
            Ascending,
            
            Descending
        }

        /// <summary>
        /// Unlike the setters, this raises the flag without comparing anything, and it replaces any
        /// data reference passed to the constructor, null included.
        /// </summary>
        public void Fixup(ThreeDimensionalPlotData data)
        {
            this.data = data;
            // We reset some internal state, ie we "touch" the settings. This allows
            // to set identical settings a second time and still get a refresh. 
            dirty = true;
        }
    }
}

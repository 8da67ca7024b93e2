/*
 * Holds the display options for a directional point plot (background colour, font, draw style and
 * joining-line width) and records in a dirty flag whether any of them changed. Each setter
 * compares the new value with the stored one and raises the flag only on a real change; the class
 * clears it only when Dirty is assigned. Color and Font are excluded from XML serialization and
 * persisted instead as an ARGB integer and separate font name and size.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace FENVITEC.IP.Charting.DirectionalPointPlotter
{
    public class DirectionalPlotSettings
    {
        public enum DataDrawStyle
        {
            Points,
            Lines,
            PointsAndLines,
            None
        }

        private bool dirty = false;

            // Let's move the general, data limit, and colour settings across to this to make them
            // easier to persist.
        private Color backgroundColor = Color.White;
        private String fontName = "Tahoma";
        private float fontSize = 8;
        private DataDrawStyle drawStyle = DataDrawStyle.PointsAndLines;
        private int pointJoiningLineWidth = 2;

        public const int MinimumPointJoiningLineWidth = 1;
        public const int MaximumPointJoiningLineWidth = 5;

        public const double PixelToMetresRatio = 10; // RIDICULOUS, but that's how it fits in the plot

        public DirectionalPlotSettings()
        {
        }

        public int PointJoiningLineWidth
        {
            get { return pointJoiningLineWidth; }
            // Out-of-range widths are clamped rather than rejected, so 0 becomes 1 and 9 becomes
            // 5, and the flag is raised only if the clamped value differs from the stored one.
            set
            {
                if (value < MinimumPointJoiningLineWidth)
                    value = MinimumPointJoiningLineWidth;
                if (value > MaximumPointJoiningLineWidth)
                    value = MaximumPointJoiningLineWidth;
                if (pointJoiningLineWidth != value)
                    dirty = true;
                pointJoiningLineWidth = value;
            }
        }

        public DataDrawStyle DrawStyle
        {
            get { return drawStyle; }
            set { if (drawStyle != value) Dirty = true;  drawStyle = value; }
        }

        [XmlIgnore]
        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }

        [XmlIgnore]
        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set { if (backgroundColor != value) Dirty = true;  backgroundColor = value; }
        }

        /// <summary>
        /// Persists the colour as a packed ARGB int; the setter goes through BackgroundColor, so
        /// loading a different colour still marks the settings dirty.
        /// </summary>
        public int BackgroundColorARGB
        {
            get { return backgroundColor.ToArgb(); }
            set { BackgroundColor = Color.FromArgb(value); }
        }

        public String FontName
        {
            get { return fontName; }
            set { if (fontName != value) Dirty = true;  fontName = value; }
        }

        public float FontSize
        {
            get { return fontSize; }
            set { if (fontSize != value) Dirty = true;  fontSize = value; }
        }

        [XmlIgnore]
        public Font Font
        {
            // Each get builds a new Font from the stored name and size, which the caller then owns
            // and should dispose.
            get { return new Font(fontName, fontSize); }
            set 
            {
                // Name and size are compared separately, so a change to either one marks the
                // settings dirty.
                if (fontName != value.Name) Dirty = true;
                if (fontSize != value.Size) Dirty = true;
                fontName = value.Name;
                fontSize = value.Size;
            }
        }

        /// <summary>
        /// None has no case and falls through to the empty string, as does any value outside the
        /// enum.
        /// </summary>
        public static string GetDisplayStringForDrawingStyle(DataDrawStyle style)
        {
            string retVal = "";
            switch (style)
            {
                case DataDrawStyle.Points:
                    retVal = "Points";
                    break;

                case DataDrawStyle.Lines:
                    retVal = "Lines";
                    break;

                case DataDrawStyle.PointsAndLines:
                    retVal = "Connected Points";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Raises the dirty flag unconditionally, whatever the current values are.
        /// </summary>
        public void Fixup()
        {
            Dirty = true;
        }
    }
}

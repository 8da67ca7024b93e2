/*
 * Holds the drawing style of a palette item's picks in seven fields with defaults. They are set
 * one at a time through the properties or all at once through CopyFrom. The XML serializer skips
 * the two Color properties and writes the int ARGB properties instead, under the elements PenColor
 * and FillColor, so each colour is read back through Color.FromArgb.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using FENVITEC.IP.Charting;

namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
    /// <summary>
    /// How the picks of a palette item are drawn: pen, fill and point symbol. The colours are
    /// written to template files as ARGB numbers.
    /// </summary>
    [Serializable]
    public class PaletteItemStyle
    {
        private byte penWidth = 1;
        private Color penColor = Color.Black;
        private DashStyle penStyle;
        /// <summary>
        /// A byte separate from the alpha held inside penColor's ARGB value; the two are stored and
        /// serialized independently.
        /// </summary>
        private byte penTransparency = 200;
        private Color fillColor = Color.Transparent;
        private byte fillTransparency;
        private PointDrawingStyle pointDrawingStyle = PointDrawingStyle.Circle;

        /// <summary>
        /// Sets all seven fields directly in one call, in the order the fields are declared,
        /// without going through the properties.
        /// </summary>
        internal void CopyFrom(byte width, Color pen, DashStyle style, byte penAlpha, Color fill, byte fillAlpha, PointDrawingStyle point)
        {
            penWidth = width;
            penColor = pen;
            penStyle = style;
            penTransparency = penAlpha;
            fillColor = fill;
            fillTransparency = fillAlpha;
            pointDrawingStyle = point;
        }

        public byte PenWidth
        {
            get { return penWidth; }
            set { penWidth = value; }
        }

        [XmlIgnore]
        public Color PenColor
        {
            get { return penColor; }
            set { penColor = value; }
        }

        /// <summary>
        /// Color.Black is written as -16777216 (0xFF000000) and Color.Transparent as 16777215
        /// (0x00FFFFFF). On reading, FromArgb gives an unnamed colour with the same components,
        /// which Color.Equals does not count as equal to the named colour.
        /// </summary>
        [XmlElement("PenColor")]
        public int PenColorArgb
        {
            get { return penColor.ToArgb(); }
            set { penColor = Color.FromArgb(value); }
        }

        public DashStyle PenStyle
        {
            get { return penStyle; }
            set { penStyle = value; }
        }

        public byte PenTransparency
        {
            get { return penTransparency; }
            set { penTransparency = value; }
        }

        [XmlIgnore]
        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; }
        }

        [XmlElement("FillColor")]
        public int FillColorArgb
        {
            get { return fillColor.ToArgb(); }
            set { fillColor = Color.FromArgb(value); }
        }

        public byte FillTransparency
        {
            get { return fillTransparency; }
            set { fillTransparency = value; }
        }

        public PointDrawingStyle PointDrawingStyle
        {
            get { return pointDrawingStyle; }
            set { pointDrawingStyle = value; }
        }
    }
}

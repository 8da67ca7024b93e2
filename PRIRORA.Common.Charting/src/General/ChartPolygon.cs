using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace PRIRORA.Common.Charting.General
{
    /// <summary>
    /// An overlay area: its corner values, fill colour and label.
    /// </summary>
    public class ChartPolygon
    {
        public ChartPolygon()
        {
            Points = new List<ChartValueTriplet>();
            Text = string.Empty;
            Color = Color.LightGray;
            TextColour = Color.Black;
            FontName = "Tahoma";
            FontSize = 9;
        }

        public List<ChartValueTriplet> Points { get; set; }

        public int Count { get { return Points.Count; } }

        public string Text { get; set; }

        /// <summary>
        /// Colours are stored in XML through the ARGB properties below.
        /// </summary>
        [XmlIgnore]
        public Color Color { get; set; }

        [XmlIgnore]
        public Color TextColour { get; set; }

        public int ColorArgb
        {
            get { return Color.ToArgb(); }
            set { Color = Color.FromArgb(value); }
        }

        public int TextColourArgb
        {
            get { return TextColour.ToArgb(); }
            set { TextColour = Color.FromArgb(value); }
        }

        public string FontName { get; set; }
        public float FontSize { get; set; }
        public bool FontBold { get; set; }
        public bool FontItalic { get; set; }
        public bool FontUnderline { get; set; }
        public bool FontStrikethrough { get; set; }

        /// <summary>
        /// Size of the square marker drawn at each corner; 0 draws none.
        /// </summary>
        public int PointSize { get; set; }

        public void AddPoint(ChartValueTriplet point)
        {
            Points.Add(point);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

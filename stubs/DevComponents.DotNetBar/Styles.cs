// Stand-in for DevComponents DotNetBar (not served by any registry here): the style objects that
// the suite sets; plain values that the controls here read where they draw.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// The look of a control's background, border or text.
    /// </summary>
    public class ElementStyle
    {
        public string Class { get; set; }

        public string Name { get; set; }

        public eCornerType CornerType { get; set; }

        public Color TextColor { get; set; }

        public Color BorderColor { get; set; }
    }

    /// <summary>
    /// A colour given directly, or by its part of the colour scheme.
    /// </summary>
    public class ItemStyleColor
    {
        public Color Color { get; set; }

        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>
    /// The look of a panel: a background running from BackColor1 to BackColor2, its border and text.
    /// </summary>
    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new ItemStyleColor();
            BackColor2 = new ItemStyleColor();
            BorderColor = new ItemStyleColor();
            ForeColor = new ItemStyleColor();
        }

        public StringAlignment Alignment { get; set; }

        public ItemStyleColor BackColor1 { get; private set; }

        public ItemStyleColor BackColor2 { get; private set; }

        public ItemStyleColor BorderColor { get; private set; }

        public ItemStyleColor ForeColor { get; private set; }

        public int GradientAngle { get; set; }

        public eBorderType Border { get; set; }
    }

    /// <summary>
    /// Gives a button rounded corners.
    /// </summary>
    public class RoundRectangleShapeDescriptor
    {
    }
}

/*
 * Turns shapes into SVG attribute text in millimetres and parses SVG elements back into TShape
 * objects. Read picks a shape type from the element's local name, and Styled fills in the stroke
 * and fill from attributes. Groups call back into Read for each child. Colours are written as a
 * hex colour plus a separate opacity attribute, and ColorOf joins the two again when reading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace FENVITEC.IP.MontageModel
{
    /// <summary>
    /// Writing shapes as SVG in millimetres, and reading back the SVG this program writes.
    /// </summary>
    internal static class Svg
    {
        public const string Namespace = "http://www.w3.org/2000/svg";

        public static string Num(float value)
        {
            // Gives at most three decimals, drops trailing zeros and always uses '.' as the
            // decimal point: 12.34567f gives "12.346" and 5f gives "5".
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        public static string Color(Color color)
        {
            // A colour with zero alpha is written as "none". Otherwise alpha is left out here and
            // written by Opacity, so FromArgb(128, 255, 0, 0) gives "#ff0000".
            return color.A == 0 ? "none" : string.Format("#{0:x2}{1:x2}{2:x2}", color.R, color.G, color.B);
        }

        public static string Opacity(Color color)
        {
            // Alpha is scaled to the range 0 to 1: 128 / 255 gives "0.502".
            return Num(color.A / 255f);
        }

        public static string Text(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        public static string Rect(RectangleF r)
        {
            return string.Format("x=\"{0}\" y=\"{1}\" width=\"{2}\" height=\"{3}\"", Num(r.X), Num(r.Y), Num(r.Width), Num(r.Height));
        }

        public static string Points(IEnumerable<PointF> points)
        {
            // Points (1,2) and (3.5,4) give "1,2 3.5,4", the format the polygon reader splits on
            // spaces and then commas.
            return string.Join(" ", points.Select(p => Num(p.X) + "," + Num(p.Y)));
        }

        public static string Style(TShape shape)
        {
            return string.Format("stroke=\"{0}\" stroke-opacity=\"{1}\" stroke-width=\"{2}\" fill=\"{3}\" fill-opacity=\"{4}\"", Color(shape.StrokeColor),
                Opacity(shape.StrokeColor), Num(shape.StrokeWidth), Color(shape.FillColor), Opacity(shape.FillColor));
        }

        private static float Number(XmlElement element, string name)
        {
            string text = element.GetAttribute(name);
            // A missing attribute reads as 0, while text that is not a number throws from
            // float.Parse.
            return text.Length == 0 ? 0f : float.Parse(text, CultureInfo.InvariantCulture);
        }

        private static Color ColorOf(XmlElement element, string name)
        {
            string text = element.GetAttribute(name);
            // Missing or "none" gives Transparent, which undoes what Color writes for zero alpha.
            if (text.Length == 0 || text == "none")
                return System.Drawing.Color.Transparent;
            string opacity = element.GetAttribute(name + "-opacity");
            // Reverses Opacity: "0.502" × 255 = 128.01, which rounds to 128. A missing opacity
            // means fully opaque.
            int alpha = opacity.Length == 0 ? 255 : (int)Math.Round(float.Parse(opacity, CultureInfo.InvariantCulture) * 255);
            // FromArgb puts the alpha read from the opacity attribute in place of the alpha of the
            // parsed hex colour.
            return System.Drawing.Color.FromArgb(alpha, ColorTranslator.FromHtml(text));
        }

        private static RectangleF RectOf(XmlElement element)
        {
            return new RectangleF(Number(element, "x"), Number(element, "y"), Number(element, "width"), Number(element, "height"));
        }

        /// <summary>
        /// Returns the same shape so that it can be styled and used in one expression.
        /// </summary>
        private static T Styled<T>(T shape, XmlElement element) where T : TShape
        {
            shape.StrokeColor = ColorOf(element, "stroke");
            shape.FillColor = ColorOf(element, "fill");
            shape.StrokeWidth = Number(element, "stroke-width");
            return shape;
        }

        /// <summary>The shape an element stands for; null for any other element.</summary>
        public static TShape Read(XmlElement element)
        {
            // Only the local name is compared, so the element's prefix or namespace does not
            // affect the choice.
            switch (element.LocalName)
            {
                case "line":
                    TLine line = Styled(new TLine(), element);
                    line.AddPoint(new PointF(Number(element, "x1"), Number(element, "y1")));
                    line.AddPoint(new PointF(Number(element, "x2"), Number(element, "y2")));
                    return line;
                case "rect":
                    TRectangle rectangle = Styled(new TRectangle(), element);
                    rectangle.SetRectangle(RectOf(element));
                    return rectangle;
                case "ellipse":
                    TEllipse ellipse = Styled(new TEllipse(), element);
                    float rx = Number(element, "rx"), ry = Number(element, "ry");
                    // Turns centre and radii into the bounding rectangle: cx=10, cy=20, rx=4, ry=3
                    // gives x=6, y=17, width 8, height 6.
                    ellipse.SetRectangle(new RectangleF(Number(element, "cx") - rx, Number(element, "cy") - ry, 2 * rx, 2 * ry));
                    return ellipse;
                case "polygon":
                    TTriangle triangle = Styled(new TTriangle(), element);
                    // Every polygon becomes a TTriangle, whatever its point count. Each
                    // space-separated entry is read as "x,y".
                    triangle.SetPoints(element.GetAttribute("points").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(','))
                        .Select(p => new PointF(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture))));
                    return triangle;
                case "image":
                    return ReadImage(element);
                case "g":
                    // A g whose class is "textbox" is read as one text box, and any other g is
                    // read as a group of shapes.
                    return element.GetAttribute("class") == "textbox" ? ReadTextBox(element) : ReadGroup(element);
                default:
                    return null;
            }
        }

        private static TImage ReadImage(XmlElement element)
        {
            var image = new TImage();
            image.SetRectangle(RectOf(element));
            // The href is looked up in the XLink namespace, not as a plain attribute.
            string href = element.GetAttribute("href", "http://www.w3.org/1999/xlink");
            const string data = "data:image/png;base64,";
            // A base64 PNG data URI is decoded into a picture. Any other href is kept as a linked
            // source.
            if (href.StartsWith(data, StringComparison.Ordinal))
            {
                using (var stream = new System.IO.MemoryStream(Convert.FromBase64String(href.Substring(data.Length))))
                using (var picture = Image.FromStream(stream))
                    image.Img = picture;
            }
            else
            {
                image.LinkImage = true;
                image.Src = href;
            }
            return image;
        }

        private static TTextBox ReadTextBox(XmlElement element)
        {
            var box = new TTextBox();
            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
            {
                // A rect child supplies the box's style and bounds, and a text child supplies
                // font, colour, alignment and text. If there are several of either, the last one
                // wins.
                if (child.LocalName == "rect")
                {
                    Styled(box, child);
                    box.SetRectangle(RectOf(child));
                }
                else if (child.LocalName == "text")
                {
                    var style = FontStyle.Regular;
                    if (child.GetAttribute("font-weight") == "bold")
                        style |= FontStyle.Bold;
                    if (child.GetAttribute("font-style") == "italic")
                        style |= FontStyle.Italic;
                    // The font size is in millimetres and is converted to points: 3.5278 mm / 25.4
                    // × 72 gives about 10 pt.
                    box.Font = new Font(child.GetAttribute("font-family"), Number(child, "font-size") / TCoordinateConverter.MMPerInch * 72f, style);
                    box.TextColor = ColorOf(child, "fill");
                    string anchor = child.GetAttribute("text-anchor");
                    // "middle" maps to Center and "end" to Far. Anything else, including a missing
                    // anchor, maps to Near.
                    box.Alignment = anchor == "middle" ? StringAlignment.Center : anchor == "end" ? StringAlignment.Far : StringAlignment.Near;
                    // Each child element of the text is one line, and the lines are joined with
                    // newlines.
                    box.Text = string.Join("\n", child.ChildNodes.OfType<XmlElement>().Select(t => t.InnerText));
                }
            }
            // A missing data-binding attribute gives an empty string, not null.
            box.Binding = element.GetAttribute("data-binding");
            return box;
        }

        private static TGroup ReadGroup(XmlElement element)
        {
            var group = new TGroup();
            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
            {
                TShape shape = Read(child);
                // Children that Read does not recognise come back as null and are skipped.
                if (shape != null)
                    group.Shapes.Add(shape);
            }
            return group;
        }
    }
}

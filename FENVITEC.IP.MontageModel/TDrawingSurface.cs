using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using FENVITEC.IP.Kernel.GDITCanvas;

namespace FENVITEC.IP.MontageModel
{
    /// <summary>
    /// The page of a montage and the shapes on it, in millimetres; drawn on a canvas at the
    /// screen's resolution times the zoom factor. It is written and read as SVG.
    /// </summary>
    [Serializable]
    public class TDrawingSurface : IDisposable
    {
        /// <summary>The side of a selection handle, in pixels.</summary>
        private const int HandleSize = 6;

        private static SizeF screenDpi;

        private readonly TShapeCollection FShapes;
        // ISO A0 in portrait, the paper a new work space starts with.
        private RectangleF FBounds = new RectangleF(0, 0, 841, 1189);
        private float FZoomFactor = 1f;

        public TDrawingSurface()
        {
            FShapes = new TShapeCollection(this);
        }

        [OnDeserialized]
        private void AttachShapes(StreamingContext context)
        {
            FShapes.Attach(this);
        }

        public TShapeCollection Shapes
        {
            get { return FShapes; }
        }

        /// <summary>The selected shapes, in drawing order.</summary>
        public TShapeCollection SelectedShapes
        {
            get
            {
                var result = new TShapeCollection();
                foreach (TShape shape in FShapes.Where(s => s.IsSelected))
                    result.Add(shape);
                return result;
            }
        }

        public void ClearSelectedShapes()
        {
            foreach (TShape shape in FShapes)
                shape.ClearSelection();
        }

        /// <summary>Selects every shape lying wholly inside the rectangle.</summary>
        public void SelectShapeInRect(RectangleF rect)
        {
            foreach (TShape shape in FShapes)
                if (rect.Contains(shape.Bounds))
                    shape.IsSelected = true;
        }

        /// <summary>The page, with its top left corner at the origin.</summary>
        public RectangleF Bounds
        {
            get { return FBounds; }
            set { FBounds = value; }
        }

        public float ZoomFactor
        {
            get { return FZoomFactor; }
            set { FZoomFactor = value; }
        }

        /// <summary>The screen's resolution, which one millimetre at zoom 1 is drawn at.</summary>
        public float DpiX
        {
            get { return ScreenDpi.Width; }
        }

        public float DpiY
        {
            get { return ScreenDpi.Height; }
        }

        private static SizeF ScreenDpi
        {
            get
            {
                if (screenDpi.IsEmpty)
                    using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                        screenDpi = new SizeF(g.DpiX, g.DpiY);
                return screenDpi;
            }
        }

        private RenderArgs NewArgs(IPCanvas canvas, Pen pen, Brush brush)
        {
            return new RenderArgs(canvas, pen, brush)
            {
                ScaleX = DpiX * FZoomFactor / TCoordinateConverter.MMPerInch,
                ScaleY = DpiY * FZoomFactor / TCoordinateConverter.MMPerInch
            };
        }

        /// <summary>Draws the white page and its shapes.</summary>
        public void RenderSurfaceAndShapes(IPCanvas canvas)
        {
            using (var pen = new Pen(Color.Black))
            using (var brush = new SolidBrush(Color.White))
            {
                RenderArgs args = NewArgs(canvas, pen, brush);
                canvas.FillRectangle(Brushes.White, args.ToDevice(FBounds));
                foreach (TShape shape in FShapes)
                    shape.Render(args);
            }
        }

        /// <summary>Draws the page with its edge, its shapes, and the outline and handles of the selected shapes.</summary>
        public void Render(IPCanvas canvas)
        {
            RenderSurfaceAndShapes(canvas);
            using (var pen = new Pen(Color.Black))
            using (var brush = new SolidBrush(Color.White))
            {
                RenderArgs args = NewArgs(canvas, pen, brush);
                RectangleF page = args.ToDevice(FBounds);
                canvas.DrawRectangle(pen, page.X, page.Y, page.Width, page.Height);
                pen.DashStyle = DashStyle.Dot;
                foreach (TShape shape in SelectedShapes)
                {
                    RectangleF r = args.ToDevice(shape.Bounds);
                    canvas.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                    foreach (PointF vertex in args.ToDevice(shape.Vertices))
                    {
                        canvas.FillRectangle(Brushes.White, vertex.X - HandleSize / 2, vertex.Y - HandleSize / 2, HandleSize, HandleSize);
                        canvas.DrawRectangle(Pens.Black, vertex.X - HandleSize / 2, vertex.Y - HandleSize / 2, HandleSize, HandleSize);
                    }
                }
            }
        }

        /// <summary>The page and its shapes as an SVG document measured in millimetres.</summary>
        public string GetSvg()
        {
            var svg = new StringBuilder();
            svg.AppendFormat("<svg xmlns=\"{0}\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" width=\"{1}mm\" height=\"{2}mm\" viewBox=\"0 0 {1} {2}\">",
                Svg.Namespace, Svg.Num(FBounds.Width), Svg.Num(FBounds.Height));
            svg.AppendLine();
            foreach (TShape shape in FShapes)
                svg.AppendLine(shape.GetSvg());
            svg.AppendLine("</svg>");
            return svg.ToString();
        }

        public void Save(string filename)
        {
            File.WriteAllText(filename, GetSvg(), Encoding.UTF8);
        }

        /// <summary>
        /// Reads the SVG this program writes: a whole document gives a surface, a single shape's
        /// element gives that shape.
        /// </summary>
        public static object Load(Stream stm)
        {
            var document = new XmlDocument();
            document.Load(stm);
            XmlElement root = document.DocumentElement;
            if (root.LocalName != "svg")
                return Svg.Read(root);
            var surface = new TDrawingSurface();
            string[] viewBox = root.GetAttribute("viewBox").Split(' ');
            surface.FBounds = new RectangleF(0, 0, float.Parse(viewBox[2], System.Globalization.CultureInfo.InvariantCulture),
                float.Parse(viewBox[3], System.Globalization.CultureInfo.InvariantCulture));
            foreach (XmlElement element in root.ChildNodes.OfType<XmlElement>())
            {
                TShape shape = Svg.Read(element);
                if (shape != null)
                    surface.Shapes.Add(shape);
            }
            return surface;
        }

        public void Dispose()
        {
            foreach (TImage image in FShapes.GetAllShapes().OfType<TImage>())
                image.DisposeImage();
        }
    }
}

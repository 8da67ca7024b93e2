/*
 * The montage's drawable shapes built on TShape: a line, a rectangle, the ellipse, triangle, text
 * box and image derived from it, and a group. Each shape keeps its points in millimetres and
 * hit-tests them in Contains with a tolerance. It draws onto the RenderArgs canvas after
 * converting points with ToDevice, and writes itself as SVG through the Svg helpers. TRectangle
 * keeps two corner points, and its subclasses are placed through SetRectangle. TImage also keeps
 * the picture's bytes or file link and the turns applied, so the picture can be rebuilt after
 * deserialisation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using FENVITEC.IP.Kernel.GDITCanvas;

namespace FENVITEC.IP.MontageModel
{
    /// <summary>A straight line between its two points, with a cap at each end.</summary>
    [Serializable]
    public class TLine : TShape
    {
        /// <summary>
        /// Plain caps, used only while the matching arrow field is null.
        /// </summary>
        private LineCap FStartCap = LineCap.NoAnchor;
        private LineCap FEndCap = LineCap.NoAnchor;
        // An arrow cap is kept as its width, height and 1 when filled; null for a plain cap.
        private float[] FStartArrow;
        private float[] FEndArrow;

        /// <summary>A LineCap or an AdjustableArrowCap.</summary>
        public object StartCap
        {
            get { return CapOf(FStartCap, FStartArrow); }
            // A LineCap is kept and clears the arrow. An AdjustableArrowCap keeps its three
            // numbers with NoAnchor as the plain cap. Any other value, null included, gives
            // NoAnchor and no arrow.
            set { SetCap(value, out FStartCap, out FStartArrow); }
        }

        public object EndCap
        {
            get { return CapOf(FEndCap, FEndArrow); }
            set { SetCap(value, out FEndCap, out FEndArrow); }
        }

        private static object CapOf(LineCap cap, float[] arrow)
        {
            // A new AdjustableArrowCap is built from the stored numbers on each read; a third
            // number other than 0 means filled.
            return arrow == null ? (object)cap : new AdjustableArrowCap(arrow[0], arrow[1], arrow[2] != 0);
        }

        private static void SetCap(object value, out LineCap cap, out float[] arrow)
        {
            var adjustable = value as AdjustableArrowCap;
            arrow = adjustable == null ? null : new[] { adjustable.Width, adjustable.Height, adjustable.Filled ? 1f : 0f };
            cap = value is LineCap ? (LineCap)value : LineCap.NoAnchor;
        }

        /// <summary>
        /// Measures the distance from the point to the segment between the first two points. t is
        /// the projection clamped to 0..1, so past an end the end itself is nearest. With a (0, 0),
        /// b (10, 0) and pt (4, 3), t is 0.4 and the distance is 3; pt (15, 0) clamps to b, giving
        /// distance 5.
        /// </summary>
        protected override bool Contains(PointF pt, float tolerance)
        {
            if (FPoints.Count < 2)
                return false;
            PointF a = FPoints[0], b = FPoints[1];
            float dx = b.X - a.X, dy = b.Y - a.Y;
            float lengthSquared = dx * dx + dy * dy;
            // A zero-length line uses t = 0, measuring from its first point.
            float t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((pt.X - a.X) * dx + (pt.Y - a.Y) * dy) / lengthSquared));
            float x = a.X + t * dx - pt.X, y = a.Y + t * dy - pt.Y;
            // A hit needs the distance within the tolerance plus half the stroke width.
            return Math.Sqrt(x * x + y * y) <= tolerance + StrokeWidth / 2;
        }

        public override void Render(RenderArgs args)
        {
            if (FPoints.Count < 2)
                return;
            // An arrow cap, when set, takes the place of the plain cap on its end.
            Pen pen = args.StrokePen(StrokeColor, StrokeWidth);
            if (FStartArrow != null)
                pen.CustomStartCap = (CustomLineCap)StartCap;
            else
                pen.StartCap = FStartCap;
            if (FEndArrow != null)
                pen.CustomEndCap = (CustomLineCap)EndCap;
            else
                pen.EndCap = FEndCap;
            // Points are converted to device coordinates before drawing.
            PointF a = args.ToDevice(FPoints[0]), b = args.ToDevice(FPoints[1]);
            args.Canvas.DrawLine(pen, a.X, a.Y, b.X, b.Y);
        }

        public override string GetSvg()
        {
            // Writes the first two points as the line's ends.
            return string.Format("<line x1=\"{0}\" y1=\"{1}\" x2=\"{2}\" y2=\"{3}\" {4}/>", Svg.Num(FPoints[0].X), Svg.Num(FPoints[0].Y),
                Svg.Num(FPoints[1].X), Svg.Num(FPoints[1].Y), Svg.Style(this));
        }
    }

    /// <summary>A rectangle kept as its top left and bottom right corners, which are its vertices.</summary>
    [Serializable]
    public class TRectangle : TShape
    {
        /// <summary>
        /// Returns Bounds, the rectangle the subclasses draw within.
        /// </summary>
        public virtual RectangleF GetRectangle()
        {
            return Bounds;
        }

        public virtual void SetRectangle(RectangleF rect)
        {
            // Stores top left and bottom right as the two points: (5, 5, 20, 10) gives (5, 5) and
            // (25, 15).
            SetPoints(new[] { rect.Location, new PointF(rect.Right, rect.Bottom) });
        }

        protected override PointF[] Outline(List<PointF> points)
        {
            // The four corners of the points' bounding box, whatever order the points are in.
            return Corners(BoundsOf(points));
        }

        /// <summary>Moves one corner, keeping the width to height ratio when it is locked.</summary>
        protected override void MoveVertex(List<PointF> points, int index, PointF offset)
        {
            if (index < 0 || index >= points.Count)
                return;
            // With two points, the corner not dragged is the other one: index 0 keeps 1 fixed, and
            // index 1 keeps 0.
            PointF fixedCorner = points[1 - index];
            RectangleF old = BoundsOf(points);
            // Signed size from the fixed corner to where the dragged corner lands.
            float width = points[index].X + offset.X - fixedCorner.X;
            float height = points[index].Y + offset.Y - fixedCorner.Y;
            if (AspectRatioLocked && old.Width > 0 && old.Height > 0)
            {
                // The larger stretch wins, and both sides keep their signs. For an old 20 x 10 box
                // with fixed (0, 0), dragging (20, 10) by (10, -5) gives 30 x 5. The scale is
                // max(1.5, 0.5) = 1.5, so the result is 30 x 15.
                float scale = Math.Max(Math.Abs(width) / old.Width, Math.Abs(height) / old.Height);
                width = Math.Sign(width) * old.Width * scale;
                height = Math.Sign(height) * old.Height * scale;
            }
            // Min and Max rebuild a proper rectangle, so dragging past the fixed corner flips the
            // box instead of giving a negative size. The points then go back to top left and
            // bottom right.
            RectangleF r = RectangleF.FromLTRB(Math.Min(fixedCorner.X, fixedCorner.X + width), Math.Min(fixedCorner.Y, fixedCorner.Y + height),
                Math.Max(fixedCorner.X, fixedCorner.X + width), Math.Max(fixedCorner.Y, fixedCorner.Y + height));
            points[0] = r.Location;
            points[1] = new PointF(r.Right, r.Bottom);
        }

        public override void RotateFlip(RotateFlipType type, PointF centre)
        {
            base.RotateFlip(type, centre);
            // After the turn, the points are written back from Bounds in top-left, bottom-right
            // order.
            SetRectangle(Bounds);
        }

        protected void RenderFrame(RenderArgs args)
        {
            RectangleF r = args.ToDevice(GetRectangle());
            // An alpha of 0 skips the fill or the outline; TTextBox draws its box through this
            // too.
            if (FillColor.A > 0)
                args.Canvas.FillRectangle(args.FillBrush(FillColor), r);
            if (StrokeColor.A > 0)
                args.Canvas.DrawRectangle(args.StrokePen(StrokeColor, StrokeWidth), r.X, r.Y, r.Width, r.Height);
        }

        public override void Render(RenderArgs args)
        {
            RenderFrame(args);
        }

        public override string GetSvg()
        {
            RectangleF r = GetRectangle();
            return string.Format("<rect {0} {1}/>", Svg.Rect(r), Svg.Style(this));
        }
    }

    [Serializable]
    public class TEllipse : TRectangle
    {
        protected override bool Contains(PointF pt, float tolerance)
        {
            RectangleF r = GetRectangle();
            r.Inflate(tolerance, tolerance);
            // Scales the point into unit-circle terms around the centre of the rectangle grown by
            // the tolerance. For (0, 0, 20, 10) with no tolerance, (18, 5) gives x 0.8 and y 0, a
            // sum of 0.64, which is inside.
            float x = (pt.X - (r.X + r.Width / 2)) / (r.Width / 2), y = (pt.Y - (r.Y + r.Height / 2)) / (r.Height / 2);
            return x * x + y * y <= 1;
        }

        public override void Render(RenderArgs args)
        {
            RectangleF r = args.ToDevice(GetRectangle());
            if (FillColor.A > 0)
                args.Canvas.FillEllipse(args.FillBrush(FillColor), r);
            if (StrokeColor.A > 0)
                args.Canvas.DrawEllipse(args.StrokePen(StrokeColor, StrokeWidth), r);
        }

        public override string GetSvg()
        {
            RectangleF r = GetRectangle();
            // Centre and radii come from the rectangle: (0, 0, 20, 10) gives cx 10, cy 5, rx 10,
            // ry 5.
            return string.Format("<ellipse cx=\"{0}\" cy=\"{1}\" rx=\"{2}\" ry=\"{3}\" {4}/>", Svg.Num(r.X + r.Width / 2), Svg.Num(r.Y + r.Height / 2),
                Svg.Num(r.Width / 2), Svg.Num(r.Height / 2), Svg.Style(this));
        }
    }

    /// <summary>A triangle of three vertices; set from a rectangle it stands on its base with the apex at the top middle.</summary>
    [Serializable]
    public class TTriangle : TRectangle
    {
        public override void SetRectangle(RectangleF rect)
        {
            // For (0, 0, 10, 8) the vertices are (0, 8), (5, 0) and (10, 8).
            SetPoints(new[] { new PointF(rect.Left, rect.Bottom), new PointF(rect.Left + rect.Width / 2, rect.Top), new PointF(rect.Right, rect.Bottom) });
        }

        protected override PointF[] Outline(List<PointF> points)
        {
            // The first vertex is repeated at the end to close the outline, giving four points.
            return points.Concat(points.Take(1)).ToArray();
        }

        protected override void MoveVertex(List<PointF> points, int index, PointF offset)
        {
            // Each vertex moves on its own, with no aspect ratio or corner order applied.
            if (index >= 0 && index < points.Count)
                points[index] = new PointF(points[index].X + offset.X, points[index].Y + offset.Y);
        }

        public override void RotateFlip(RotateFlipType type, PointF centre)
        {
            // Replaces TRectangle's version, which rewrites the points from Bounds through
            // SetRectangle and so would stand the triangle upright again. Here each vertex goes
            // through the turn or mirror matrix.
            PointF[] points = Points;
            using (Matrix matrix = RotateFlipMatrix(type, centre))
                matrix.TransformPoints(points);
            SetPoints(points);
        }

        protected override bool Contains(PointF pt, float tolerance)
        {
            using (var path = new GraphicsPath())
            {
                path.AddPolygon(Points);
                // A hit only inside the filled polygon of the vertices.
                return path.IsVisible(pt);
            }
        }

        public override void Render(RenderArgs args)
        {
            using (IGraphicsPath path = args.Canvas.NewGraphicsPath())
            {
                // Built in device coordinates and closed so the outline has all three sides.
                path.AddLines(args.ToDevice(FPoints));
                path.CloseFigure();
                if (FillColor.A > 0)
                    args.Canvas.FillPath(args.FillBrush(FillColor), path);
                if (StrokeColor.A > 0)
                    args.Canvas.DrawPath(args.StrokePen(StrokeColor, StrokeWidth), path);
            }
        }

        public override string GetSvg()
        {
            return string.Format("<polygon class=\"triangle\" points=\"{0}\" {1}/>", Svg.Points(FPoints), Svg.Style(this));
        }
    }

    /// <summary>
    /// Text in a box. Its binding names the data a program using the montage puts in its place
    /// (none when empty).
    /// </summary>
    [Serializable]
    public class TTextBox : TRectangle
    {
        /// <summary>Space between the box and its text, in millimetres.</summary>
        private const float Margin = 1f;

        private string FText = string.Empty;
        private Font FFont = new Font("Arial", 12f);
        private Color FTextColor = Color.Black;
        private StringAlignment FAlignment = StringAlignment.Near;
        private string FBinding = string.Empty;

        public TTextBox()
        {
            // Starts with no frame, so only the text shows.
            StrokeColor = Color.Transparent;
        }

        public string Text
        {
            get { return FText; }
            // Null becomes empty.
            set { FText = value ?? string.Empty; }
        }

        public Font Font
        {
            get { return FFont; }
            set { FFont = value; }
        }

        public Color TextColor
        {
            get { return FTextColor; }
            set { FTextColor = value; }
        }

        public StringAlignment Alignment
        {
            get { return FAlignment; }
            set { FAlignment = value; }
        }

        public string Binding
        {
            get { return FBinding; }
            set { FBinding = value ?? string.Empty; }
        }

        /// <summary>The font size in millimetres.</summary>
        internal float FontHeightMM
        {
            // Converts points to inches to millimetres: 12 pt is 12 / 72 = 1/6 inch, times
            // MMPerInch.
            get { return FFont.SizeInPoints / 72f * TCoordinateConverter.MMPerInch; }
        }

        /// <summary>Sizes the box to its text as measured on the given surface, keeping its top left corner.</summary>
        public void FitText(Graphics g)
        {
            // MeasureString gives pixels of g. Dividing by its DPI gives inches, then MMPerInch
            // gives millimetres, plus a margin on each side: 192 px at 96 DPI is 2 inches.
            SizeF size = g.MeasureString(FText, FFont);
            // A box with no points yet starts at the origin.
            PointF at = FPoints.Count > 0 ? Location : PointF.Empty;
            SetRectangle(new RectangleF(at.X, at.Y, size.Width * TCoordinateConverter.MMPerInch / g.DpiX + 2 * Margin,
                size.Height * TCoordinateConverter.MMPerInch / g.DpiY + 2 * Margin));
        }

        public override void Render(RenderArgs args)
        {
            RenderFrame(args);
            RectangleF r = GetRectangle();
            // The text is laid out inside the margin.
            r.Inflate(-Margin, -Margin);
            // The font height is scaled to device pixels with ScaleY, so the text zooms with the
            // view. Empty text or a size of 0 or less draws only the box.
            float size = FontHeightMM * args.ScaleY;
            if (FText.Length == 0 || size <= 0)
                return;
            // A pixel-sized copy of the font, disposed after drawing together with its brush and
            // format.
            using (var font = new Font(FFont.FontFamily, size, FFont.Style, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(FTextColor))
            using (var format = new StringFormat { Alignment = FAlignment })
                args.Canvas.DrawString(FText, font, brush, args.ToDevice(r), format);
        }

        public override string GetSvg()
        {
            RectangleF r = GetRectangle();
            // The anchor x follows the alignment: left edge plus margin, right edge minus margin,
            // or the middle.
            float x = FAlignment == StringAlignment.Near ? r.Left + Margin : FAlignment == StringAlignment.Far ? r.Right - Margin : r.X + r.Width / 2;
            string anchor = FAlignment == StringAlignment.Near ? "start" : FAlignment == StringAlignment.Far ? "end" : "middle";
            var text = new System.Text.StringBuilder();
            // CRLF becomes LF before splitting, so each line becomes one tspan.
            string[] lines = FText.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < lines.Length; i++)
                text.AppendFormat("<tspan x=\"{0}\" y=\"{1}\">{2}</tspan>", Svg.Num(x), Svg.Num(r.Top + Margin + FontHeightMM * (0.9f + 1.15f * i)), Svg.Text(lines[i]));
            // The binding is written as a data-binding attribute on a group holding the box's rect
            // and the text.
            return string.Format("<g class=\"textbox\" data-binding=\"{0}\"><rect {1} {2}/><text font-family=\"{3}\" font-size=\"{4}\" font-weight=\"{5}\" font-style=\"{6}\" text-anchor=\"{7}\" fill=\"{8}\" fill-opacity=\"{9}\">{10}</text></g>",
                Svg.Text(FBinding), Svg.Rect(r), Svg.Style(this), Svg.Text(FFont.Name), Svg.Num(FontHeightMM), FFont.Bold ? "bold" : "normal",
                FFont.Italic ? "italic" : "normal", anchor, Svg.Color(FTextColor), Svg.Opacity(FTextColor), text);
        }
    }

    /// <summary>
    /// A picture in a box. A linked picture is read from its file each time (its path kept relative
    /// to the folder of the document where it can be); any other keeps the file's bytes.
    /// </summary>
    [Serializable]
    public class TImage : TRectangle
    {
        /// <summary>
        /// May be relative to FSrcBase; FullPath gives the path to read.
        /// </summary>
        private string FSrc = string.Empty;
        private bool FLinkImage;
        /// <summary>
        /// The picture's bytes, held only when it is not linked.
        /// </summary>
        private byte[] FData;
        // Turns and mirrors made since the picture was read, replayed each time it is read again.
        private List<RotateFlipType> FTurns = new List<RotateFlipType>();
        [NonSerialized]
        private Image FImg;
        [NonSerialized]
        private string FSrcBase;

        public TImage()
        {
            StrokeColor = Color.Transparent;
        }

        /// <summary>The folder that a relative Src is read from.</summary>
        public string SrcBase
        {
            get { return FSrcBase; }
            set
            {
                // Before the folder changes, a relative path is made full with the old folder, so
                // it still names the same file.
                if (!string.IsNullOrEmpty(FSrcBase))
                    FSrc = FullPath;
                FSrcBase = value;
            }
        }

        private string FullPath
        {
            // An empty folder, an empty path or a rooted path is returned as it is; otherwise the
            // two are joined.
            get { return string.IsNullOrEmpty(FSrcBase) || FSrc.Length == 0 || System.IO.Path.IsPathRooted(FSrc) ? FSrc : System.IO.Path.Combine(FSrcBase, FSrc); }
        }

        /// <summary>
        /// The picture's file; reading gives the full path where the folder is known. Setting it
        /// reads the picture again and keeps the path relative to SrcBase when the file lies in it.
        /// </summary>
        public string Src
        {
            get { return FullPath; }
            set
            {
                FSrc = value ?? string.Empty;
                string full = FullPath;
                // A path inside the folder is kept relative. The comparison ignores case and
                // whether the folder ends in a separator: folder C:\docs and C:\docs\pics\a.png
                // keep pics\a.png.
                if (!string.IsNullOrEmpty(FSrcBase) && full.StartsWith(FSrcBase.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    FSrc = full.Substring(FSrcBase.TrimEnd(System.IO.Path.DirectorySeparatorChar).Length + 1);
                // A missing file leaves the picture and its bytes as they were, though the path
                // still changes.
                if (System.IO.File.Exists(full))
                {
                    byte[] data = System.IO.File.ReadAllBytes(full);
                    // A newly read picture drops the earlier turns.
                    FTurns.Clear();
                    Show(data);
                    if (!FLinkImage)
                        FData = data;
                }
            }
        }

        public bool LinkImage
        {
            get { return FLinkImage; }
            set
            {
                FLinkImage = value;
                // Linking drops the bytes. Unlinking reads them from the file when they aren't
                // held and the file exists.
                if (value)
                    FData = null;
                else if (FData == null && System.IO.File.Exists(FullPath))
                    FData = System.IO.File.ReadAllBytes(FullPath);
            }
        }

        /// <summary>The picture shown; setting it (as when pasting) keeps it as PNG.</summary>
        public Image Img
        {
            get { return FImg; }
            set
            {
                var stream = new System.IO.MemoryStream();
                // The new picture's PNG bytes are kept whatever LinkImage is.
                value.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                FTurns.Clear();
                FData = stream.ToArray();
                Show(FData);
            }
        }

        /// <summary>Shows the picture in the data; a box not yet sized takes the picture's size.</summary>
        private void Show(byte[] data)
        {
            if (FImg != null)
                FImg.Dispose();
            FImg = Image.FromStream(new System.IO.MemoryStream(data));
            // The recorded turns are replayed on the freshly read picture.
            foreach (RotateFlipType turn in FTurns)
                FImg.RotateFlip(turn);
            // Size comes from pixels and DPI, using the surface's DPI when the shape has one and
            // the picture's own otherwise: 300 px at 150 DPI is 2 inches, times MMPerInch.
            if (FPoints.Count == 0)
            {
                float dpiX = DrawingSurface != null ? DrawingSurface.DpiX : FImg.HorizontalResolution;
                float dpiY = DrawingSurface != null ? DrawingSurface.DpiY : FImg.VerticalResolution;
                SetRectangle(new RectangleF(PointF.Empty, new SizeF(FImg.Width * TCoordinateConverter.MMPerInch / dpiX, FImg.Height * TCoordinateConverter.MMPerInch / dpiY)));
            }
        }

        [System.Runtime.Serialization.OnDeserialized]
        private void Reload(System.Runtime.Serialization.StreamingContext context)
        {
            // FImg and FSrcBase are not serialised, so the picture is rebuilt here from the kept
            // bytes, or else from the file. With no folder set at this point, FSrc is used as
            // stored.
            if (FData != null)
                Show(FData);
            else if (System.IO.File.Exists(FullPath))
                Show(System.IO.File.ReadAllBytes(FullPath));
        }

        public override void RotateFlip(RotateFlipType type, PointF centre)
        {
            base.RotateFlip(type, centre);
            // The turn is recorded so a later reload from bytes or file gives the same picture.
            FTurns.Add(type);
            if (FImg != null)
                FImg.RotateFlip(type);
        }

        internal void DisposeImage()
        {
            if (FImg != null)
                FImg.Dispose();
            // Null afterwards, so Render draws the crossed box.
            FImg = null;
        }

        /// <summary>Draws the picture, or a crossed box where it could not be read.</summary>
        public override void Render(RenderArgs args)
        {
            RectangleF r = args.ToDevice(GetRectangle());
            if (FImg != null)
                args.Canvas.DrawImage(FImg, r);
            else
            {
                // The gray cross is drawn whatever StrokeColor is.
                Pen pen = args.StrokePen(Color.Gray, 0);
                args.Canvas.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                args.Canvas.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                args.Canvas.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
            }
            if (StrokeColor.A > 0)
                args.Canvas.DrawRectangle(args.StrokePen(StrokeColor, StrokeWidth), r.X, r.Y, r.Width, r.Height);
        }

        /// <summary>A linked picture refers to its file; any other carries its picture as PNG data.</summary>
        public override string GetSvg()
        {
            // Uses the stored path, relative when it lies inside SrcBase, with backslashes turned
            // into forward slashes.
            string href = FSrc.Replace('\\', '/');
            if (!FLinkImage && FImg != null)
            {
                var stream = new System.IO.MemoryStream();
                FImg.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                // The data URI carries the current image, turns included, so the SVG needs no
                // file.
                href = "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
            }
            return string.Format("<image {0} preserveAspectRatio=\"none\" xlink:href=\"{1}\"/>", Svg.Rect(GetRectangle()), Svg.Text(href));
        }
    }

    /// <summary>Shapes moved, turned and styled as one.</summary>
    [Serializable]
    public class TGroup : TShape
    {
        /// <summary>
        /// The grouped shapes, filled by TGroupShapesCommand.
        /// </summary>
        private readonly TShapeCollection FShapes = new TShapeCollection();

        public TShapeCollection Shapes
        {
            get { return FShapes; }
        }

        public override RectangleF Bounds
        {
            // The union of the children's bounds, so it follows them as they move.
            get { return FShapes.GetMaxBounds(); }
        }

        public override Color StrokeColor
        {
            set
            {
                // Style set on the group is passed to every child; reading it returns the group's
                // own value.
                base.StrokeColor = value;
                foreach (TShape shape in FShapes)
                    shape.StrokeColor = value;
            }
        }

        public override Color FillColor
        {
            set
            {
                base.FillColor = value;
                foreach (TShape shape in FShapes)
                    shape.FillColor = value;
            }
        }

        public override float StrokeWidth
        {
            set
            {
                base.StrokeWidth = value;
                foreach (TShape shape in FShapes)
                    shape.StrokeWidth = value;
            }
        }

        /// <summary>A group has no vertex of its own to drag.</summary>
        public override PointF[] Vertices
        {
            get { return new PointF[0]; }
        }

        protected override PointF[] Outline(List<PointF> points)
        {
            return Corners(Bounds);
        }

        /// <summary>
        /// Only the children are moved, and Bounds follows from them.
        /// </summary>
        public override void MoveBy(PointF offset)
        {
            foreach (TShape shape in FShapes)
                shape.MoveBy(offset);
        }

        public override void RotateFlip(RotateFlipType type, PointF centre)
        {
            // Each child turns about the same centre, so the group turns as one.
            foreach (TShape shape in FShapes)
                shape.RotateFlip(type, centre);
        }

        internal override void ClearSelection()
        {
            // Clears the children's selection as well.
            base.ClearSelection();
            foreach (TShape shape in FShapes)
                shape.ClearSelection();
        }

        public override void Render(RenderArgs args)
        {
            // Children draw in list order, later ones over earlier ones.
            foreach (TShape shape in FShapes)
                shape.Render(args);
        }

        public override string GetSvg()
        {
            // Children are nested in one SVG g element, in drawing order.
            return "<g>" + string.Concat(FShapes.Select(s => s.GetSvg())) + "</g>";
        }
    }
}

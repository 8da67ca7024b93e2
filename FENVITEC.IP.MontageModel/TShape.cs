using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using FENVITEC.IP.Kernel.GDITCanvas;

namespace FENVITEC.IP.MontageModel
{
    /// <summary>The part of a shape found at a point.</summary>
    public enum THitTest
    {
        HT_Empty,
        HT_Interior,
        HT_Vertex
    }

    /// <summary>
    /// What shapes are drawn with: the canvas, a pen and a brush that each shape sets to its own
    /// style, and the device units per millimetre (by default those of the canvas at zoom 1).
    /// </summary>
    public class RenderArgs
    {
        public RenderArgs(IPCanvas canvas, Pen pen, Brush brush)
        {
            Canvas = canvas;
            Pen = pen;
            Brush = brush;
            ScaleX = canvas.DpiX() / TCoordinateConverter.MMPerInch;
            ScaleY = canvas.DpiY() / TCoordinateConverter.MMPerInch;
        }

        public IPCanvas Canvas { get; private set; }

        public Pen Pen { get; private set; }

        public Brush Brush { get; private set; }

        public float ScaleX { get; set; }

        public float ScaleY { get; set; }

        public PointF ToDevice(PointF mm)
        {
            return new PointF(mm.X * ScaleX, mm.Y * ScaleY);
        }

        public PointF[] ToDevice(IEnumerable<PointF> mm)
        {
            return mm.Select(ToDevice).ToArray();
        }

        public RectangleF ToDevice(RectangleF mm)
        {
            return new RectangleF(mm.X * ScaleX, mm.Y * ScaleY, mm.Width * ScaleX, mm.Height * ScaleY);
        }

        /// <summary>The pen in that colour, as wide as the millimetres given and at least one device unit.</summary>
        public Pen StrokePen(Color color, float widthMM)
        {
            Pen.Color = color;
            Pen.Width = Math.Max(1f, widthMM * ScaleX);
            Pen.StartCap = LineCap.Flat;
            Pen.EndCap = LineCap.Flat;
            return Pen;
        }

        public Brush FillBrush(Color color)
        {
            var solid = Brush as SolidBrush;
            if (solid != null)
                solid.Color = color;
            return Brush;
        }
    }

    /// <summary>
    /// A shape of a montage: its points in millimetres on the page, its line and fill style and
    /// whether it is selected. One of its vertices can be picked by a hit test and then moved.
    /// </summary>
    [Serializable]
    public abstract class TShape
    {
        /// <summary>How near a point must be to a vertex or a line to hit it, in millimetres at zoom 1.</summary>
        protected const float HitTolerance = 1.5f;

        protected List<PointF> FPoints = new List<PointF>();
        private Color FStrokeColor = Color.Black;
        private Color FFillColor = Color.Transparent;
        private float FStrokeWidth = 0.35278f;
        private bool FAspectRatioLocked;
        [NonSerialized]
        private bool FIsSelected;
        [NonSerialized]
        private int FSelectedVertex = -1;
        [NonSerialized]
        private TDrawingSurface FDrawingSurface;

        public PointF[] Points
        {
            get { return FPoints.ToArray(); }
        }

        public void AddPoint(PointF pt)
        {
            FPoints.Add(pt);
        }

        internal void SetPoints(IEnumerable<PointF> points)
        {
            FPoints = new List<PointF>(points);
        }

        public bool IsSelected
        {
            get { return FIsSelected; }
            set { FIsSelected = value; }
        }

        public virtual Color StrokeColor
        {
            get { return FStrokeColor; }
            set { FStrokeColor = value; }
        }

        public virtual Color FillColor
        {
            get { return FFillColor; }
            set { FFillColor = value; }
        }

        /// <summary>The line width in millimetres.</summary>
        public virtual float StrokeWidth
        {
            get { return FStrokeWidth; }
            set { FStrokeWidth = value; }
        }

        /// <summary>When set, dragging a corner keeps the shape's width to height ratio.</summary>
        public bool AspectRatioLocked
        {
            get { return FAspectRatioLocked; }
            set { FAspectRatioLocked = value; }
        }

        /// <summary>The surface the shape lies on; set when it is added to the surface's shapes.</summary>
        public TDrawingSurface DrawingSurface
        {
            get { return FDrawingSurface; }
            set { FDrawingSurface = value; }
        }

        public virtual RectangleF Bounds
        {
            get { return BoundsOf(FPoints); }
        }

        /// <summary>The top left corner of the bounds; setting it moves the whole shape.</summary>
        public PointF Location
        {
            get { return Bounds.Location; }
            set
            {
                PointF old = Location;
                MoveBy(new PointF(value.X - old.X, value.Y - old.Y));
            }
        }

        public virtual void MoveBy(PointF offset)
        {
            for (int i = 0; i < FPoints.Count; i++)
                FPoints[i] = new PointF(FPoints[i].X + offset.X, FPoints[i].Y + offset.Y);
        }

        /// <summary>The outline drawn while the shape is dragged, in millimetres.</summary>
        public PointF[] GetTransformedPoints()
        {
            return Outline(FPoints);
        }

        protected virtual PointF[] Outline(List<PointF> points)
        {
            return points.ToArray();
        }

        /// <summary>The points that can be dragged one at a time.</summary>
        public virtual PointF[] Vertices
        {
            get { return FPoints.ToArray(); }
        }

        public THitTest HitTest(PointF pt)
        {
            return HitTest(pt, true);
        }

        /// <summary>
        /// Finds the part of the shape at the point; with selectVertex a vertex that is hit becomes
        /// the one that later vertex moves act on.
        /// </summary>
        public THitTest HitTest(PointF pt, bool selectVertex)
        {
            float tolerance = HitTolerance / (DrawingSurface != null ? DrawingSurface.ZoomFactor : 1f);
            PointF[] vertices = Vertices;
            for (int i = vertices.Length - 1; i >= 0; i--)
            {
                if (Math.Abs(vertices[i].X - pt.X) <= tolerance && Math.Abs(vertices[i].Y - pt.Y) <= tolerance)
                {
                    if (selectVertex)
                        FSelectedVertex = i;
                    return THitTest.HT_Vertex;
                }
            }
            return Contains(pt, tolerance) ? THitTest.HT_Interior : THitTest.HT_Empty;
        }

        protected virtual bool Contains(PointF pt, float tolerance)
        {
            RectangleF bounds = Bounds;
            bounds.Inflate(tolerance, tolerance);
            return bounds.Contains(pt);
        }

        /// <summary>The outline the shape would have with its picked vertex moved by the offset.</summary>
        public void PreviewMoveSelectedVertexBy(PointF offset, ref PointF[] pts)
        {
            var moved = new List<PointF>(FPoints);
            MoveVertex(moved, FSelectedVertex, offset);
            pts = Outline(moved);
        }

        public void MoveSelectedVertexBy(PointF offset)
        {
            MoveVertex(FPoints, FSelectedVertex, offset);
        }

        protected virtual void MoveVertex(List<PointF> points, int index, PointF offset)
        {
            if (index >= 0 && index < points.Count)
                points[index] = new PointF(points[index].X + offset.X, points[index].Y + offset.Y);
        }

        /// <summary>Turns and mirrors the shape about the centre as the type says (turn first, then mirror).</summary>
        public virtual void RotateFlip(RotateFlipType type, PointF centre)
        {
            PointF[] points = FPoints.ToArray();
            using (Matrix matrix = RotateFlipMatrix(type, centre))
                matrix.TransformPoints(points);
            FPoints = new List<PointF>(points);
        }

        public static Matrix RotateFlipMatrix(RotateFlipType type, PointF centre)
        {
            var matrix = new Matrix();
            matrix.RotateAt(90 * ((int)type & 3), centre, MatrixOrder.Append);
            if ((int)type >= 4)
            {
                matrix.Translate(-centre.X, 0, MatrixOrder.Append);
                matrix.Scale(-1, 1, MatrixOrder.Append);
                matrix.Translate(centre.X, 0, MatrixOrder.Append);
            }
            return matrix;
        }

        /// <summary>The turn and mirror that undo the given one: a mirrored one undoes itself.</summary>
        public static RotateFlipType Inverse(RotateFlipType type)
        {
            return (int)type >= 4 ? type : (RotateFlipType)((4 - (int)type) % 4);
        }

        internal virtual void ClearSelection()
        {
            IsSelected = false;
        }

        public abstract void Render(RenderArgs args);

        /// <summary>The shape as an SVG element in millimetres.</summary>
        public abstract string GetSvg();

        protected static RectangleF BoundsOf(IEnumerable<PointF> points)
        {
            if (!points.Any())
                return RectangleF.Empty;
            float left = points.Min(p => p.X), top = points.Min(p => p.Y);
            return RectangleF.FromLTRB(left, top, points.Max(p => p.X), points.Max(p => p.Y));
        }

        protected static PointF[] Corners(RectangleF r)
        {
            return new[] { r.Location, new PointF(r.Right, r.Top), new PointF(r.Right, r.Bottom), new PointF(r.Left, r.Bottom), r.Location };
        }
    }

    /// <summary>
    /// The shapes of a surface or group, in drawing order (the last is on top). Shapes added to a
    /// surface's collection are given that surface.
    /// </summary>
    [Serializable]
    public class TShapeCollection : Collection<TShape>
    {
        [NonSerialized]
        private TDrawingSurface FSurface;

        public TShapeCollection()
        {
        }

        internal TShapeCollection(TDrawingSurface surface)
        {
            Attach(surface);
        }

        internal void Attach(TDrawingSurface surface)
        {
            FSurface = surface;
            foreach (TShape shape in this)
                shape.DrawingSurface = surface;
        }

        protected override void InsertItem(int index, TShape item)
        {
            base.InsertItem(index, item);
            if (FSurface != null)
                item.DrawingSurface = FSurface;
        }

        protected override void SetItem(int index, TShape item)
        {
            base.SetItem(index, item);
            if (FSurface != null)
                item.DrawingSurface = FSurface;
        }

        /// <summary>The rectangle holding all the shapes.</summary>
        public RectangleF GetMaxBounds()
        {
            RectangleF result = RectangleF.Empty;
            foreach (TShape shape in this)
                result = result.IsEmpty ? shape.Bounds : RectangleF.Union(result, shape.Bounds);
            return result;
        }

        /// <summary>Every shape drawn, the shapes inside groups in place of their groups.</summary>
        public TShapeCollection GetAllShapes()
        {
            var result = new TShapeCollection();
            foreach (TShape shape in this)
            {
                var group = shape as TGroup;
                if (group == null)
                    result.Add(shape);
                else
                    foreach (TShape inner in group.Shapes.GetAllShapes())
                        result.Add(inner);
            }
            return result;
        }
    }
}

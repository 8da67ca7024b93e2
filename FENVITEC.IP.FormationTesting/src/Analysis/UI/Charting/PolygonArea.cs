/*
 * Keeps a polygon's corners in chart data coordinates and draws it over a Windows Forms chart as
 * dotted edges with small square corner marks, converting each corner to pixels through the two
 * axes at draw time. Placement runs as StartPlacement, then AddPoint or MovePoint calls, then
 * EndPlacement, which turns on the closing edge back to the first corner. OnCorner hit-tests a
 * mouse position against the drawn corner marks. The two static methods run an even-odd inside
 * test on a polygon given as pixel points or data points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting {
    public class PolygonArea {
        private List<DataPoint> _points;
        private Axis _xAxis;
        private Axis _yAxis;
        private Color _lineColor;
        private int _lineWidth;
        private bool _markPoints;
        private int _shadowWidth;

        /// <summary>
        /// Decides whether Paint adds the edge from the last corner back to the first; it is false
        /// at construction and after StartPlacement, and true after EndPlacement.
        /// </summary>
        private bool _drawClosed;

        /// <summary>
        /// The axes are stored rather than copied into pixel values, so each pixel conversion uses
        /// the axes' current view.
        /// </summary>
        public PolygonArea(Axis xAxis, Axis yAxis) {
            _xAxis = xAxis;
            _yAxis = yAxis;
            _points = new List<DataPoint>();
            _lineColor = Color.Black;
            _lineWidth = 1;
            _markPoints = true;
            _shadowWidth = 1;
        }

        public List<DataPoint> Points {
            get { return _points; }
            set { _points = value; }
        }

        public Color LineColor {
            get { return _lineColor; }
            set { _lineColor = value; }
        }

        public int LineWidth {
            get { return _lineWidth; }
            set { _lineWidth = value; }
        }

        public bool MarkPoints {
            get { return _markPoints; }
            set { _markPoints = value; }
        }

        public int ShadowWidth {
            get { return _shadowWidth; }
            set { _shadowWidth = value; }
        }

        RectangleF ClipRectangle {
            get {
                double x1 = _xAxis.ValueToPixelPosition(_xAxis.ScaleView.ViewMaximum);
                double x2 = _xAxis.ValueToPixelPosition(_xAxis.ScaleView.ViewMinimum);
                double y1 = _yAxis.ValueToPixelPosition(_yAxis.ScaleView.ViewMaximum);
                double y2 = _yAxis.ValueToPixelPosition(_yAxis.ScaleView.ViewMinimum);

                return new RectangleF((float)x1, (float)y1, Math.Abs((float)x1 - (float)x2), Math.Abs((float)y1 - (float)y2));
            }
        }

        public void AddPoint(DataPoint point) {
            _points.Add(point);
        }

        public void MovePoint(int pointNum, DataPoint newPoint) {
            _points[pointNum] = newPoint;
        }

        public void Clear() {
            _points.Clear();
        }

        /// <summary>
        /// Begins a new polygon by dropping all corners and reopening it, so Paint draws no closing
        /// edge while corners are still being added.
        /// </summary>
        public void StartPlacement() {
            _points.Clear();
            _drawClosed = false;
        }
        /// <summary>
        /// Closes the polygon, but fewer than three corners enclose no area and are discarded; for
        /// example, placing two corners leaves an empty list, and Paint then draws nothing.
        /// </summary>
        public void EndPlacement() {
            _drawClosed = true;
            if (_points.Count < 3) {
                _points.Clear();
            }
        }

        /// <summary>
        /// On a logarithmic axis the stored value is treated as a base-10 exponent and raised
        /// before conversion, so a stored X of 2 is placed at axis value 100. The result holds
        /// pixel X in XValue and pixel Y in YValues[0], the form that DrawLine and OnCorner read.
        /// </summary>
        public DataPoint GetPixelPosition(int pointIndex) {
            if (pointIndex < 0 || pointIndex >= _points.Count)
                throw new ArgumentOutOfRangeException("pointIndex");

            DataPoint retPoint = new DataPoint();
            retPoint.XValue = _xAxis.ValueToPixelPosition(_xAxis.IsLogarithmic ? Math.Pow(10, _points[pointIndex].XValue) : _points[pointIndex].XValue);
            retPoint.YValues[0] = _yAxis.ValueToPixelPosition(_yAxis.IsLogarithmic ? Math.Pow(10, _points[pointIndex].YValues[0]) : _points[pointIndex].YValues[0]);
            return retPoint;
        }

        /// <summary>
        /// Each optional end mark is a 4 by 4 filled square centred on its end (offset 2 each way).
        /// The smoothing and compositing settings are set on the caller's Graphics and stay in
        /// force for anything drawn on it afterwards.
        /// </summary>
        public void DrawLine(DataPoint pixelStartPoint, DataPoint pixelEndPoint, bool drawStartBlob, bool drawEndBlob, Color color, Graphics graphics) {

            float xPixelStart = (float)pixelStartPoint.XValue;
            float yPixelStart = (float)pixelStartPoint.YValues[0];
            float xPixelEnd = (float)pixelEndPoint.XValue;
            float yPixelEnd = (float)pixelEndPoint.YValues[0];

            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            Pen linePen = new Pen(color);
            linePen.Width = _lineWidth;
            linePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Brush blobBrush = new SolidBrush(color);

            if (drawStartBlob) {
                graphics.FillRectangle(blobBrush, new RectangleF(xPixelStart - 2, yPixelStart - 2, 4, 4));
            }
            if (drawEndBlob) {
                graphics.FillRectangle(blobBrush, new RectangleF(xPixelEnd - 2, yPixelEnd - 2, 4, 4));
            }
            graphics.DrawLine(linePen, xPixelStart, yPixelStart, xPixelEnd, yPixelEnd);
        }


        /// <summary>
        /// Draws lines between corners of polygon, plus blobs at each corner.
        /// Additionally draws a line from last point to start point if DrawClosed is true.
        /// </summary>
        /// <param name="graphics"></param>Graphics object to paint onto; may represent printer, in which case drawn positions will be in physical printer terms
        public void Paint(Graphics graphics) {

            //Draw normal lines between points
            for (int i = 0; i <= _points.Count - 2; i++) {
                // Each edge marks its start corner. End corners are marked only while the polygon
                // is open, because once it is closed the closing edge's start mark covers the last
                // corner.
                DrawLine(GetPixelPosition(i), GetPixelPosition(i + 1), true, !_drawClosed, _lineColor, graphics);

            }
            //Draw last close-off line (connecting last point to first point, if at least 2 points placed)
            if (_drawClosed && _points.Count > 1) {
                DrawLine(GetPixelPosition(_points.Count - 1), GetPixelPosition(0), true, false, _lineColor, graphics);
            }
        }

        /// <summary>
        /// Uses the same box of 2 pixels each way as the drawn squares and returns the lowest
        /// matching index when marks overlap. It returns -1 when no mark contains the position or
        /// there are no corners.
        /// </summary>
        public int OnCorner(int mouseX, int mouseY) {
            double pointX, pointY;
            int i = 0;
            for (i = 0; i <= _points.Count - 1; i++) {
                DataPoint p = GetPixelPosition(i);
                pointX = p.XValue;
                pointY = p.YValues[0];
                if (mouseX <= pointX + 2 && mouseX >= pointX - 2 && mouseY <= pointY + 2 && mouseY >= pointY - 2)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Determines whether a point lies inside the polygon, using an even-odd crossing test.
        /// </summary>
        /// <param name="p"></param>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static bool PointInPolygon(PointF p, PointF[] poly) {
            PointF p1, p2;
            bool inside = false;

            // Fewer than three vertices enclose no area, so the point counts as outside.
            if (poly.Length < 3) {
                return inside;
            }

            // Taking the last vertex as the previous one makes the first pass test the closing
            // edge.
            PointF oldPoint = new PointF(poly[poly.Length - 1].X, poly[poly.Length - 1].Y);

            for (int i = 0 ; i < poly.Length ; i++) {
                PointF newPoint = new PointF(poly[i].X, poly[i].Y);
                // Ordering the edge's ends by X keeps p2.X - p1.X non-negative, so the comparison
                // below never flips direction with the edge's orientation.
                if (newPoint.X > oldPoint.X) {
                    p1 = oldPoint;
                    p2 = newPoint;
                }
                else {
                    p1 = newPoint;
                    p2 = oldPoint;
                }

                // The first test holds only when the edge's X span straddles p.X, half-open so
                // that a vertex shared by two edges counts once. The second holds when p.Y is
                // below the edge's Y at p.X, compared by cross-multiplying instead of dividing, on
                // values cast to long. Example: for the square (0,0),(10,0),(10,10),(0,10) and p
                // (5,5), only edges (0,0)-(10,0) and (10,10)-(0,10) straddle X 5, only the second
                // lies above Y 5, and that single toggle gives inside.
                if ((newPoint.X < p.X) == (p.X <= oldPoint.X)
                    && ((long)p.Y - (long)p1.Y) * (long)(p2.X - p1.X)
                    < ((long)p2.Y - (long)p1.Y) * (long)(p.X - p1.X)) {
                    inside = !inside;
                }
                oldPoint = newPoint;
            }

            return inside;
        }
        //Same as PointInPolygon, with points replaced by data points
        public static bool DataPointInPolygon(DataPoint p, DataPoint[] poly) {
            DataPoint p1, p2;
            bool inside = false;

            if (poly.Length < 3) {
                return inside;
            }

            DataPoint oldPoint = new DataPoint(poly[poly.Length - 1].XValue, poly[poly.Length - 1].YValues[0]);

            for (int i = 0; i < poly.Length; i++) {
                DataPoint newPoint = new DataPoint(poly[i].XValue, poly[i].YValues[0]);
                if (newPoint.XValue > oldPoint.XValue) {
                    p1 = oldPoint;
                    p2 = newPoint;
                } else {
                    p1 = newPoint;
                    p2 = oldPoint;
                }

                // The same test as PointInPolygon, on double data values with no cast to whole
                // numbers.
                if ((newPoint.XValue < p.XValue) == (p.XValue <= oldPoint.XValue)
                    && (p.YValues[0] - p1.YValues[0]) * (p2.XValue - p1.XValue)
                    < (p2.YValues[0] - p1.YValues[0]) * (p.XValue - p1.XValue)) {
                    inside = !inside;
                }
                oldPoint = newPoint;
            }

            return inside;
        }

    }
}

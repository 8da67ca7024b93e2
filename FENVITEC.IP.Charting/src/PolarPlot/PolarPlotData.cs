/*
 * Collects the shapes drawn on one polar plot (circles, lines, single values, point lines, rings,
 * map datasets and map points) together with a plot offset and a tool angle. Each Add method
 * appends to its list and sets both the redraw flag and the statistics flag, which the internal
 * Dirty and StatsDirty properties expose so they can be read and reset. The list properties return
 * the live lists, so adding through them leaves both flags untouched. GetRotatedOffset turns the
 * offset by the tool angle and caches the result until either input changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using FENVITEC.IP.Services.Interfaces.PolarPlot;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public class PolarPlotData
    {
        private bool dirty;
        /// <summary>
        /// Flag to indicate that we should recalculate the 2, 3, and 10 degree stats.
        /// </summary>
        private bool statsDirty;
        /// <summary>
        /// Rotation in degrees that GetRotatedOffset applies; it is exposed as ToolAngleDegrees.
        /// </summary>
        private double offsetAngleDegrees;
        private List<PolarPlotCircle> circles = new List<PolarPlotCircle>();
        private List<PolarPlotLine> lines = new List<PolarPlotLine>();
        private List<SinglePolarPlotValue> values = new List<SinglePolarPlotValue>();
        private List<ComplexPolarPlotCurvedPointLine> complexPointLines = new List<ComplexPolarPlotCurvedPointLine>();
        private List<SimplePolarPlotPointClosedSplinedLine> simplePointLines = new List<SimplePolarPlotPointClosedSplinedLine>();
        private List<PolarPlotMapDataset> _mapDatasets = new List<PolarPlotMapDataset>();
        private List<PolarPlotMapPoint> _mapPoints = new List<PolarPlotMapPoint>();
        private List<PolarPlotRing> rings = new List<PolarPlotRing>();
        /// <summary>
        /// Unrotated offset. PointF.Empty means (0, 0), and for that value GetRotatedOffset returns
        /// Empty without any trigonometry.
        /// </summary>
        private PointF offset = PointF.Empty;        
        /// <summary>
        /// Cached rotation result, valid only while rotationBasis and rotationAngle still equal the
        /// current offset and tool angle.
        /// </summary>
        private PointF rotatedOffset = PointF.Empty;
        private PointF rotationBasis = PointF.Empty;
        private double rotationAngle;

        public PolarPlotData() { }

        public PolarPlotData(PointF offset)
            : this()
        {
            Offset = offset;
        }

        /// <summary>
        /// Counts only six of the collections; map datasets and map points are left out of the
        /// total.
        /// </summary>
        public int DataCount
        {
            get
            {
                return 
                    circles.Count +
                    lines.Count +
                    values.Count +      
                    complexPointLines.Count +
                    simplePointLines.Count +
                    rings.Count;
            }
        }

        /// <summary>
        /// Indicates that all the data in this collection should be redrawn the next time it is
        /// rendered.  Clear this flag when this has been redone.
        /// </summary>
        internal bool Dirty
        {
            get { return this.dirty; }
            set { this.dirty = value; }
        }

        /// <summary>
        /// Flag to indicate that we should recalculate the 2, 3, and 10 degree stats.
        /// </summary>
        internal bool StatsDirty
        {
            get { return this.statsDirty; }
            set { this.statsDirty = value; }
        }

        public List<PolarPlotMapDataset> MapDatasets
        {
            get
            {
                return _mapDatasets;
            }
        }

        public List<PolarPlotMapPoint> MapPoints
        {
            get
            {
                return _mapPoints;
            }
        }

        public List<PolarPlotCircle> Circles
        {
            get { return circles; }
        }

        public List<PolarPlotLine> Lines
        {
            get { return lines; }
        }

        public List<SinglePolarPlotValue> Values
        {
            get { return values; }
        }

        public List<ComplexPolarPlotCurvedPointLine> ComplexPointLines
        {
            get { return complexPointLines; }
        }

        public List<SimplePolarPlotPointClosedSplinedLine> SimplePointLines
        {
            get { return simplePointLines; }
        }

        public List<PolarPlotRing> Rings
        {
            get { return rings; }
        }

        public PointF Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        public double ToolAngleDegrees
        {
            get { return offsetAngleDegrees; }
            set { offsetAngleDegrees = value; }
        }

        /// <summary>
        /// Every Add method follows this pattern: append, then set dirty so the plot is redrawn and
        /// statsDirty so the statistics are recalculated.
        /// </summary>
        public void AddMapDataset(PolarPlotMapDataset dataset)
        {
            _mapDatasets.Add(dataset);
            dirty = true;
            statsDirty = true;
        }

        public void AddMapPoint(PolarPlotMapPoint point)
        {
            _mapPoints.Add(point);
            dirty = true;
            statsDirty = true;
        }

        public void AddLine(PolarPlotLine line)
        {
            lines.Add(line);
            dirty = true;
            statsDirty = true;
        }

        public void AddValue(SinglePolarPlotValue value)
        {
            values.Add(value);
            dirty = true;
            statsDirty = true;
        }

        public void AddComplexPointLine(ComplexPolarPlotCurvedPointLine pointLine)
        {
            complexPointLines.Add(pointLine);
            dirty = true;
            statsDirty = true;
        }

        public void AddSimplePointLine(SimplePolarPlotPointClosedSplinedLine pointLine)
        {
            simplePointLines.Add(pointLine);
            dirty = true;
            statsDirty = true;
        }

        public void AddCircle(PolarPlotCircle circle)
        {
            circles.Add(circle);
            dirty = true;
            statsDirty = true;
        }

		/// <summary>
		/// The interface argument is stored through an as-cast to the concrete PolarPlotRing class,
		/// because the list holds that class.
		/// </summary>
		public void AddRing(IPolarPlotRing ring)
		{
            rings.Add(ring as PolarPlotRing);
			dirty = true;
			statsDirty = true;
		}

        /// <summary>
        /// Empties the shape lists, resets the offset to Empty and sets dirty so the next render
        /// redraws; the tool angle is kept.
        /// </summary>
        public void Clear()
        {
            MapDatasets.Clear();
            circles.Clear();
            lines.Clear();
            complexPointLines.Clear();
            simplePointLines.Clear();
            values.Clear();
            rings.Clear();
            offset = PointF.Empty;
            dirty = true;
        }

        /// <summary>
        /// Example: offset (0, 1) with a tool angle of 90 gives polar angle 0, radius 1 and
        /// adjusted angle 90, so the result is (sin 90, cos 90) = (1, 0), up to float rounding.
        /// </summary>
        public PointF GetRotatedOffset()
        {
            if (Offset != PointF.Empty)
            {
                // On the first call rotationBasis is still Empty while the offset is not, so the
                // rotation is always computed at least once.
                if ((offset != rotationBasis) || (ToolAngleDegrees != rotationAngle))
                {
                    rotationBasis = Offset;
                    rotationAngle = ToolAngleDegrees;
                    // Atan2(X, Y), with its arguments swapped, measures the angle from the
                    // positive Y axis toward positive X. That is why X is rebuilt with Sin and Y
                    // with Cos below.
                    double polarAngle = RadiansToDegrees(Math.Atan2(offset.X, offset.Y));
                    double radius = Math.Sqrt(offset.X * offset.X + offset.Y * offset.Y);
                    // The remainder brings sums of 360 or more back below 360, e.g. 270 + 180 =
                    // 450 becomes 90. A negative tool angle can leave a negative result, which Sin
                    // and Cos accept.
                    double adjustedPolarAngle = (polarAngle + this.ToolAngleDegrees) % 360;
                    float adjustedX = Convert.ToSingle(radius * Math.Sin(DegreesToRadians(adjustedPolarAngle)));
                    float adjustedY = Convert.ToSingle(radius * Math.Cos(DegreesToRadians(adjustedPolarAngle)));
                    rotatedOffset = new PointF(adjustedX, adjustedY);
                }
                return rotatedOffset;
            }
            else
                return PointF.Empty;
        }

        public static double DegreesToRadians(double degrees)
        {
            return Math.PI * (degrees / 180);
        }

        /// <summary>
        /// Maps Atan2 output in (-π, π] to [0, 2π) before converting, so -π/2 becomes 3π/2, which
        /// is 270 degrees. Only one full turn is added, so inputs below -2π stay negative.
        /// </summary>
        public static double RadiansToDegrees(double radians)
        {
            if (radians < 0)
                radians = (2 * Math.PI) + radians;
            return radians * (180 / Math.PI);
        }
    }
}

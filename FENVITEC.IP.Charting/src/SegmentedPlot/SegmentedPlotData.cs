/*
 * Holds one data set of a segmented plot, with its lines, single values, a point offset and a tool
 * angle, and works out that offset rotated by the angle. AddLine and AddValue append to their
 * lists and raise both the Dirty and StatsDirty flags, while Clear empties both lists and resets
 * the offset but raises only Dirty. GetRotatedOffset caches its result and recomputes it only when
 * the offset or the angle has changed since the last computation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace FENVITEC.IP.Charting.SegmentedPlot 
{
    public class SegmentedPlotData
    {
        /// <summary>
        /// Set by AddLine, AddValue and Clear; callers read and reset it through the internal Dirty
        /// property.
        /// </summary>
        private bool dirty = false;
        /// <summary>
        /// Set by AddLine and AddValue but not by Clear.
        /// </summary>
        private bool statsDirty = false;

        private List<SegmentedPlotLine> lines = new List<SegmentedPlotLine>();
        private List<SingleSegmentedPlotValue> values = new List<SingleSegmentedPlotValue>();
        private PointF offset = PointF.Empty;
        /// <summary>
        /// Cached result of GetRotatedOffset, valid for the offset and angle held in rotationBasis
        /// and rotationAngle.
        /// </summary>
        private PointF rotatedOffset = PointF.Empty;
        private double offsetAngleDegrees = 0;

        private PointF rotationBasis = PointF.Empty;
        private double rotationAngle = 0;

        #region Public Constructors

        public SegmentedPlotData()
        {
        }

        public SegmentedPlotData(PointF offset)
            : this()
        {
            Offset = offset;
        }

        #endregion // Public Constructors

        #region Public Properties

        public int DataCount 
        {
            get { return lines.Count + values.Count; }
        }

        internal bool Dirty 
        {
            get { return dirty; }
            set { dirty = value; }
        }

        internal bool StatsDirty
        {
            get { return statsDirty; }
            set { statsDirty = value; }
        }

        /// <summary>
        /// Returns the live list, so items added through it skip the flags that AddLine raises.
        /// </summary>
        public List<SegmentedPlotLine> Lines
        {
            get { return lines; }
        }

        public List<SingleSegmentedPlotValue>Values
        {
            get { return values; }
        }

        public PointF Offset 
        {
            get 
            {
                return offset; 
            }
            set 
            {
                offset = value;
            }
        }

        /// <summary>
        /// Sets the rotation angle for this data.
        /// </summary>
        /// <value>The tool angle degrees.</value>
        public double ToolAngleDegrees
        {
            get { return offsetAngleDegrees; }
            set
            {
                offsetAngleDegrees = value;
            }
        }

        #endregion // Public Properties

        #region Public Methods

        public void AddLine(SegmentedPlotLine line)
        {
            lines.Add(line);

            dirty = true;
            statsDirty = true;
        }

        public void AddValue(SingleSegmentedPlotValue value)
        {
            values.Add(value);

            dirty = true;
            statsDirty = true;
        }

        /// <summary>
        /// Resets the offset but keeps the tool angle, and leaves StatsDirty as it was.
        /// </summary>
        public void Clear()
        {
            lines.Clear();
            values.Clear();
            offset = PointF.Empty;

            dirty = true;
        }

        /// <summary>
        /// This method provides a unified interface for accessing the 
        /// "rotated offset" value for all the types of data plotted.
        /// </summary>
        /// <returns></returns>
        public PointF GetRotatedOffset()
        {
            // An empty offset returns Empty without touching the cache.
            if (Offset != PointF.Empty)
            {
                if ((offset != rotationBasis) || (ToolAngleDegrees != rotationAngle))
                {
                    rotationBasis = Offset;
                    rotationAngle = ToolAngleDegrees;

                    // Atan2(X, Y) measures the angle from +Y toward +X, and the sine and cosine
                    // below go to X and Y to match. Example: offset (0, 10) at 90 degrees gives
                    // angle 0, length 10, rotated angle 90, result (10, about 0).
                    double offsetAngle = RadiansToDegrees(Math.Atan2(offset.X, offset.Y));
                    double offsetLength = Math.Sqrt(offset.X * offset.X + offset.Y * offset.Y);
                    double rotatedOffsetAngle = (offsetAngle + ToolAngleDegrees) % 360;
                    float sine = Convert.ToSingle(offsetLength * Math.Sin(DegreesToRadians(rotatedOffsetAngle)));
                    float cosine = Convert.ToSingle(offsetLength * Math.Cos(DegreesToRadians(rotatedOffsetAngle)));

                    rotatedOffset = new PointF(sine, cosine);
                }

                return rotatedOffset;
            }

            return PointF.Empty;
        }

        public static double DegreesToRadians(double degrees)
        {
            return 2 * Math.PI * (degrees / 360);
        }

        /// <summary>
        /// This method also coerces the N*360 degree answer down to a positive degree range.
        /// </summary>
        /// <param name="radians"></param>
        /// <returns></returns>
        public static double RadiansToDegrees(double radians)
        {
            // Adds one full turn to negative input, so Atan2 results from -pi to pi map to 0 up to
            // 360 degrees; for example, -pi/2 becomes 270.
            if (radians < 0)
            {
                radians += (2 * Math.PI);
            }

            return radians * 180 / Math.PI;
        }

        #endregion // Public Methods
    }
}

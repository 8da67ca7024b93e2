using System;
using Callemex.Geometry;

namespace Callemex
{
    /// <summary>
    /// Seismic line geometry object, combines (X,Y) coordinates, shot point and trace number
    /// for a single trace along a 2D seismic line.
    /// </summary>
    [Serializable]
    public class SeismicLine2DGeometry
    {
        private Point2D _xyPoint;
        private float _shotPoint;
        private int _traceNumber;


        /// <summary>
        /// Default constructor for use in serialization contract.
        /// </summary>
        public SeismicLine2DGeometry()
        {
        }

        /// <summary>
        /// Fully qualified constructor for SeismicLine2DGeometry.
        /// </summary>
        /// <param name="point">(X,Y) physical coordiante.</param>
        /// <param name="shotPoint">Shot point number.</param>
        /// <param name="trace">Trace number.</param>
        public SeismicLine2DGeometry(Point2D point, float shotPoint, int trace)
        {
            // A null point is allowed here; XYPoint then lazily creates a default Point2D on the
            // next read.
            XYPoint = point;
            ShotPoint = shotPoint;
            TraceNumber = trace;
        }

        /// <summary>
        /// Fully qualified constructor for SeismicLine2DGeometry.  
        /// This will be called for legacy calls with double shot point in meters.
        /// </summary>
        /// <param name="point">(X,Y) physical coordiante.</param>
        /// <param name="shotPoint">Shot point number.</param>
        /// <param name="trace">Trace number.</param>
        public SeismicLine2DGeometry(Point2D point, double shotPoint, int trace)
            : this(point, (float)shotPoint, trace)
        {
        }

        /// <summary>
        /// Copy constructor for SeismicLine2DGeometry.
        /// </summary>
        /// <param name="source"> values to copy.</param>
        public SeismicLine2DGeometry(SeismicLine2DGeometry source)
        {
            // A null source yields a default instance rather than throwing.
            if (source != null)
            {
                // Only the Point2D reference is copied, so the copy and the source share the same
                // point object.
                XYPoint = source.XYPoint;
                ShotPoint = source.ShotPoint;
                TraceNumber = source.TraceNumber;
            }
        }

        /// <summary>
        /// Get or set the physical (X,Y) coordinates of the trace along the line.
        /// </summary>
        public Point2D XYPoint
        {
            get
            {
                // XYPoint is never null on read; a default point is created and kept the first
                // time it is read while unset.
                if (_xyPoint == null)
                {
                    _xyPoint = new Point2D();
                }

                return _xyPoint;
            }

            set
            {
                _xyPoint = value;
            }
        }

        /// <summary>
        /// Get or set the shot point of the trace along the line.
        /// </summary>
        public float ShotPoint
        {
            get { return _shotPoint; }
            set { _shotPoint = value; }
        }

        /// <summary>
        /// Get or set the trace number of the trace along the line.
        /// </summary>
        public int TraceNumber
        {
            get { return _traceNumber; }
            set { _traceNumber = value; }
        }
    }
}

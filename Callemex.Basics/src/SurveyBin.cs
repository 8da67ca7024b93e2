using System;
using Callemex.Geometry;

namespace Callemex
{
    /// <summary>
    /// This instantiates a single survey binning grid corner (control) point.
    /// </summary>
    [Serializable]
    public class SurveyBin
    {
        private Point2D _bin;
        private Point2D _location;

        /// <summary>
        /// This is the constructor for a control point.
        /// </summary>
        /// <param name="line">The line index, meaningless value, not necessarily an integer.</param>
        /// <param name="crossLine">The cross-line index.  Is also meaningless value, not 
        /// necessarily an integer.</param>
        /// <param name="location">The UTM location (X,Y), <see cref="Point2D"/> corresponding to the line/xline value.</param>
        public SurveyBin(double line, double crossLine, Point2D location)
        {
            // The line index is stored as X and the cross-line index as Y of a Point2D.
            _bin = new Point2D(line, crossLine);
            // The location is copied into a new Point2D, so changing the caller's point later does
            // not alter this bin. A null location throws.
            _location = new Point2D(location.X, location.Y);
        }

        /// <summary>
        /// Get the line index of the bin.
        /// </summary>
        public double Line
        {
            get
            {
                return _bin.X;
            }
        }

        /// <summary>
        /// Get the cross line value of the bin.
        /// </summary>
        public double CrossLine
        {
            get
            {
                return _bin.Y;
            }
        }

        /// <summary>
        /// Get the UTM coordinate corresponding to the index coordinate.
        /// </summary>
        public Point2D Location
        {
            get
            {
                return _location;
            }
        }
    }
}

using System;
using Callemex.Geometry;
using Callemex.Properties;

namespace Callemex
{
    /// <summary>
    /// This represents the physical dimensions of a 3D amplitude volume.
    /// </summary>
    [Serializable]
    public class Survey3DGeometry
    {
        private Rectangle _bounds;
        private double _lineInc;
        private double _crossLineInc;

        /// <summary>
        /// Constructor using specified physical dimensions of the survey. 
        /// The first and last "line/cross line" indicate abstract (or unitless)
        /// numerical values of first and last line and crossline bins along the line 
        /// and cross line axes respectively.  Order of first and last is irrelevant.
        /// </summary>
        /// <param name="firstLine">First value of line axis.</param>
        /// <param name="lastLine">Last value of line axis.</param>
        /// <param name="firstCrossLine">First value of cross line axis.</param>
        /// <param name="lastCrossLine">Last value of cross line axis.</param>
        /// <param name="lineInc">Number of bins per line increment.</param>
        /// <param name="crossLineInc">Number of bins per cross line increment.</param>
        public Survey3DGeometry(double firstLine, double lastLine, double firstCrossLine, double lastCrossLine, double lineInc, double crossLineInc)
        {
            // The line axis is stored as X and the cross-line axis as Y of the rectangle, which is
            // why the First/Last getters read MinX/MaxX and MinY/MaxY.
            _bounds = Rectangle.GetMinMaxRectangle(Math.Min(firstLine, lastLine), Math.Max(firstLine, lastLine),
                Math.Min(firstCrossLine, lastCrossLine), Math.Max(firstCrossLine, lastCrossLine));

            // Zero and negative increments are rejected. NaN passes these checks because every
            // comparison with NaN is false.
            if (lineInc <= 0)
            {
                throw new ArgumentException(ResourcesCallemexBasics.ArgumentMustBePositiveNumber, "lineInc");
            }

            if (crossLineInc <= 0)
            {
                throw new ArgumentException(ResourcesCallemexBasics.ArgumentMustBePositiveNumber, "crossLineInc");
            }

            _lineInc = lineInc;
            _crossLineInc = crossLineInc;
        }

        /// <summary>
        /// Get the minimum of first and last values of the line axis.
        /// </summary>
        public double FirstLine
        {
            get
            {
                // This is the smaller value whatever order the constructor received. For example
                // lines 200 and 100 give FirstLine 100 and LastLine 200.
                return _bounds.MinX;
            }
        }

        /// <summary>
        /// Get the maximum of first and last values of the line axis.
        /// </summary>
        public double LastLine
        {
            get
            {
                return _bounds.MaxX;
            }
        }

        /// <summary>
        /// Get the minimum of first and last values of the cross line axis.
        /// </summary>
        public double FirstCrossLine
        {
            get
            {
                return _bounds.MinY;
            }
        }

        /// <summary>
        /// Get the maximum of first and last values of the cross line axis.
        /// </summary>
        public double LastCrossLine
        {
            get
            {
                return _bounds.MaxY;
            }
        }

        /// <summary>
        /// Get value of line axis spacing, in bins.
        /// </summary>
        public double LineInc
        {
            get
            {
                return _lineInc;
            }
        }

        /// <summary>
        /// Get value of cross line axis spacing, in bins.
        /// </summary>
        public double CrossLineInc
        {
            get
            {
                return _crossLineInc;
            }
        }
    }
}

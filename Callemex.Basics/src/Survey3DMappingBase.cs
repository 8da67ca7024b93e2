using System;
using System.Collections.Generic;
using System.Linq;

namespace Callemex
{
    /// <summary>
    /// This represents mapping from bin x,y coordinates to xy coordinate domain.  May be used to compute
    /// a bin line, bin cross line from an x,y coordinate or to compute an x,y coordinate from a given bin line and bin cross line.
    /// </summary>
    [Serializable]
    public class Survey3DMappingBase
    {
        /// <summary>
        /// Each accessor below indexes this list directly, so FirstBin, SecondBin and ThirdBin
        /// throw ArgumentOutOfRangeException until at least one, two or three points are present.
        /// </summary>
        private List<SurveyBin> _controlPoints = new List<SurveyBin>();

        /// <summary>
        /// Internal to support unit tests.
        /// </summary>
        internal List<SurveyBin> ControlPoints { get { return _controlPoints; } set { _controlPoints = value; } }

        /// <summary>
        /// Get the control point consisting of the minimum line/crossline ('Bin') and the corresponding physical (X,Y) coordinates.
        /// </summary>
        public SurveyBin FirstBin
        {
            get { return _controlPoints[0]; }
        }

        /// <summary>
        /// Get the second control point consisting of the second line/crossline ('Bin') and the corresponding physical (X,Y) coordinates.
        /// </summary>
        public SurveyBin SecondBin
        {
            get { return _controlPoints[1]; }
        }

        /// <summary>
        /// Get the third control point consisting of the thrid line/crossline ('Bin') and the corresponding physical (X,Y) coordinates.
        /// </summary>
        public SurveyBin ThirdBin
        {
            get { return _controlPoints[2]; }

        }

        private double _xlineDistance;

        /// <summary>
        /// Get the distance between cross lines along the cross line axis.  It may be computed using the Euclidean
        /// distance between two points on a line of constant line number.  This is in the same units as the
        /// physical coordinates used for the survey (usually based, directly or indirectly, on some earth centered
        /// and earth fixed projection in UTM meters).
        /// </summary>
        public double CrossLineDistance
        {
            get { return _xlineDistance; }
            // The value is stored as given and is not computed from the control points in this
            // class.
            internal set { _xlineDistance = value; }
        }

        private double _lineDistance;

        /// <summary>
        /// Get the distance between lines along the line axis.  It may be computed using the Euclidean
        /// distance between two points on a crossline of constant cross line number.  This is in the same units as the
        /// physical coordinates used for the survey (usually based, directly or indirectly, on some earth centered
        /// and earth fixed projection in UTM meters).
        /// </summary>
        public double LineDistance
        {
            get { return _lineDistance; }
            internal set { _lineDistance = value; }
        }
    }
}

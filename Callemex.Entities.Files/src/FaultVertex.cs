using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Callemex.ComponentModel;
using Callemex.Geometry;

namespace Callemex.Entities.Files
{
    /// <summary>
    /// Holds the X,Y,Z domains for a vertex along with information about the Vertical Separation between the hanging
    /// wall and the footing wall.
    /// </summary>
    public class FaultVertex : PropertyChangedBase
    {
        /// <summary>
        /// Stays null when a vertex is built from a survey point only, so WorldCoordinates throws
        /// for such vertices rather than returning a default point.
        /// </summary>
        private Point2D? _worldCoordinates;
        private SurveyPoint _surveyPoint;
        /// <summary>
        /// NaN marks an unset depth or separation, which is what constructors that omit these
        /// values leave behind.
        /// </summary>
        private double _zValue = Double.NaN;
        /// <summary>
        /// Stays NaN for every constructor without a verticalSeparation argument.
        /// </summary>
        private float _verticalSeparation = Single.NaN;

        /// <summary>
        /// Creates a fault vertex based on the supplied vertex.
        /// </summary>
        /// <param name="vertex">Vertex to copy</param>
        /// <exception cref="ArgumentNullException">Thrown when the supplied vertex is null.</exception>
        public FaultVertex(FaultVertex vertex)
        {
            if (vertex == null)
            {
                throw new ArgumentNullException("vertex");
            }
            // Copies the private field rather than the property, so a source vertex without XY
            // data can be copied without triggering the InvalidOperationException from
            // WorldCoordinates.
            _worldCoordinates = vertex._worldCoordinates;
            // The survey point is shared by reference with the source vertex, not duplicated.
            _surveyPoint = vertex._surveyPoint;
            _zValue = vertex.ZValue;
            _verticalSeparation = vertex.VerticalSeparation;
        }

        /// <summary>
        /// Creates a fault vertex based on the supplied X,Y,Z domains.
        /// </summary>
        /// <param name="worldCoordinates">X,Y domains</param>
        /// <param name="zValue">Z domain</param>
        public FaultVertex(Point2D worldCoordinates, double zValue)
        {
            _worldCoordinates = worldCoordinates;
            // (-1, -1, -1) is used throughout as the "no survey position" marker.
            _surveyPoint = new SurveyPoint(-1, -1, -1);
            _zValue = zValue;
        }

        /// <summary>
        /// Creates a fault vertex based on the supplied X,Y,Z domains as well as the vertical separation.
        /// </summary>
        /// <param name="worldCoordinates">X,Y domains</param>
        /// <param name="zValue">Z domain</param>
        /// <param name="verticalSeparation">The difference in the z values vertical from the footing wall to the 
        /// hanging wall</param>
        public FaultVertex(Point2D worldCoordinates, double zValue, float verticalSeparation)
        {
            _worldCoordinates = worldCoordinates;
            _surveyPoint = new SurveyPoint(-1, -1, -1);
            _zValue = zValue;
            _verticalSeparation = verticalSeparation;
        }

        /// <summary>
        /// Creates a fault vertex based on the supplied survey point, X,Y, and Z domains.
        /// </summary>
        /// <param name="surveyPoint">Survey point of the vertex</param>
        /// <param name="worldCoordinates">X,Y domains</param>
        /// <param name="zValue">Z domain</param>
        public FaultVertex(SurveyPoint surveyPoint, Point2D worldCoordinates, double zValue)
        {
            // A null survey point is accepted here; the SurveyPoint getter replaces it with the
            // (-1, -1, -1) marker on first read.
            _surveyPoint = surveyPoint;
            _worldCoordinates = worldCoordinates;
            _zValue = zValue;
        }

        /// <summary>
        /// Creates a fault vertex based on the supplied survey point and  X,Y, Z and verticalSeparation domains.
        /// </summary>
        /// <param name="surveyPoint">Survey point of the vertex</param>
        /// <param name="worldCoordinates">X,Y domains</param>
        /// <param name="zValue">Z domain</param>
        /// <param name="verticalSeparation">The difference in the z values vertical from the footing wall to the 
        /// hanging wall</param>
        public FaultVertex(SurveyPoint surveyPoint, Point2D worldCoordinates, double zValue, float verticalSeparation)
        {
            _surveyPoint = surveyPoint;
            _worldCoordinates = worldCoordinates;
            _zValue = zValue;
            _verticalSeparation = verticalSeparation;
        }

        /// <summary>
        /// Leaves the world coordinates unset, so reading WorldCoordinates on this vertex throws
        /// until the internal setter supplies them.
        /// </summary>
        public FaultVertex(SurveyPoint surveyIndexPoint, double zValue)
        {
            _surveyPoint = surveyIndexPoint;
            _zValue = zValue;
        }

        public FaultVertex(SurveyPoint surveyIndexPoint, double zValue, float verticalSeparation)
        {
            _surveyPoint = surveyIndexPoint;
            _zValue = zValue;
            _verticalSeparation = verticalSeparation;
        }

        /// <summary>
        /// Point on the datum (Z is up vertical) that lies on the footing wall of the fault exactly beneath
        /// (does not have the same vat the hanging wall) the vertex.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown when no XY world coordinate has been supplied.</exception>
        public Point2D WorldCoordinates
        {
            get
            {
                // Null here means the vertex was created from survey data alone.
                if (_worldCoordinates == null)
                {
                    throw new InvalidOperationException(Entities.Files.Properties.Resources.NoXYDataAvailableForVertex);
                }
                return _worldCoordinates.Value;
            }
            internal set
            {
                _worldCoordinates = value;
            }
        }

        /// <summary>
        /// The location of the vertex in a survey grid. This can be the same as the footing wall or the
        /// hanging wall surveyPoint.
        /// </summary>
        public SurveyPoint SurveyPoint
        {
            get
            {
                // Lazily substitutes the marker so callers never receive null, even when a
                // constructor was given a null survey point.
                if (_surveyPoint == null)
                {
                    _surveyPoint = new SurveyPoint(-1, -1, -1);
                }
                return _surveyPoint;
            }
        }

        /// <summary>
        /// Z value of the vertex point.
        /// </summary>
        public double ZValue
        {
            get
            {
                return _zValue;
            }
            internal set
            {
                // Values recognised as the Callemex null marker are stored as NaN, so NaN is the
                // single "no value" form seen by readers.
                _zValue = Converter.IsCallemexNull(value) ? double.NaN : value;
            }
        }

        /// <summary>
        /// This is is the depth difference along the Z axis for this vertex expressed as a distance. 
        /// </summary>
        public float VerticalSeparation
        {
            get
            {
                return _verticalSeparation;
            }
            internal set
            {
                // Same null-to-NaN normalisation as ZValue, in single precision.
                _verticalSeparation = Converter.IsCallemexNull(value) ? float.NaN : value;
            }
        }
    }

    /// <summary>
    /// Represents a fault polygon segment. 
    /// </summary>
    public class NewFaultPolygonSegment : NewFaultSegment
    {
        /// <summary>
        /// Creates a new instance of a NewFaultPolygonSegment. Internally create a NewFaultPolygonSegment with a
        /// known id. Only used internally when converting a NewFaultSegment to a NewFaultPolygonSegment.
        /// </summary>
        /// <param name="id">Id of the fault polygon</param>
        /// <param name="segmentType">Type of segment. Primary or Secondary.</param>
        /// <param name="zType">Z unit type (time or depth)</param>
        /// <param name="vertices">Collection of fault vertices (cannot be null or empty.)</param>
        /// <param name="associatedFaultId">Id of associated fault</param>
        internal NewFaultPolygonSegment(int id, FaultSegmentType segmentType, ZDomainType zType,
                                                Collection<FaultVertex> vertices, int associatedFaultId)
            : base(id, segmentType, zType, vertices, associatedFaultId)
        {
        }

        /// <summary>
        /// Creates a new instance of a fault polygon segment.
        /// </summary>
        /// <param name="faultSegment">Fault segment to base this instance off.</param>
        internal NewFaultPolygonSegment(NewFaultSegment faultSegment)
            : base(faultSegment.SegmentType, faultSegment.ZType, faultSegment.DepthType, faultSegment.Vertices,
                   faultSegment.AsscFaultId)
        {
            // The base constructor used here takes no id, so the id is copied afterwards to keep
            // the converted segment's identity.
            Id = faultSegment.Id;
        }

        /// <summary>
        /// Creates a new instance of a NewFaultPolygonSegment.
        /// </summary>
        /// <param name="segmentType">Type of segment. Primary or Secondary.</param>
        /// <param name="zType">Z unit type (time or depth)</param>
        /// <param name="depthType">Depth or time.</param>
        /// <param name="vertices">Collection of fault vertices (cannot be null or empty.)</param>
        /// <param name="associatedFaultId">Id of associated fault</param>
        public NewFaultPolygonSegment(FaultSegmentType segmentType, ZDomainType zType, DepthType depthType,
                                                    IEnumerable<FaultVertex> vertices, int associatedFaultId)
            : base(segmentType, zType, depthType, vertices, associatedFaultId)
        {

        }

        /// <summary>
        /// Target system unique identification property. This is an alias for the AsscFaultId property
        /// </summary>
        public int AssociatedFaultId
        {
            get
            {
                return AsscFaultId;
            }
            set
            {
                // Writes straight through to AsscFaultId; both names always read the same value.
                AsscFaultId = value;
            }
        }
    }
}

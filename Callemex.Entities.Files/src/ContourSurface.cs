namespace Callemex.Entities.Files
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Callemex.Geometry;

    /// <summary>
    /// ContourSurface class provides access to the structural contour data.
    /// </summary>
    /// <remarks>
    /// An object of this type should be created using <see cref="ContourFileManager.GetContourSurface"/>. 
    /// </remarks>
    public class ContourSurface
    {
        #region Fields
        private Collection<ContourLine> _contourLiness;
        private Collection<ContourFaultPolygon> _faultPolygons;
        private Collection<ContourColorFillFaultPolygon> _colorFillFaultPolygons;
        private Collection<Point2D> _boundaryPoints;
        private Collection<int> _boundaryIndex;
        private Dictionary<string, int> _dataHeaderParameters;
        #endregion Fields

        #region Constructors

        /// <summary>Constructor to create object of type ContourSurface</summary>
        /// <remarks>
        /// An object of this type should be created using <see cref="ContourFileManager.GetContourSurface"/>. 
        /// </remarks>
        internal ContourSurface()
        {
        }

        #endregion Constructors

        #region Properties
        /// <summary>Gets or sets the minimum world coordinate z value.</summary>
        /// <value>The contour surface minimum view world coordinate z value.</value>
        public double ContourMin { get; set; }

        /// <summary>Gets or sets the maximum world coordinate z value.</summary>
        /// <value>The contour surface maximum view world coordinate z value.</value>
        public double ContourMax { get; set; }

        /// <summary>Gets or sets the value of the increment between two z values.</summary>
        /// <value>The contour surface view world coordinate z value.</value>
        public double ContourInc { get; set; }

        /// <summary>Gets or sets the Number of contour levels.</summary>
        /// <value>The Number of contour levels.</value>
        public int ContourLevel { get; set; }

        /// <summary>Gets or sets the distance between consecutive points in world coordinates</summary>
        /// <value>The distance between consecutive points in world coordinates</value>
        public double DistanceXY { get; set; }

        /// <summary>Gets or sets the Contour header object</summary>
        /// <value>The Contour header object.</value>
        internal ContourHeader ContourHeader { get; set; }

        /// <summary>Gets or sets the Contour parameter object</summary>
        /// <value>The Contour parameter object.</value>
        internal ContourParameters ContourParameters { get; set; }

        /// <summary>Gets or sets the fault polygon id.</summary>
        /// <value>The fault polygon id.</value>
        public int FaultPolygonId { get; set; }

        /// <summary>Gets or sets the background fill color.</summary>
        /// <value>The background fill color.</value>
        public int FillColor { get; set; }

        /// <summary>Gets or sets seismic type id</summary>
        /// <value>The seismic type id</value>
        public int SeismicTypeId { get; set; }

        /// <summary>Gets or sets the depth type id.</summary>
        /// <value>The depth type id.</value>
        public int DepthTypeId { get; set; }

        /// <summary>Gets or sets the value of the structural contour clean setting.</summary>
        /// <value>The structural contour clean setting.</value>
        public int ContourClean { get; set; }

        /// <summary>Gets or sets the value of the structural contour detail threshold size.</summary>
        /// <value>The structural contour detail threshold size.</value>
        public float DetailThresholdSize { get; set; }

        /// <summary>Gets or sets the bold value.</summary>
        /// <value>The bold value.</value>
        public float BoldValue { get; set; }

        /// <summary>Gets or sets the bold interval.</summary>
        /// <value>The bold interval.</value>
        public int BoldInterval { get; set; }

        /// <summary>Gets or sets the display annotations.</summary>
        /// <value>The display annotations.</value>
        public int DisplayAnnotations { get; set; }

        /// <summary>Gets the color bar path.</summary>
        /// <value>The color bar path.</value>
        public string ColorBarPath
        {
            get
            {
                // With no header the path is an empty string, which callers cannot tell apart from
                // a header holding an empty path.
                if (this.ContourHeader != null)
                {
                    return this.ContourHeader.ColorBarPath;
                }

                return string.Empty;
            }
        }

        /// <summary>Gets the color bar data minumum value.</summary>
        /// <value>The color bar data minumum value.</value>
        public float ColorBarDataMin
        {
            get
            {
                if (this.ContourHeader != null)
                {
                    return this.ContourHeader.ColorBarDataMin;
                }

                // With no header, min is float.MaxValue and max is float.MinValue. This inverted
                // range lets callers see that no color bar data exists, since min then exceeds
                // max.
                return float.MaxValue;
            }
        }

        /// <summary>Gets the color bar data maximum value.</summary>
        /// <value>The color bar data maximum value.</value>
        public float ColorBarDataMax
        {
            get
            {
                if (this.ContourHeader != null)
                {
                    return this.ContourHeader.ColorBarDataMax;
                }

                // This is the counterpart of the float.MaxValue fallback for the minimum, and it
                // keeps the range inverted when there is no header.
                return float.MinValue;
            }
        }

        /// <summary>Gets the contour lines.</summary>
        /// <value>The contour lines.</value>
        public Collection<ContourLine> ContourLines
        {
            // Created on first read, so ContourLines is never null. There is no setter, so the
            // collection is filled in place and never replaced.
            get { return _contourLiness ?? (_contourLiness = new Collection<ContourLine>()); }
        }

        /// <summary>Gets the fault polygons.</summary>
        /// <value>The fault polygons.</value>
        public Collection<ContourFaultPolygon> FaultPolygons
        {
            // Same lazy creation as ContourLines, so it is never null and callers fill it in
            // place.
            get { return _faultPolygons ?? (_faultPolygons = new Collection<ContourFaultPolygon>()); }
        }

        /// <summary>Gets the color fill fault polygons.</summary>
        /// <value>The color fill fault polygons.</value>
        public Collection<ContourColorFillFaultPolygon> ColorFillFaultPolygons
        {
            get
            {
                // Same lazy creation, so callers can add polygons without checking for null.
                return _colorFillFaultPolygons ??
                       (_colorFillFaultPolygons = new Collection<ContourColorFillFaultPolygon>());
            }
        }

        /// <summary>Gets the boundary points.</summary>
        /// <value>The boundary points.</value>
        public Collection<Point2D> BoundaryPoints
        {
            // Same lazy creation, so it is never null and has no setter.
            get { return _boundaryPoints ?? (_boundaryPoints = new Collection<Point2D>()); }
        }

        /// <summary>Gets the boundary index.</summary>
        /// <value>The boundary index.</value>
        public Collection<int> BoundaryIndex
        {
            // Same lazy creation, so it is never null and is filled in place.
            get { return _boundaryIndex ?? (_boundaryIndex = new Collection<int>()); }
        }

        /// <summary>Gets the data header parameters.</summary>
        /// <value>The data header parameters.</value>
        internal Dictionary<string, int> DataHeaderParameters
        {
            // Keys use the default ordinal, case-sensitive comparer. Adding a key that is already
            // present throws, while the indexer overwrites it.
            get { return _dataHeaderParameters ?? (_dataHeaderParameters = new Dictionary<string, int>()); }
        }
        #endregion Properties
    }
}

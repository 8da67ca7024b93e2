namespace Callemex.Entities.Files
{
    using System.Collections.ObjectModel;
    using Callemex.Geometry;

    /// <summary>Provides access to Fault Polygon Data.</summary>
    public class ContourFaultPolygon
    {
        #region Fields
        private Collection<Point2D> _points;
        #endregion Fields

        #region Properties

        /// <summary>Gets the points.</summary>
        /// <value>The points.</value>
        public Collection<Point2D> Points
        {
            // Created on first read, so Points is never null and callers fill it in place.
            get { return _points ?? (_points = new Collection<Point2D>()); }
        }
        #endregion Properties
    }
}

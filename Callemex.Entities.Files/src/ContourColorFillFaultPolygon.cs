namespace Callemex.Entities.Files
{
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using Callemex.Geometry;

    /// <summary>Provides access to color fill polygon data.</summary>
    [ExcludeFromCodeCoverage]
    public class ContourColorFillFaultPolygon
    {
        #region Fields
        private Collection<Point2D> _points;
        #endregion Fields

        #region Properties

        /// <summary>Gets the Data points.</summary>
        /// <value>The Data points.</value>
        public Collection<Point2D> Points
        {
            // Created on first read, so Points never returns null and callers add to it in place;
            // once created the collection is never replaced.
            get { return _points ?? (_points = new Collection<Point2D>()); }
        }

        /// <summary>Gets or sets the level.</summary>
        /// <value>The level.</value>
        public int Level { get; set; }
        #endregion Properties
    }
}

/*
 * Exposes a fault polygon segment's vertices as 3D points, taking X and Y from each vertex's world
 * coordinates and Z from its ZValue.
 */
namespace Callemex.Entities.Files
{
    using System.Collections.Generic;
    using Callemex.Geometry;

    /// <summary>Provides access to fault polygon data.</summary>
    public class FaultPolygonSegment : BaseFaultSegment
    {
        internal FaultPolygonSegment(IDepthConverter depthConverter)
            : base(depthConverter)
        {
        }

        /// <summary>Gets the polygon points.</summary>
        /// <value>The polygon points.</value>
        public IEnumerable<Point3D> Points
        {
            get
            {                
                // Computed again on each enumeration from GetPointList(false); nothing is cached.
                foreach (var vertex in GetPointList(false))
                {
                    yield return new Point3D(vertex.WorldCoordinates.Value.X, vertex.WorldCoordinates.Value.Y, vertex.ZValue);
                }
            }
        }
    }
}

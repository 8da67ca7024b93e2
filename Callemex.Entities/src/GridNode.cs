/*
 * Holds one grid node's X/Y location and float value; only this assembly can construct one.
 */
using Callemex.Geometry;

namespace Callemex.Entities
{
    public class GridNode
    {
        public Point2D Location { get; set; }
        public float Value { get; set; }

        internal GridNode(Point2D xyPoint, float value)
        {
            Location = xyPoint;
            Value = value;
        }
    };
}

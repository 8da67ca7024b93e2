namespace Callemex.Geometry
{
    using System;

    /// <summary>
    /// A rectangle with a vertical extent: Z is the smallest z and Depth the extent above it.
    /// Depth follows the same minimum-dimension rule as Width and Height.
    /// </summary>
    [Serializable]
    public class Box : Rectangle, IEquatable<Box>
    {
        private double _depth;

        public Box()
        {
            Depth = 1;
        }

        public double Z { get; set; }

        public double Depth
        {
            get { return _depth; }
            set { _depth = GetDistance(value, ZeroFallbackValue); }
        }

        public double MinZ
        {
            get { return Z; }
        }

        public double MaxZ
        {
            get { return Z + Depth; }
        }

        /// <summary>
        /// Grows the box so that it holds the point.
        /// </summary>
        public void UpdateBounds(Point3D point)
        {
            UpdateBounds(new Point2D(point.X, point.Y));
            var maxZ = Math.Max(MaxZ, point.Z);
            Z = Math.Min(MinZ, point.Z);
            Depth = maxZ - Z;
        }

        public bool Equals(Box other)
        {
            return base.Equals(other) && Z.Equals(other.Z) && Depth.Equals(other.Depth);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Box);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ Z.GetHashCode() ^ Depth.GetHashCode();
        }
    }
}

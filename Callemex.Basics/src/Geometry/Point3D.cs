/*
 * A mutable point in three dimensions, whose X, Y and Z Box.UpdateBounds reads to grow a box.
 */
namespace Callemex.Geometry
{
    using System;

    /// <summary>
    /// A location in three dimensions.
    /// </summary>
    [Serializable]
    public struct Point3D
    {
        public Point3D(double x, double y, double z)
            : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }
}

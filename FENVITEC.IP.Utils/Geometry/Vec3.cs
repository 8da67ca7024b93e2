/*
 * A mutable value type with three public double components, a dot product, component-wise addition
 * and scaling; each operation returns a new vector and leaves its operands unchanged.
 */
namespace FENVITEC.IP.Utils.Geometry.Vector
{
    /// <summary>A vector in three dimensions.</summary>
    public struct Vec3
    {
        public Vec3(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X;
        public double Y;
        public double Z;

        public double Dot(Vec3 other)
        {
            // E.g. (1,2,3)·(4,5,6) = 4 + 10 + 18 = 32.
            return X * other.X + Y * other.Y + Z * other.Z;
        }

        public static Vec3 operator +(Vec3 a, Vec3 b)
        {
            return new Vec3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vec3 operator *(Vec3 v, double factor)
        {
            return new Vec3(v.X * factor, v.Y * factor, v.Z * factor);
        }
    }
}

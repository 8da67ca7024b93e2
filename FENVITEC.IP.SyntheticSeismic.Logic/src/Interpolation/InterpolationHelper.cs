using FENVITEC.IP.SyntheticSeismic.Data;

namespace FENVITEC.IP.SyntheticSeismic.Logic.Interpolation
{
    /// <summary>The value at x on the straight line through two points.</summary>
    public static class InterpolationHelper
    {
        public static double Interpolate(double x1, double x2, double y1, double y2, double x)
        {
            return y1 + (y2 - y1) * (x - x1) / (x2 - x1);
        }

        public static double Interpolate(XYPair point1, XYPair point2, double x)
        {
            return Interpolate(point1.X, point2.X, point1.Y, point2.Y, x);
        }
    }
}

using System;
using FENVITEC.IP.ImageAnalysis.Data;

namespace FENVITEC.IP.ImageAnalysis.ImageAnalMathRoutines
{
    /// <summary>
    /// The image-analysis maths routines of the legacy unit: dip conversion between true and
    /// apparent dips, and azimuths between a north and a high-side reference. The borehole frame
    /// is that of GeometryFunctions: x east, y north, z down; A the hole axis, H the high side and
    /// L the left of the high side, across the hole.
    /// </summary>
    public static class TImageAnalMathRoutines
    {
        private static void HoleFrame(double holeAzimuth, double holeAngle, out double[] h, out double[] l, out double[] a)
        {
            double sinAz = Math.Sin(holeAzimuth), cosAz = Math.Cos(holeAzimuth);
            double sinDev = Math.Sin(holeAngle), cosDev = Math.Cos(holeAngle);
            a = new[] { sinAz * sinDev, cosAz * sinDev, cosDev };
            h = new[] { sinAz * cosDev, cosAz * cosDev, -sinDev };
            l = new[] { cosAz, -sinAz, 0.0 };
        }

        private static double Dot(double[] u, double[] v)
        {
            return u[0] * v[0] + u[1] * v[1] + u[2] * v[2];
        }

        /// <summary>
        /// The angle (radians, from the high side towards L) across the hole of the horizontal
        /// direction at azimuth (radians from north), plus offset.
        /// </summary>
        public static double NorthToHigh(double offset, double holeAzimuth, double holeAngle, double azimuth)
        {
            double[] h, l, a;
            HoleFrame(holeAzimuth, holeAngle, out h, out l, out a);
            double[] d = { Math.Sin(azimuth), Math.Cos(azimuth), 0.0 };
            return offset + Math.Atan2(Dot(d, l), Dot(d, h));
        }

        /// <summary>
        /// The azimuth (radians from north) of the direction across the hole at angle (radians
        /// from the high side towards L), plus offset.
        /// </summary>
        public static double HighToNorth(double offset, double holeAzimuth, double holeAngle, double angle)
        {
            double[] h, l, a;
            HoleFrame(holeAzimuth, holeAngle, out h, out l, out a);
            double x = h[0] * Math.Cos(angle) + l[0] * Math.Sin(angle);
            double y = h[1] * Math.Cos(angle) + l[1] * Math.Sin(angle);
            return offset + Math.Atan2(x, y);
        }

        /// <summary>
        /// Converts a dip (azimuth and angle in degrees) between true and apparent, the apparent
        /// dip being the dip seen with the hole taken as vertical. With magneticAzimuths the
        /// azimuths on both sides are magnetic, turned to true with the declination.
        /// </summary>
        public static void DipConvert(float declination, float holeAzimuth, float holeAngle, bool toApparent, bool magneticAzimuths,
            float dipAzimuth, float dipAngle, ref float convertedAzimuth, ref float convertedAngle)
        {
            double shift = magneticAzimuths ? declination : 0.0;
            double angle = 0.0, azimuth = 0.0;
            DipOrientator.DipRotate(toApparent ? DipOrientator.RotationDirection.TrueToApparent : DipOrientator.RotationDirection.ApparentToTrue,
                dipAzimuth + shift, dipAngle, holeAngle, holeAzimuth + shift, ref angle, ref azimuth);
            convertedAzimuth = (float)(azimuth - shift);
            convertedAngle = (float)angle;
        }
    }
}

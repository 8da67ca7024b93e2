using System;
using FENVITEC.IP.Utils.Geometry.Vector;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.Data.Utils
{
    /// <summary>
    /// Convenient functions
    /// </summary>
    public class GeometryFunctions
    {
        /// <summary>
        /// Converts degrees to radians.
        /// </summary>
        private const double degreesToRadians = Math.PI / 180.0d;
        /// <summary>
        /// Converts radians to degrees.
        /// </summary>
        private const double radiansToDegrees = 180.0d / Math.PI;
        /// <summary>
        /// Precision for floating point low
        /// </summary>
        private const double EPSILON = 1e-5;

        /// <summary>
        /// Gets the H, L and A vectors based on deviation, azimuth and... stuff
        /// </summary>
        /// <param name="devi">Deviation in radians</param>
        /// <param name="azi">Azimuth in radians</param>
        /// <param name="H">H Vector</param>
        /// <param name="L">L Vector</param>
        /// <param name="A">A Vector</param>
        private static void GetHLAVectors(double devi, double azi, out Vec3 H, out Vec3 L, out Vec3 A)
        {
            // Builds the borehole frame: A along the hole axis, H the high-side direction normal
            // to it, L horizontal and normal to both.
            double sinDevi = Math.Sin(devi);
            double cosDevi = Math.Cos(devi);
            double sinAzi = Math.Sin(azi);
            double cosAzi = Math.Cos(azi);

            // With deviation 0 this gives A = (0,0,1) and H pointing along the azimuth
            // horizontally, e.g. azimuth 0 gives H = (0,1,0).
            A = new Vec3(sinAzi * sinDevi, cosAzi * sinDevi, cosDevi);
            H = new Vec3(sinAzi * cosDevi, cosAzi * cosDevi, -sinDevi);
            // L has no vertical component, so it stays horizontal for any deviation.
            L = new Vec3(cosAzi, -sinAzi, 0);
        }

        #region Straight From Big Series xlam

        /// <summary>
        /// Calculates the Pad1Azimuth based on the given HoleAzimuth, HoleDeviation and RelativeBearing
        /// </summary>
        /// <param name="holeAzimuthDegrees">
        /// HoleAzimuth - normally in the range of 0-360, no values are converted for range
        /// -999 will cause an error
        /// </param>
        /// <param name="holeDeviationDegrees">
        /// HoleDeviation - 0-180. 0 is pointing up, 180 is pointing down, 90 is horizontal.
        /// no values are converted for range
        /// -999 will cause an error.
        /// </param>
        /// <param name="relativeBearingDegrees">
        /// RelativeBearing - 0-360, no values are converted for range
        /// -999 will cause an error
        /// </param>
        /// <returns>
        /// Pad1Azimuth (0-360) or -999 on error
        ///     
        /// </returns>
        /// <see cref="http://www.energistics.org/geomatics/azimuth.asp"/>
        /// <see cref="http://www.energistics.org/geomatics/DMx%5Fformulae.asp"/>
        public static double CalculatePad1Azimuth(double holeAzimuthDegrees, double holeDeviationDegrees, double relativeBearingDegrees)
        {
            // Check inputs
            if (holeAzimuthDegrees != -999 &&
                holeDeviationDegrees != -999 &&
                relativeBearingDegrees != -999)
            {
                // Convert from degrees to radians
                double holeAzimuth = holeAzimuthDegrees * degreesToRadians;
                double holeDeviation = holeDeviationDegrees * degreesToRadians;
                double relativeBearing = relativeBearingDegrees * degreesToRadians;

                // A zero bearing means pad 1 is on the high side, so the hole azimuth is returned
                // directly (reversed once the hole deviates past horizontal), normalised.
                if (Math.Abs(relativeBearing) < EPSILON)
                {
                    return Angle.NormaliseAngleInDegrees(Math.Cos(holeDeviation) < 0 ? holeAzimuthDegrees + 180.0d : holeAzimuthDegrees);
                }

                Vec3 H, L, A;
                GetHLAVectors(holeDeviation, holeAzimuth, out H, out L, out A);

                // Rotates from the high side towards L by the relative bearing, in the plane
                // normal to the hole.
                Vec3 B = H * Math.Cos(relativeBearing) + L * Math.Sin(relativeBearing);

                // Atan2 of east over north gives an azimuth measured clockwise from north; a B of
                // (1,0,z) gives 90.
                return Angle.NormaliseAngleInDegrees(Math.Atan2(B.X, B.Y) * radiansToDegrees);
            }
            else
            {
                return -999;
            }
        }

        /// <summary>
        /// Calculates the Relative Bearing based on the given HoleAzimuth, HoleDeviation and Pad1Azimuth
        /// </summary>
        /// <param name="holeAzimuthDegrees">
        /// HoleAzimuth - normally in the range of 0-360, no values are converted for range
        /// -999 will cause an error
        /// </param>
        /// <param name="holeDeviationDegrees">
        /// HoleDeviation - 0-180. 0 is pointing up, 180 is pointing down, 90 is horizontal.
        /// no values are converted for range
        /// -999 will cause an error.
        /// </param>
        /// <param name="pad1AzimuthDegrees">
        /// Pad1Azimuth - normally in the range of 0-360, no values are converted for range
        /// -999 will cause an error.
        /// </param>
        /// <returns>
        /// Relative Bearing Degrees 0-360 or -999 on error
        /// </returns>
        /// <see cref="http://www.energistics.org/geomatics/azimuth.asp"/>
        /// <see cref="http://www.energistics.org/geomatics/DMx%5Fformulae.asp"/>
        public static double CalculateRelativeBearing(double holeAzimuthDegrees, double holeDeviationDegrees, double pad1AzimuthDegrees)
        {
            // Check inputs
            if (holeAzimuthDegrees != -999 &&
                holeDeviationDegrees != -999 &&
                pad1AzimuthDegrees != -999)
            {
                // Convert from degrees to radians
                double holeAzimuth = holeAzimuthDegrees * degreesToRadians;
                double holeDeviation = holeDeviationDegrees * degreesToRadians;
                double pad1Azimuth = pad1AzimuthDegrees * degreesToRadians;

                // Create unit vectors for the plane using hole azimuth and deviation
                Vec3 H, L, A;
                GetHLAVectors(holeDeviation, holeAzimuth, out H, out L, out A);

                // Create the unit vector for the plane azimuth
                Vec3 N = new Vec3(Math.Sin(pad1Azimuth), Math.Cos(pad1Azimuth), 0);

                //Create a vector B that is perpendicular to the Hole Central Axis. 
                Vec3 B = new Vec3(A.Z * N.X, A.Z * N.Y, A.Z*N.Z - N.Dot(A));

                // Find the angle between B and H LA
                double angleBRH = Math.Atan2(B.Dot(L), B.Dot(H));

                return Angle.NormaliseAngleInDegrees(angleBRH * radiansToDegrees);
            }
            else
            {
                return -999;
            }
        }

        /// <summary>
        /// Calculates the HoleAzimuth based on the given HoleDeviation, Pad1Azimuth and and Relative Bearing.
        /// </summary>
        /// <param name="holeDeviationDegrees">
        /// HoleDeviation - 0-180. 0 is pointing up, 180 is pointing down, 90 is horizontal.
        /// no values are converted for range
        /// -999 will cause an error.
        /// </param>
        /// <param name="pad1AzimuthDegrees">
        /// Pad1Azimuth - normally in the range of 0-360, no values are converted for range
        /// -999 will cause an error.
        /// </param>
        /// <param name="relativeBearingDegrees">
        /// RelativeBearing - 0-360, no values are converted for range
        /// -999 will cause an error
        /// </param>
        /// <returns>Approximated Hole Azimuth or -999 on error. Returns azimuth in range 0-360</returns>
        /// <see cref="http://www.energistics.org/geomatics/azimuth.asp"/>
        /// <see cref="http://www.energistics.org/geomatics/DMx%5Fformulae.asp"/>
        public static double CalculateHoleAzimuth(double holeDeviationDegrees, double pad1AzimuthDegrees, double relativeBearingDegrees)
        {
            if (holeDeviationDegrees != -999 && pad1AzimuthDegrees != -999 && relativeBearingDegrees != -999)
            {
                // Convert from degrees to radians
                double rb = relativeBearingDegrees * degreesToRadians;
                double holeDeviation = holeDeviationDegrees * degreesToRadians;
                double pad1Azimuth = pad1AzimuthDegrees * degreesToRadians;

                Vec3 H_i, L_i, A_i;
                // The frame is built at zero azimuth so the hole azimuth can be found afterwards
                // as a rotation.
                GetHLAVectors(holeDeviation, 0, out H_i, out L_i, out A_i);

                // Calculate the vector of the plane
                // (plane is at the true RB from the hole vector so that when the HA calculation does the -RB offset that 
                // the correct plane azimuth is used)
                Vec3 B = (L_i * Math.Sin(rb) + H_i * Math.Cos(rb));
                // Dropping the vertical part projects B onto the horizontal plane before comparing
                // it with the pad 1 direction.
                B.Z = 0;

                // Get the unit vectors of the plane
                Vec3 N_P = new Vec3(Math.Sin(pad1Azimuth), Math.Cos(pad1Azimuth), 0);
                // C is N_P turned 90 degrees, so C and N_P are an orthogonal horizontal basis.
                Vec3 C = new Vec3(N_P.Y, -N_P.X, 0);

                // Use trig to get the angle to rotate the hole azimuth. Angle is rotated -V where V = 
                // asin(Direct(B, C U N_P)/Direct(N_P, B)) OR (More accurate?) farctan(Direct(B, C U N_P), Direct(N_P, B))
                double ha = -Math.Atan2(C.Dot(B), B.Dot(N_P));

                return Angle.NormaliseAngleInDegrees(ha * radiansToDegrees);
            }
            else
            {
                // Default for holeAzimuthDegrees
                return -999;
            }
        }

        #endregion
    }
}

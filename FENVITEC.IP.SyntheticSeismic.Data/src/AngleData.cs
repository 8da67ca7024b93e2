using System;

namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Captures angle-dependent (i.e. incidence angle dependent) quantities
    /// </summary>
    public class AngleData
    {
        /// <summary>
        /// Multiplying degrees by this gives radians; dividing radians by it gives degrees.
        /// </summary>
        private const double DEGREES_PER_RADIAN = 180 / Math.PI;
        
        /// <summary>
        /// The angle the data corresponds to
        /// </summary>
        public readonly double AngleinDegrees;

        /// <summary>
        /// Sine of the angle, squared
        /// </summary>
        public readonly double SineSquared;

        /// <summary>
        /// Secant of the angle, squared
        /// </summary>
        public readonly double SecSquared;

        /// <summary>
        /// Construct an AngleData based on an input angle in degrees
        /// </summary>
        /// <param name="angleInDegrees">Input angle in degrees</param>
        /// <remarks>
        /// At this time, we do not expect the system will support incidence angles of 90 degrees or higher,
        /// so the constructor will throw an ArgumentException if the sine(signle) of the input angle is 1 (cosine is 0, tangent is infinite)
        /// </remarks>
        public AngleData( double angleInDegrees )
        {
            AngleinDegrees = angleInDegrees;

            // For example, 30 degrees gives 0.5236 radians, so SineSquared is 0.25 and SecSquared
            // is 1 / 0.75, about 1.333.
            var angleInRadians = angleInDegrees / DEGREES_PER_RADIAN;

            var angleSine = Math.Sin( angleInRadians );

            SineSquared = angleSine * angleSine;

            // Sec squared is 1 / cos squared, and cos squared is 1 - sin squared, so a sine
            // squared of 1 would make the next division by zero.
            if ( SineSquared == 1 )
            {
                throw new ArgumentException( "Sec is not defined for this angle" );
            }

            // Uses the identity sec squared = 1 / (1 - sin squared), so no cosine call is needed.
            SecSquared = 1 / (1 - SineSquared);
        }

    }
}

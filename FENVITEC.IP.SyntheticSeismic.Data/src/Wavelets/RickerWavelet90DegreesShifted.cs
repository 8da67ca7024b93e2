using System;

namespace FENVITEC.IP.SyntheticSeismic.Data.Wavelets
{
    /// <summary>
    /// Implementation of a phase-shifted (by 90 degrees) version of the Ricker Wavelet, which itself is an implementation of the 
    /// smoothly varying, 2nd derivative of the normal distribtuion "Mexican Hat" function defined by Norman H. Ricker
    /// in 1943.
    /// This is known as a "90-Degree Rotated" Ricker Wavelet.
    /// The Wavelet is constructed from a value provided in that represents a maximum fourier intensity at a given frequency, and an invert polarity
    /// flag that can be set to change the sign of the amplitude at every valid time provided.
    /// </summary>
    /// <remarks>
    /// Ricker notes that this shift is "useful in simulating plane wave conditions" although (obviously) the value is plotted as this:
    /// Ampltiude = 0 at Time = 0, and then immediately followed by a strong +(-) pulse, then a full Ricker amplitude pulse(s) of opposite sign,
    /// then an opposite sign spike.
    /// </remarks>
    public class RickerWavelet90DegreesShifted : RickerWavelet
    {
        /// <summary>
        /// Frequency times the time of the principal peak. This works out to about 0.5247 / pi, or
        /// 0.1670.
        /// </summary>
        private static double FREQ_TIMES_TIME_OF_MAX_AMPLITUDE_OF_DERIVATIVE =
            Math.Sqrt( (3 - Math.Sqrt( 6 )) / 2 ) / Math.PI;

        
        /// <summary>
        /// The base constructor reads this override, so this subclass's cutoff is 0.91688657 / f.
        /// </summary>
        protected override double OnePercentCutoff
        {
            get
            {
                return 0.91688657 /* 100 x t(max amplitude) where t is from standard Ricker and is Sqrt(3 - Sqrt(6))/(2 * pi), computed using ARB */;
            }
        }

        /// <summary>
        /// A constant used to scale the peaks and valleys of the model function. The value of this derived function is otherwise
        /// has absolute value of at most 1/(e(1/2)) or about 0.6.
        /// </summary>
        /// <remarks>
        /// This is used when computing GetAmplitude, so that we end up as closely as practicable equal to 1 at the principal maximum.
        /// </remarks>
        private double maxAmplitude;

        public RickerWavelet90DegreesShifted( double frequencyInHz, bool invertPolarity = false ) :
            base( frequencyInHz, invertPolarity )
        {
            // At 25 Hz the principal peak falls at about 0.1670 / 25, or 0.00668 s.
            var timeOfPrincipalMaxAmplitude =
                FREQ_TIMES_TIME_OF_MAX_AMPLITUDE_OF_DERIVATIVE / frequencyInHz;

            // Must be set to 1 before the call below, because GetAmplitude divides by it. A zero
            // here would give infinity or NaN.
            maxAmplitude = 1;

            // After this, the amplitude at the principal peak is plus or minus 1.
            maxAmplitude = Math.Abs( GetAmplitude( timeOfPrincipalMaxAmplitude ) );
        }

        /// <summary>
        /// Obtain the amplitude at a time in seconds offset by 0 from the maximum amplitude-frequency combination,
        /// using the model across all N, inclusive
        /// </summary>
        /// <param name="timeInSeconds">Time offset in seconds</param>
        /// <returns>The amplitude at the provided time</returns>
        /// <remarks>
        /// Taken from power point equations and his article (p.9, Eqn 11)
        /// Rather than simply scaling, we compute an average scaling factor based on the actual distance between the value at 0 and the principal
        /// maximum for the frequency in question, so to adjust for roundoff error manually (rather than having it squared twice)
        /// </remarks>
        public override double GetAmplitude( double timeInSeconds )
        {
            var exponent = piSquaredFrequencyInHzSquared * timeInSeconds * timeInSeconds;

            // Odd in t, so the amplitude is 0 at t = 0 and the two sides have opposite signs.
            var amplitude = 2 * piSquaredFrequencyInHzSquared * timeInSeconds * (3 - 2 * exponent) * Math.Exp( -exponent );

            // Polarity is applied before scaling. maxAmplitude is taken as an absolute value, so
            // the scaling does not flip the sign.
            return (invertPolarity ? -amplitude : amplitude) / maxAmplitude;
        }
    }
}

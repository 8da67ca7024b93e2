using System;

namespace FENVITEC.IP.SyntheticSeismic.Data.Wavelets
{
    /// <summary>
    /// Implementation of the smoothly varying, 2nd derivative of the normal distribtuion "Mexican Hat" function defined by Norman H. Ricker
    /// in 1943.
    /// The Wavelet is constructed from a value provided in that represents a maximum fourier intensity at a given frequency, and an invert polarity
    /// flag that can be set to change the sign of the amplitude at every valid time provided.
    /// </summary>
    /// <remarks>
    /// This wavelet is commonly used in seismic attribute calculations, although it has shortcomings in that it is not a fully "orthogonal" function 
    /// in the universal sense, i.e. it will not simulate (and the math does not hold) specifically for compressional waves, so for shear waves, the
    /// "degree 90" derived rotation also defined by Ricker can be used, as implemented in RickerWavelet90DegreesShifted.
    /// This also includes a method GetTimeInSecondsOfMinimumUsefulAmplitude, which is used to determine the wavelet's length when calculating
    /// its convolution with another signal. This returns the time where the amplitude is essentially 1% of the maximum amplitude magnitude.
    /// 
    /// This is used so we can determine what the time is where the dominant frequency amplitude >= 1% (technically, <= -1%) for the last time
    /// This is important because we don't actually perform analysis on wavelets (which can be truly infinite), but rather piecewise conversion.
    /// Even though we get into the more generic wavelet types coming up in near future, even in that case we do not want to perform a convolution
    /// calculation an infinite number of times, so tolerances need to be provided in advanced.
    /// Because the time at which a certain amplitude occurs is a function of the wavelet's frequency, we scale a constant time provided as 
    /// OnePercentCutoff in our derived classes, using FrequencyInHz as the scalar.
    /// 
    /// There are many many other implementations, this implementation includes a subset of frequently-used implementations meant for seismic analysis,
    /// although less common versions can certainly be implemented in the future.
    /// </remarks>
    public class RickerWavelet : IContinuousWavelet
    {
        /// <summary>
        /// Holds pi squared times f squared, worked out once in the constructor. For 25 Hz this is
        /// about 6168.5.
        /// </summary>
        protected double piSquaredFrequencyInHzSquared;

        protected double onePercentCutoffInSeconds;

        protected bool invertPolarity;

        /// <summary>
        /// Generic property to return a time for this wavelet where the amplitude is essentially 1% of the maximum amplitude magnitude,
        /// excluding division by the frequency factor
        /// </summary>
        /// <remarks>
        /// This is labeled protected rather than private to encourage implemenation of other versions of Ricker Wavelets deriving from this one,
        /// which is important for the implementation of the 90 Degrees Rotated Ricker Wavelet for shear velocities.
        /// </remarks>
        protected virtual double OnePercentCutoff
        {
            get
            {
                // Cutoff time multiplied by frequency. Divided by the frequency it gives seconds.
                return 0.85414466 /* (1/2 + sqrt(pi) - sqrt(pi + 4) / 2) * 100 with ARB 100K precision */ ;
            }
        }

        /// <summary>
        /// Define the RickerWavelet by providing a dominant frequency
        /// </summary>
        /// <param name="frequencyInHz">The dominant frequency for this wavelet, also known as the Maximum Fourier Intensity, in Hz</param>
        /// <param name="invertPolarity">Whether this wavelet should invert the sign of its amplitudes at all times</param>
        public RickerWavelet( double frequencyInHz, bool invertPolarity = false )
        {
            // Zero is rejected on its own, and then any magnitude below 1 Hz is rejected. A
            // negative frequency of at least 1 Hz in magnitude passes both checks.
            if ( frequencyInHz == 0 )
            {
                throw new ArgumentException( "Cannot create a Ricker wavelet with a frequency of 0 hz." );
            }

            if ( Math.Abs( frequencyInHz ) < 1 )
            {
                throw new ArgumentException( "A Ricker wavelet with a frequency of less than 1 hz is invalid for seismic calculations." );
            }

            piSquaredFrequencyInHzSquared = Math.PI * Math.PI * frequencyInHz * frequencyInHz;

            // Abs keeps the cutoff positive for negative frequencies. This reads the virtual
            // OnePercentCutoff, so subclasses change it. At 25 Hz: 0.85414466 / 25 is about 0.0342
            // s.
            onePercentCutoffInSeconds = Math.Abs( OnePercentCutoff / frequencyInHz );

            this.invertPolarity = invertPolarity;
        }

        /// <summary>
        /// Provide the amplitude of this Ricker Wavelet at the requested absolute time
        /// </summary>
        /// <param name="timeInSeconds">Time in seconds relative to the time which represents the maximum (absolute value) amplitude at the maximum (absolute value) frequency</param>
        /// <returns>The amplitude, with value between 0 and 1 inclusive - maximum absolute value means an orthogonal wavelet</returns>
        /// <remarks>
        /// Equation of Ricker, 1943 taken from http://en.wikipedia.org/wiki/Ricker_wavelet 
        /// </remarks>
        public virtual double GetAmplitude( double timeInSeconds )
        {
            // Premultiplication to avoid having to calculate this exponent twice
            var exponent = piSquaredFrequencyInHzSquared * timeInSeconds * timeInSeconds;

            // Equals 1 at t = 0, its largest magnitude. The curve is symmetric in t.
            var amplitude = (1 - 2 * exponent) * Math.Exp( -exponent );

            if ( !invertPolarity )
            {
                return amplitude;
            }
            else
            {
                return -amplitude;
            }
        }

        /// <summary>
        /// The time in seconds at greater than zero where this wavelet should be "cut off" (for convolution purposes mainly)
        /// </summary>
        /// <returns></returns>
        public double GetTimeInSecondsOfMaximumUsefulAmplitude()
        {
            // Positive half-width of the useful wavelet window.
            return onePercentCutoffInSeconds;
        }

        /// <summary>
        /// The time in seconds at which this wavelet should be "cut off" (for convolution purposes mainly)
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// For a symmetric function, it is absolutely necessary to offset the entire wavelet in time to capture this effect in a
        /// convolution, since this return OnePercentCutoff * 2, i.e. not just the other end of the symmetric distribution of 
        /// values that have absolute value greater than or equal to OnePercentCutoff. So, subsequently offsetting values greater than
        /// OnePercentCutoff by OnePercentCutoff is crucial to making the wavelet meaningful. 
        /// </remarks>
        public double GetTimeInSecondsOfMinimumUsefulAmplitude()
        {
            // The wavelet is symmetric, so the lower cutoff is the upper one negated. The window
            // is [-cutoff, +cutoff].
            return -GetTimeInSecondsOfMaximumUsefulAmplitude();
        }
    }
}

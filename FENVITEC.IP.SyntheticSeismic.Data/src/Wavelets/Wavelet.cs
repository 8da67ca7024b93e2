using FENVITEC.IP.SyntheticSeismic.Data.TimeDomainCurves;

namespace FENVITEC.IP.SyntheticSeismic.Data.Wavelets
{
    /// <summary>
    /// Stores a Wavelet as built from an underlying continuous wavelet representation and a sample rate
    /// </summary>
    /// <remarks>
    /// In the current release of this code, this is not used, but it eventually will be used to allow the user to see the wavelet plot used in 
    /// forming the synthetic seismogram.
    /// </remarks>
    public class Wavelet
    {
        /// <summary>
        /// Pairs sampled wavelet values with the sample spacing, in seconds, that is needed to
        /// place them in time.
        /// </summary>
        public readonly double SampleRateInSeconds;
        public readonly Convolution.IConvolvable ConvolvableData;

        public Wavelet( Convolution.IConvolvable convolvable, double sampleRateInSeconds )
        {
            SampleRateInSeconds = sampleRateInSeconds;

            ConvolvableData = convolvable;
        }
    }
}

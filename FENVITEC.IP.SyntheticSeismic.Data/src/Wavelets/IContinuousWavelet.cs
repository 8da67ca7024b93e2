namespace FENVITEC.IP.SyntheticSeismic.Data.Wavelets
{
    /// <summary>
    /// Describes a functional, continuous form of a wavelet, supporting access to its amplitude at a given time, as well as providing
    /// time cutoff indications
    /// </summary>
    public interface IContinuousWavelet
    {
        /// <summary>
        /// Obtain the amplitude at a time
        /// </summary>
        /// <param name="timeInSeconds"></param>
        /// <returns>The amplitude at that time</returns>
        double GetAmplitude( double timeInSeconds );

        /// <summary>
        /// The absolute value of this value gives the minimum significant time (e.g. cutoff both positive and negative)
        /// </summary>
        /// <returns></returns>
        double GetTimeInSecondsOfMinimumUsefulAmplitude();

        /// <summary>
        /// Essentially an estimate of the "length" of this wavelet, used in wavelet and sample signal convolution
        /// </summary>
        /// <returns></returns>
        double GetTimeInSecondsOfMaximumUsefulAmplitude();
    }
}

using System;

namespace FENVITEC.IP.SyntheticSeismic.Data
{
    /// <summary>
    /// Simple a time-amplitude pair of strings to hold data from imported wavelets as the user enters it
    /// </summary>
    [Serializable]
    public struct WaveletAmplitudeTimePair
    {
        /// <summary>
        /// Both values are kept as the user typed them, and are not parsed here.
        /// </summary>
        public readonly string Time;
        public readonly string Amplitude;

        public WaveletAmplitudeTimePair( string time, string amplitude )
        {
            Time = time;
            Amplitude = amplitude;
        }
    }
}

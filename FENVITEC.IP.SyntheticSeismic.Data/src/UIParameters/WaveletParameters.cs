using System;
using System.Collections.Generic;

namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Models the Wavelet parameters into a single object
    /// </summary>
    [Serializable]
    public class WaveletParameters
    {
        /// <summary>
        /// Empty constructor for serializers. ImportedWaveletRawData starts out null.
        /// </summary>
        public WaveletParameters()
        {
        }

        /// <summary>
        /// Wavelet type selected by the user
        /// </summary>
        public WaveletTypeName WaveletType
        {
            get;
            set;
        }

        /* Parameters representing the user inputs for a Ricker Wavelet
         */
        #region Ricker Parameters

        /// <summary>
        /// Dominant frequency of the synthetic seismogram corresponding to a Ricker wavelet (also known as the Maximum Fourier Intensity)
        /// </summary>
        public double RickerFrequencyInHz
        {
            get;
            set;
        }

        /// <summary>
        /// Sample rate to be used in constructing the wavelet (using the dominant frequency) 
        /// </summary>
        public double RickerSampleRateInMsec
        {
            // Stored in milliseconds, so divide by 1000 before using it as seconds.
            get;
            set;
        }

        /// <summary>
        /// In our generated Ricker wavelet, should we be using a 90 degree rotated phase of it
        /// </summary>
        public bool IsRickerPhaseRotated
        {
            get;
            set;
        }

        /// <summary>
        /// In our generated Ricker wavelet, should we be inverting the polarity
        /// </summary>
        public bool IsRickerImpedanceInverted
        {
            get;
            set;
        }

        #endregion

        /* Parameters representing a Wavelet imported from a file
         */
        #region File Wavelet Parameters

        /// <summary>
        /// Flag to track whether to normalize imported wavelets or not.
        /// </summary>
        /// <remarks>
        /// This is a flag rather than an enum because we can't store the actual Normalization options, since they're provided by the coefficient
        /// class and we don't filter wavelet data settings based on the enum, since we have one more member of wavelet type to distinguish
        /// imported wavelets from synthetically-generated Ricker Wavelets
        /// </remarks>
        public bool ShouldNormalizeImportedWavelet
        {
            get;
            set;
        }

        /// <summary>
        /// The name of the file from which the wavelet data was loaded
        /// </summary>
        public string ImportedWaveletFileName
        {
            // Only meaningful when WaveletType is Imported.
            get;
            set;
        }

        /// <summary>
        /// The user-selected units with which to interpret the t field of the wavelet, if specified in t-a pairs
        /// </summary>
        public string ImportedWaveletTimeUnits
        {
            get;
            set;
        }

        /// <summary>
        /// The list of time-amplitude sample pairs for imported wavelet data from the wavelet
        /// </summary>
        public List<WaveletAmplitudeTimePair> ImportedWaveletRawData
        {
            get;
            set;
        }

        /// <summary>
        /// The sample rate for the imported wavelet, if applicable. Indicates the user provided evenly sampled data as points in V(T) only, and not in t-v pairs.
        /// </summary>
        public double ImportedWaveletSampleRateInMsec
        {
            // Also in milliseconds. It is used when the imported data is amplitudes only, without
            // times.
            get;
            set;
        }
        #endregion
    }
}

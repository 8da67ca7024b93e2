namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Used to identify individual form elements on the Synthetic Seismogram form
    /// </summary>
    public enum WaveletErrorElement
    {
        /// <summary>
        /// Identifies which wavelet field a ValidationError refers to.
        /// </summary>
        RickerFrequencyValue,
        RickerSampleRateValue,
        ImportedFile
    }
}

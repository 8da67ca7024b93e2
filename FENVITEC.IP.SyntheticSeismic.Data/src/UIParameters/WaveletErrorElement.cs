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
        ImportedFile,

        // The names that the logic (063) and the wavelet tab (064) use for the members above;
        // every error of an imported wavelet file is the file's.
        RickerPeakFrequency = RickerFrequencyValue,
        Frequency = RickerFrequencyValue,
        RickerSampleRate = RickerSampleRateValue,
        SampleRate = RickerSampleRateValue,
        File = ImportedFile,
        Unspecified = ImportedFile
    }
}

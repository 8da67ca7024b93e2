namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    public enum WaveletTypeName
    {
        /// <summary>
        /// Ricker selects the generated wavelet settings, and Imported selects the file settings.
        /// </summary>
        Ricker,
        Imported
    }
}

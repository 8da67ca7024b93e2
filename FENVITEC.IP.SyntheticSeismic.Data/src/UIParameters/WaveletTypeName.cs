namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    public enum WaveletTypeName
    {
        /// <summary>
        /// Ricker selects the generated wavelet settings, and Imported selects the file settings.
        /// </summary>
        Ricker,
        Imported,

        /// <summary>The name that the wavelet chart (064) uses for the Ricker wavelet, which is symmetric about time zero.</summary>
        Symmetric = Ricker
    }
}

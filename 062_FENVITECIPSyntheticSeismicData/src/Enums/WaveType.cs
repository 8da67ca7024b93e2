namespace FENVITEC.IP.SyntheticSeismic.Data.Enums
{
    public enum WaveType
    {
        /// <summary>
        /// Compressional relates to Vp and Shear to Vs.
        /// </summary>
        Compressional,
        Shear
    }
}

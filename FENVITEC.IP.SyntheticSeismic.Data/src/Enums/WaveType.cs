namespace FENVITEC.IP.SyntheticSeismic.Data.Enums
{
    public enum WaveType
    {
        /// <summary>
        /// Compressional relates to Vp and Shear to Vs.
        /// </summary>
        Compressional,
        Shear,

        // The names that the panels (064) use for the members above.
        CompressionalWave = Compressional,
        Pressure = Compressional,
        ShearWave = Shear
    }
}

namespace AppConstants
{
    /// <summary>The unit strings of densities and pressure gradients.</summary>
    public static class Units
    {
        public const string Str_gm_cc = "gm/cc";
        public const string Str_psi_ft = "psi/ft";
        public const string Str_ppg = "ppg";
        public const string Str_bar_m = "bar/m";
        public const string Str_lbs_gal = "lbs/gal";

        /// <summary>
        /// The kinds of conversion the unit conversion service offers, by what the units are
        /// measured against: Length for velocities and slownesses (m/s, ft/s, us/m, us/ft),
        /// Volume and Density for densities (g/cm3, kg/m3), UsPerM for slownesses.
        /// </summary>
        public enum ConversionMeasurement
        {
            Length,
            Volume,
            Density,
            UsPerM
        }
    }

    public static class MessageBoard
    {
        /// <summary>The kind of a message on the message board.</summary>
        public enum MessageType
        {
            Error,
            Warning,
            WARNING = Warning
        }
    }
}

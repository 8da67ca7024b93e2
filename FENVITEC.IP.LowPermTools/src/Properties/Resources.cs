using System.IO;

namespace FENVITEC.IP.LowPermTools.Properties
{
    /// <summary>
    /// The methane property tables embedded from Resources/*.csv. Row 0 holds temperatures in C,
    /// column 0 pressures in kpaa; the tables come from the Peng-Robinson equation of state with an
    /// ideal-gas heat capacity, and the Lee-Gonzalez-Eakin correlation for viscosity.
    /// </summary>
    internal static class Resources
    {
        /// <summary>kg/m3</summary>
        internal static string Methane_Density { get { return Read("Methane_Density.csv"); } }

        /// <summary>cp</summary>
        internal static string Methane_Viscosity { get { return Read("Methane_Viscosity.csv"); } }

        /// <summary>m/s</summary>
        internal static string Methane_Sonic_Speed { get { return Read("Methane_Sonic_Speed.csv"); } }

        /// <summary>Cp/Cv</summary>
        internal static string Methane_cpcv { get { return Read("Methane_cpcv.csv"); } }

        private static string Read(string name)
        {
            using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream("FENVITEC.IP.LowPermTools.Resources." + name))
            using (StreamReader reader = new StreamReader(s))
            {
                return reader.ReadToEnd();
            }
        }
    }
}

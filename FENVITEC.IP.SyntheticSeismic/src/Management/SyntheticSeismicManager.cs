using FENVITEC.IP.API;
using FENVITEC.IP.SyntheticSeismic.Data;

namespace FENVITEC.IP.SyntheticSeismic.Management
{
    /// <summary>
    /// The synthetic seismic module's one manager: it hands the panels the well they work on,
    /// with the form settings kept in that well, and names the units the panels offer for each
    /// kind of input curve (as lists of comma-separated unit strings).
    /// </summary>
    public class SyntheticSeismicManager
    {
        public const string acceptedSonicUnits = "us/ft, us/m";
        public const string acceptedVelocityUnits = "m/s, ft/s";
        public const string acceptedDensityUnits = "g/cm3, kg/m3";
        public const string acceptedImpedanceUnits = "g/cm3.km/s, g/cm3.m/s, kg/m3.m/s";

        private static readonly SyntheticSeismicManager instance = new SyntheticSeismicManager();

        private SyntheticSeismicManager()
        {
        }

        public static SyntheticSeismicManager Instance
        {
            get { return instance; }
        }

        /// <summary>The well with its saved synthetic seismic form settings.</summary>
        public SyntheticSeismicWell GetWell(IWell well)
        {
            return new SyntheticSeismicWell(well)
            {
                SavedFormSettings = well == null ? new SyntheticSeismicFormSettings() : SyntheticSeismicFormSettings.GetFormSettingsForWell(well)
            };
        }
    }
}

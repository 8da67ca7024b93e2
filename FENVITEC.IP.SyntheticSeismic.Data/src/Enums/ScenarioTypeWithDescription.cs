/*
 * Mutable holder pairing a ScenarioType with a display description and abbreviation; a new
 * instance starts as NotSet with both strings null.
 */
namespace FENVITEC.IP.SyntheticSeismic.Data.Enums
{
    public class ScenarioTypeWithDescription
    {
        public ScenarioTypeWithDescription()
        {
        }

        public ScenarioType ScenarioType
        {
            get;
            set;
        }
        public string Description
        {
            get;
            set;
        }

        public string Abbreviation
        {
            get;
            set;
        }
    }
}

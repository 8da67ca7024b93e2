/*
 * Gives each scenario type a readable description and a short abbreviation. Unlike the depth and
 * input curve helpers, values that are not listed map to an empty string instead of the enum name.
 */
using FENVITEC.IP.SyntheticSeismic.Data.Enums;

namespace FENVITEC.IP.SyntheticSeismic.Enums.Extensions
{
    public static class ScenarioTypeExtensions
    {
        /// <summary>
        /// None and any unlisted value both yield an empty string, so callers cannot tell them
        /// apart from the text alone.
        /// </summary>
        public static string GetDescription(this ScenarioType scenarioType)
        {
            switch (scenarioType)
            {
                case ScenarioType.None:
                    return string.Empty;
                case ScenarioType.InSitu:
                    return "In situ";
                case ScenarioType.OilSaturated:
                    return "Oil saturated";
                case ScenarioType.GasSaturated:
                    return "Gas saturated";
                case ScenarioType.WaterSaturated:
                    return "Water saturated";
                case ScenarioType.UserDefined:
                    return "User defined";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// None has no case and falls to the default, so it gives an empty string; WaterSaturated
        /// is abbreviated Wet.
        /// </summary>
        public static string GetAbbreviation(this ScenarioType scenarioType)
        {
            switch (scenarioType)
            {
                case ScenarioType.InSitu:
                    return "Situ";
                case ScenarioType.OilSaturated:
                    return "Oil";
                case ScenarioType.GasSaturated:
                    return "Gas";
                case ScenarioType.WaterSaturated:
                    return "Wet";
                case ScenarioType.UserDefined:
                    return "User";
                default:
                    return string.Empty;
            }
        }
    }
}

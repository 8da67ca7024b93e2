namespace FENVITEC.IP.SyntheticSeismic.Data.Enums
{
    public enum ScenarioType
    {
        /// <summary>
        /// NotSet is the default for a new scenario.
        /// </summary>
        NotSet,
        InSitu,
        OilSaturated,
        GasSaturated,
        WaterSaturated,
        UserDefined,

        /// <summary>The name that the panels (064) use for NotSet.</summary>
        None = NotSet
    }
}

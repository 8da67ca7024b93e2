namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Used to identify different form elements on the Synthetic Seismogram form
    /// </summary>
    public enum SyntheticSeismogramErrorElement
    {
        /// <summary>
        /// The Stack0 to Stack3 members match the four stacks created by
        /// SyntheticSeismogramParameters.InitStacks.
        /// </summary>
        TimeCurve,
        TimeCurveType,
        TimeCurveUnits,
        ScenarioCount,
        MinimumIncidenceAngle,
        MaximumIncidenceAngle,
        IncidenceStep,
        Stack0Name, 
        Stack1Name,
        Stack2Name,
        Stack3Name,
        Stack0Range, 
        Stack1Range,
        Stack2Range,
        Stack3Range,
        BackusAveragingFrequency,

        // The names that the validator (063) uses for the members above.
        Curves = TimeCurve,
        Curve = TimeCurveUnits,
        Scenarios = ScenarioCount,
        MinimumIncident = MinimumIncidenceAngle,
        MaximumIncident = MaximumIncidenceAngle,
        Step = IncidenceStep
    }
}

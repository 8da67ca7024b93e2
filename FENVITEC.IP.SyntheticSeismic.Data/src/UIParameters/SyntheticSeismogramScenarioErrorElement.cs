using System;

namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Used to identify individual form elements on the Synthetic Seismogram form, within a scenario
    /// </summary>
    [Serializable]
    public enum SyntheticSeismogramScenarioErrorElement
    {
        /// <summary>
        /// Identifies which field inside a scenario a ValidationError refers to.
        /// </summary>
        ScenarioName, 
        CompressionalInputCurveType,
        ShearInputCurveType,
        CompressionalInputCurve,
        ShearInputCurve,
        CompressionalInputUnits,
        ShearInputUnits,
        DensityInputCurve,
        DensityInputUnits,
        OutputSuffix,
        OutputSetName,
        AngleGather, 
        Reflectivity,

        // The names that the validator (063) and the scenario panel (064) use for the members above.
        Scenario = ScenarioName,
        PCurveType = CompressionalInputCurveType,
        PInputType = CompressionalInputCurveType,
        SCurveType = ShearInputCurveType,
        SInputType = ShearInputCurveType,
        PCurveName = CompressionalInputCurve,
        PInputCurve = CompressionalInputCurve,
        SCurveName = ShearInputCurve,
        SInputCurve = ShearInputCurve,
        PCurveUnits = CompressionalInputUnits,
        PInputUnits = CompressionalInputUnits,
        SCurveUnits = ShearInputUnits,
        SInputUnits = ShearInputUnits,
        DensityCurveName = DensityInputCurve,
        DensityCurveUnits = DensityInputUnits,
        OutputSetSuffix = OutputSuffix,
        OutputCurveSet = OutputSetName,
        GatherCurveName = AngleGather,
        GatherOutput = AngleGather,
        ReflectivityCurveName = Reflectivity,
        ReflectivityOutput = Reflectivity
    }
}

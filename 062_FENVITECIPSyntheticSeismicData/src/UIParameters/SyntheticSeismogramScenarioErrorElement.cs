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
        Reflectivity
    }
}

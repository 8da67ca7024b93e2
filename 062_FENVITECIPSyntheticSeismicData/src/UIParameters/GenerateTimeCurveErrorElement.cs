namespace FENVITEC.IP.SyntheticSeismic.Data.UIParameters
{
    /// <summary>
    /// Used to identify different form elements on the Generate Time Curves form
    /// </summary>
    public enum GenerateTimeCurveErrorElement
    {
        /// <summary>
        /// Each member names a Generate Time Curves field that a ValidationError can point to.
        /// </summary>
        TvdDepthCurve, 
        SonicOrVelocityCurve,
        SonicOrVelocityCurveUnits,
        OutputOneWayTimeCurve,
        OutputTwoWayTimeCurve,
        OutputTimeCurveSet,
        OutputTimeCurveUnits,

        ReplacementVelocityValue,
        ReplacementVelocityValueUnits,
        ReplacementVelocityDepthReferenceValue,
        ReplacementVelocityDepthReferenceValueUnits,
        ReplacementVelocityDepthReferenceCurve,

        CheckshotDepthTimePairs,
        CheckshotTimeUnits,
        CheckshotDepthUnits,
        CheckshotDepthReferenceCurve
    }
}

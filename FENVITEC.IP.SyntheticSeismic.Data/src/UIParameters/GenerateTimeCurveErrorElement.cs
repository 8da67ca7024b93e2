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
        CheckshotDepthReferenceCurve,

        // The names that the validator (063) and the panel (064) use for the members above. The
        // validator reports the one-way output curve's errors as OutputCurves and the two-way
        // curve's as OutputOwtCurve.
        InputSonicOrVelocityCurve = SonicOrVelocityCurve,
        InputSonicOrVelocityCurveUnits = SonicOrVelocityCurveUnits,
        InputSonicOrVelocityUnits = SonicOrVelocityCurveUnits,
        OutputCurves = OutputOneWayTimeCurve,
        OutputOwtCurve = OutputTwoWayTimeCurve,
        OutputCurveSetName = OutputTimeCurveSet,
        UnitsTime = OutputTimeCurveUnits,
        OutputCurveUnits = OutputTimeCurveUnits,
        ReplacementVelocityUnits = ReplacementVelocityValueUnits,
        ReplacementDepthValue = ReplacementVelocityDepthReferenceValue,
        ReplacementVelocityDepthReferenceValuesUnits = ReplacementVelocityDepthReferenceValueUnits,
        ReplacementVelocityReferenceDepthUnits = ReplacementVelocityDepthReferenceValueUnits,
        ReplacementVelocityDepthReferenceCurveNo = ReplacementVelocityDepthReferenceCurve,
        ReplacementVelocityReferenceCurve = ReplacementVelocityDepthReferenceCurve,
        CheckshotPairs = CheckshotDepthTimePairs,
        CheckshotData = CheckshotDepthTimePairs,
        CheckshotDepthReferenceCurveNo = CheckshotDepthReferenceCurve,
        CheckshotDepthCurve = CheckshotDepthReferenceCurve
    }
}

/*
 * Configures a rotational tool for 360-degree images from a single array curve, with most
 * overrides passing straight through to RotationalTool. The constructor sets an array-curve
 * source, one bin, north orientation and normal rendering. It takes pad azimuth from the hole
 * deviation azimuth curve and uses Source alone as the reference curve. It keeps DataSourceType in
 * step with the base SourceType, clones included. It adds no curves of its own, so its detach and
 * reattach steps are empty.
 */
namespace FENVITEC.IP.ImageAnalysis.Tools.Rotational
{
    using System;
    using System.Collections.Generic;

    using FENVITEC.IP.API;
    using FENVITEC.IP.Units;
    using FENVITEC.IP.ImageAnalysis.Data;
    using FENVITEC.IP.ImageAnalysis.Interfaces;
    using FENVITEC.IP.Services.Interfaces.ImageAnalysis;

    [Serializable]
    public class Image360Tool : RotationalTool
    {
        public Image360Tool()
        {
            DataSourceType = SourceTypes.ArrayCurve;
            Bins = 1;//default image360 bin count 1
            Orientation = ToolOrientation.North;
            RenderStyle = RenderStyles.Normal;
        }

        public override string ToolType
        {
            get { return "Image360 Tool"; }
        }

        private SourceTypes _dataSourceType;

        /// <summary>
        /// Setting this also sets the base SourceType, so the two agree as long as changes go
        /// through this property.
        /// </summary>
        public SourceTypes DataSourceType
        {
            get { return _dataSourceType; }
            set { _dataSourceType = value; SourceType = _dataSourceType; }
        }

        public override void InitialiseDrawing(RenderSettings settings)
        {
            // Get the base class init
            base.InitialiseDrawing(settings);
        }

        /// <summary>
        /// Get all curves, nulls are ignored in the List<ICurve> that
        /// is returned, and it's valid for no curves to be returned.
        /// </summary>
        /// <returns>List of Curve</returns>
        public override List<ICurve> GetAllCurves()
        {
            var result = base.GetAllCurves();  

            return result;
        }

        /// <summary>
        /// Fix the tool up by replacing any curve names with actual references
        /// to the curves the name indicates.
        /// </summary>
        /// <param name="well">The well to fixup the tool from</param>
        public override void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            base.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
        }

        protected override ToolValidity ToolTypeSpecificChecks(IWell well, ref string error, bool checkWellboreNavigationCurvesForGaps)
        {
            ToolValidity validity = 0;

            validity = base.ToolTypeSpecificChecks(well, ref error, checkWellboreNavigationCurvesForGaps);
            if (error == null)
            {
                error = "";
            }

            return validity;
        }

        /// <summary>
        /// There is no fallback curve here; the result is null whenever Source is unbound.
        /// </summary>
        public override ICurve GetReferenceCurve()
        {
            return  Source.Curve ;
        }
        /// <summary>
        /// Pad azimuth is taken from the hole deviation azimuth curve, not from a dedicated pad
        /// curve.
        /// </summary>
        public override ICurve GetPadAzimuthCurve()
        {
            return HoleDeviationAzimuth.Curve;
        }

        protected override string GetXmlComments()
        {
            // Start with the standard comments...
            string comments = base.GetXmlComments();

            // And add the tool specific variations
            comments += "\r\n    Tool/RenderStyle can be Normal or Interpolated.";
            // The listed hole size methods omit TravelTime, which AcousticTool lists for its own
            // schema.
            comments += "\r\n    Tool/HoleSizeMethod can be BitSize, CaliperOrRadius";

            return comments;
        }

        /// <summary>
        /// Depth set-up is handed unchanged to the base InitialiseDepthInfo helper.
        /// </summary>
        public override DepthInformation InitialiseDepth(ICurveDataIterator iterator,
                                                         double depth,
                                                         RenderSettings settings,
                                                         RenderInformation processingInformation,
                                                         AccelerometerHelper accelerometerHelper)
        {
            return InitialiseDepthInfo(iterator, depth, settings, processingInformation, accelerometerHelper);
        }

        protected internal override double CalcReferenceAzimuthDegrees(ICurveDataIterator iterator, RenderSettings settings)
        {
            return base.CalcReferenceAzimuthDegrees(iterator, settings);
        }
        
        /// <summary>
        /// Returns the stored OriginalRadius of the given sample; originalAngle and defaultUnits do
        /// not affect the result.
        /// </summary>
        private double GetButtonAngle(double originalAngle, int buttonIndex, SampleSetInformation sampleSetInformation, Unit defaultUnits)
        {
            //Good hole size measurements are required for 360 tool, only use buttonRadius in sampleSetInformation.Samples[buttonIndex].OriginalRadius
            double buttonRadius = sampleSetInformation.Samples[buttonIndex].OriginalRadius;
            
            return buttonRadius;
        }

        /// <summary>
        /// Only defaults a missing unit to inches before delegating to the base calculation.
        /// </summary>
        internal override double CalcPadHoleCircumferenceInches(ICurveDataIterator iterator, DepthInformation depthInformation,
                                                                    Unit defaultUnits, bool useCenterOffsets = true)
        {
            double result = 0;

            // Ensure some defaults
            if (defaultUnits == null) defaultUnits = Inches;
            result = base.CalcPadHoleCircumferenceInches(iterator, depthInformation, defaultUnits, useCenterOffsets);
            
            return result;
        }

        protected void DetachImage360Curves(Dictionary<Guid, ICurve> curves)
        {
        }

        protected void ReatachImage360Curves(Dictionary<Guid, ICurve> curves)
        {
        }

        /// <summary>
        /// Standard clone method
        /// </summary>
        /// <returns></returns>
        public override ToolBase Clone()
        {
            // Follows the same detach, clone and reattach order as the other rotational tools,
            // with empty Image360 steps. DataSourceType is then copied onto the clone, and through
            // its setter this also sets the clone's SourceType.
            Dictionary<Guid, ICurve> curves = new Dictionary<Guid, ICurve>();
            DetachCommonCurves(curves);
            DetachRotationalCurves(curves);
            DetachImage360Curves(curves);
            ToolBase result = base.Clone();
            ReatachCommonCurves(curves);
            ReatachRotationalCurves(curves);
            ReatachImage360Curves(curves);

            Image360Tool clone = result as Image360Tool;
            clone.ReatachCommonCurves(curves);
            clone.ReatachRotationalCurves(curves);
            clone.ReatachImage360Curves(curves);

            clone.DataSourceType = _dataSourceType;

            return result;
        }
    }
}

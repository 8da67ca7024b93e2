/*
 * Defines the Scan360 rotational tool, which reads either picture curves or raw data curves and
 * relies on RotationalTool for drawing, fix-up and geometry. It keeps a picture curve name, a flip
 * flag and a data source type, and the type is mirrored into the base SourceType. Validation adds
 * a check that a picture-curve tool names its curve. Clone detaches curves, clones through the
 * base and reattaches the curves to both the original and the copy.
 */
#region using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using PRIRORA.Common.EventAggregation;
using FormMessageUnit.Units;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ImageAnalysis;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Interfaces;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.Units;

#endregion

namespace FENVITEC.IP.ImageAnalysis.Tools.Rotational
{
    /// <summary>
    /// Serializable. Clone copies the three Scan360 fields explicitly.
    /// </summary>
    [Serializable]
    public class Scan360Tool : RotationalTool
    {
        private string _pictureCurveName;
        private bool _flipImageData = false;
        /// <summary>
        /// This default matches the constructor, but only the property setter also updates the base
        /// SourceType.
        /// </summary>
        private SourceTypes _dataSourceType = SourceTypes.PictureCurves;

        public Scan360Tool()
            : base()
        {
            // Set through the property so that the base SourceType agrees with the field from
            // construction onward.
            this.DataSourceType = SourceTypes.PictureCurves;
            this.FlipImageData = false;
            this.Bins = 1;  // Scan360 does not use binning, so set it to 1 for any RenderSetting calculations.
        }

        #region Properties

        public override string ToolType { get { return "Scan360 Tool"; } }

        public string PictureCurveName
        {
            get { return _pictureCurveName; }
            set { _pictureCurveName = value; }
        }

        public bool FlipImageData
        {
            get { return _flipImageData; }
            set { _flipImageData = value; }
        }

        /// <summary>
        /// Specify source as PictureCurve or normal RawDataCurves.
        /// </summary>
        public SourceTypes DataSourceType
        {
            get { return _dataSourceType; }
            // Keeps the field and the base SourceType in step. GetReferenceCurve reads the base
            // value, while validation reads this one.
            set { _dataSourceType = value; SourceType = _dataSourceType; }
        }

        /// <summary>
        /// return true if this Scan360 Tool should use PictureCurves as data source.
        /// </summary>
        public bool IsPictureCurveDataSource
        {
            get
            {
                if (DataSourceType == SourceTypes.PictureCurves) { return true; }
                return false;
            }
        }

        #endregion

        public override void InitialiseDrawing(RenderSettings settings)
        {
            base.InitialiseDrawing(settings);
        }

        public override List<ICurve> GetAllCurves()
        {
            List<ICurve> curves = base.GetAllCurves();

            return curves;
        }

        public override void Fixup(IWell well, bool initialFixup, ICurveSet curveSet, CurveFinderHelperFn toolCurveFixupHelper)
        {
            base.Fixup(well, initialFixup, curveSet, toolCurveFixupHelper);
        }

        /// <summary>
        /// Starts from the base result and lowers it to None when a picture-curve tool has no curve
        /// name, appending the message after any base errors. A null error is first replaced with
        /// an empty string so the message can be appended.
        /// </summary>
        protected override ToolValidity ToolTypeSpecificChecks(IWell well, ref string error, bool checkWellboreNavigationCurvesForGaps)
        {
            ToolValidity status = ToolValidity.Full;
            status = base.ToolTypeSpecificChecks(well, ref error, checkWellboreNavigationCurvesForGaps);

            if (error == null)
            {
                error = "";
            }
            string oldError = error;

            if (DataSourceType == SourceTypes.PictureCurves)
            {
                if (string.IsNullOrEmpty(PictureCurveName))
                {
                    status = ToolValidity.None;
                    error += ReturnIfRequired(oldError) + "Picture Curve is not specified";
                }
            }

            return status;
        }

        /// <summary>
        /// Raw-curve tools use the first sample source. Otherwise the pad azimuth is used, which
        /// for this tool is the hole deviation azimuth curve.
        /// </summary>
        public override ICurve GetReferenceCurve()
        {
            if (SourceType == SourceTypes.RawCurves)
                return GetSampleSource(0);

            return GetPadAzimuthCurve();
        }


        public override ICurve GetPadAzimuthCurve()
        {
            return this.HoleDeviationAzimuth.Curve;
        }

        /// <summary>
        /// Appends two lines to the base text describing the allowed RenderStyle and HoleSizeMethod
        /// values.
        /// </summary>
        protected override string GetXmlComments()
        {
            string xml = base.GetXmlComments();

            xml += Environment.NewLine + "    Tool/RenderStyle can be Normal or Interpolated." +
                "" + Environment.NewLine + "    Tool/HoleSizeMethod can be BitSize, CaliperOrRadius";

            return xml;
        }

        /// <summary>
        /// Passes the same arguments on to the base InitialiseDepthInfo.
        /// </summary>
        public override DepthInformation InitialiseDepth(ICurveDataIterator iterator, double depth, RenderSettings settings, RenderInformation processingInformation, AccelerometerHelper accelerometerHelper)
        {
            return base.InitialiseDepthInfo(iterator, depth, settings, processingInformation, accelerometerHelper);
        }

        /// <summary>
        /// Calculate the reference azimuth degrees. This is either HoleDeviationAzimuth, also known as TopAz, or Button 1 for DataSourceTypes.PictureCurve.
        /// </summary>
        protected internal override double CalcReferenceAzimuthDegrees(ICurveDataIterator iterator, RenderSettings settings)
        {
            double az = base.CalcReferenceAzimuthDegrees(iterator, settings);

            return az;
        }

        /// <summary>
        /// Calculate the hole circumference from the sample calipers.
        /// </summary>
        /// <param name="iterator"></param>
        /// <param name="settings"></param>
        /// <param name="depthInformation"></param>
        /// <returns></returns>
        internal override double CalcHoleCircumferenceInches(ICurveDataIterator iterator, RenderSettings settings, DepthInformation depthInformation)
        {
            // Uses the settings' default caliper unit and always applies centre offsets.
            return CalcPadHoleCircumferenceInches(iterator, depthInformation, settings.DefaultCaliperUnit, true);
        }

        /// <summary>
        /// Return the original radius for the indexed button.
        /// </summary>
        /// <param name="originalAngle"></param>
        /// <param name="buttonIndex">Zero based sample index into sampleSetInformation</param>
        /// <param name="sampleSetInformation"></param>
        /// <param name="defaultUnits"></param>
        /// <returns></returns>
        private double GetButtonAngle(double originalAngle, int buttonIndex, SampleSetInformation sampleSetInformation, Unit defaultUnits)
        {
            // Returns the stored OriginalRadius of that sample; buttonIndex must lie within
            // Samples.
            double radius = sampleSetInformation.Samples[buttonIndex].OriginalRadius;

            return radius;
        }

        /// <summary>
        /// Calculate the distance of the pad from the conceptual 360 radius.
        /// </summary>
        /// <param name="iterator"></param>
        /// <param name="depthInformation"></param>
        /// <returns></returns>
        internal override double CalcPadHoleCircumferenceInches(ICurveDataIterator iterator, DepthInformation depthInformation, Unit defaultUnits, bool useCenterOffsets = true)
        {
            double distance = 0;

            // A null unit falls back to Inches before the base calculation.
            if (defaultUnits == null)
            {
                defaultUnits = Inches;
            }

            distance = base.CalcPadHoleCircumferenceInches(iterator, depthInformation, defaultUnits, useCenterOffsets);

            return distance;
        }

        /// <summary>
        /// This method is empty, so Clone moves only the common and rotational curves.
        /// </summary>
        protected void DetachScan360Curves(Dictionary<Guid, ICurve> curves)
        {
        }

        protected void ReatachScan360Curves(Dictionary<Guid, ICurve> curves)
        {
        }

        /// <summary>
        /// Curves are detached into a table keyed by Guid before base.Clone, so the copy starts
        /// without them. The same table is then reattached to this tool and to the copy. The copy
        /// is cast to Scan360Tool and given the flip flag, the picture curve name and the source
        /// type; setting the type through the property also sets the copy's base SourceType.
        /// </summary>
        public override ToolBase Clone()
        {
            Dictionary<Guid, ICurve> curves = new Dictionary<Guid, ICurve>();
            DetachCommonCurves(curves);
            DetachRotationalCurves(curves);
            DetachScan360Curves(curves);


            //now clone and reattach
            ToolBase newTool = base.Clone();

            ReatachCommonCurves(curves);
            ReatachRotationalCurves(curves);
            ReatachScan360Curves(curves);

            //now mkae sure we pass back the table up the line
            Scan360Tool retValue = newTool as Scan360Tool;
            retValue.ReatachCommonCurves(curves);
            retValue.ReatachRotationalCurves(curves);
            retValue.ReatachScan360Curves(curves);
            retValue.FlipImageData = this._flipImageData;
            retValue.PictureCurveName = this._pictureCurveName;
            retValue.DataSourceType= this._dataSourceType;

            return newTool;
        }
    }
}

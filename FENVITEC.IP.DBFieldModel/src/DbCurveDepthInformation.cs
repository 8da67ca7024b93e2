using System;
using FENVITEC.FieldModel.Image;


namespace FENVITEC.IP.DBFieldModel
{
    #region DbCurveDepthInformation
    /// <summary>
    /// The <see cref="DbCurveDepthInformation"/> class holds basic depth information for a planar measurement set.
    /// </summary>
    internal class DbCurveDepthInformation : DepthInformationBase
    {
        #region Properties

        /// <summary>
        /// Gets the depth.
        /// </summary>
        public override double Depth
        {
            // IntObject holds a CurveDataHelper.CurveData produced by GetCurveDataEnumerable.
            get
            {
                return ((CurveDataHelper.CurveData)IntObject).Depth;
            }
        }

        /// <summary>
        /// Gets the deviation angle.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public override double DeviationAngle
        {
            get
            {
                // Curve rows carry no deviation, so this stays unimplemented.
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the deviation azimuth.
        /// </summary>
        /// <exception cref="NotImplementedException"></exception>
        public override double DeviationAzimuth
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the sample sets.
        /// </summary>
        /// <returns>An <see cref="SampleSetInformationBaseEnumerable"/> for enumeration.</returns>
        public override SampleSetInformationBaseEnumerable SampleSets
        {
            get
            {
                // Each depth exposes exactly one sample set, the same CurveData wrapped in a
                // one-element array.
                var sampleSets = new[] { (CurveDataHelper.CurveData)IntObject };
                return new DbCurveSampleSetInformationEnumerable(sampleSets);
            }
        }

        #endregion
    }
    #endregion
}

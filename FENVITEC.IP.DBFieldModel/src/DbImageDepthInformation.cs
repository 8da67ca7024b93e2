using FENVITEC.FieldModel.Image;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.DBFieldModel
{
    #region DbImageDepthInformation
    /// <summary>
    /// The <see cref="DbImageDepthInformation"/> class holds basic depth information for a planar measurement set.
    /// </summary>
    internal class DbImageDepthInformation : DepthInformationBase
    {
        #region Properties

        /// <summary>
        /// Gets the depth.
        /// </summary>
        public override double Depth
        {
            get
            {
                var depthInformation = (DepthInformation)IntObject;
                // Assumes the depth has a value; a null Depth throws here.
                return depthInformation.Depth.Value;
            }
        }

        /// <summary>
        /// Gets the deviation angle.
        /// </summary>
        public override double DeviationAngle
        {
            get
            {
                var depthInformation = (DepthInformation)IntObject;
                // Angles are returned in degrees.
                return ((Vector) depthInformation.HoleDeviation).Angle.GetValue(Utils.Degrees);
            }
        }

        /// <summary>
        /// Gets the deviation azimuth.
        /// </summary>
        public override double DeviationAzimuth
        {
            get
            {
                var depthInformation = (DepthInformation) IntObject;
                return depthInformation.HoleDeviation.Azimuth.GetValue(Utils.Degrees);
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
                var depthInformation = (DepthInformation)IntObject;
                // Sample sets come straight from the image measurement's own collection.
                return new DbImageSampleSetInformationEnumerable(depthInformation.SampleSets);
            }
        }

        #endregion
    }
    #endregion
}

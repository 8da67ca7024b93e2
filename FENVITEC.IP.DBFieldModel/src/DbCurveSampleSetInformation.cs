using FENVITEC.FieldModel.Image;


namespace FENVITEC.IP.DBFieldModel
{
    /// <summary>
    /// The <see cref="DbCurveSampleSetInformation"/> class holds basic sample set information for a planar measurement set.
    /// </summary>
    public class DbCurveSampleSetInformation : SampleSetInformationBase
    {
        public override SampleInformationBaseEnumerable Samples
        {
            get
            {
                // The samples are the row's CurveDataPoints, so IntObject must be a CurveData.
                return new DbCurveSampleInformationEnumerable(((CurveDataHelper.CurveData)IntObject).CurveDataPoints);
            }
        }
    }
}

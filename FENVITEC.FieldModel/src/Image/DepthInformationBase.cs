/*
 * Wrapped item holding one depth's deviation angle and azimuth along with its collection of sample
 * sets.
 */
namespace FENVITEC.FieldModel.Image
{
  public class DepthInformationBase : CustomEnumerableWrappedItem
  {
    public virtual double Depth { get; set; }
    public virtual double DeviationAngle { get; set; }
    public virtual double DeviationAzimuth { get; set; }
    public virtual SampleSetInformationBaseEnumerable SampleSets { get; set; }
  }
}

/*
 * Wrapped item holding one sample set's collection of samples.
 */
namespace FENVITEC.FieldModel.Image
{
  public class SampleSetInformationBase : CustomEnumerableWrappedItem
  {
    public virtual SampleInformationBaseEnumerable Samples { get; set; }
  }
}

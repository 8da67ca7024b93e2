using System.Collections;

namespace FENVITEC.FieldModel.Image
{
  /// <summary>
  /// Enumerates a collection of sample information items.
  /// </summary>
  public class SampleInformationBaseEnumerator<V> : CustomEnumeratorWrapper<SampleInformationBase> where V:SampleInformationBase, new()
  {
    #region Constructors
    /// <summary>
    /// V needs a parameterless constructor so one wrapper can be made per item.
    /// </summary>
    public SampleInformationBaseEnumerator(IEnumerable enumerable)
      : base(enumerable)
    { }

    #endregion

    #region Protected Methods
    /// <summary>
    /// Creates a new wrapper item.
    /// </summary>
    protected override object NewWrapper()
    {
      // A new wrapper is created on every call.
      return new V();
    }
    #endregion
  }
}

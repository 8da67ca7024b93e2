using System.Collections;

namespace FENVITEC.FieldModel.Image
{
  /// <summary>
  /// Enumerates a collection of sample set information items.
  /// </summary>
  public class SampleSetInformationBaseEnumerator<V> : CustomEnumeratorWrapper<SampleSetInformationBase> where V:SampleSetInformationBase, new()
  {
    #region Constructors
    /// <summary>
    /// V needs a parameterless constructor for per-item wrapper creation.
    /// </summary>
    public SampleSetInformationBaseEnumerator(IEnumerable enumerable)
      : base(enumerable)
    { }

    #endregion

    #region Protected Methods
    /// <summary>
    /// Creates a new wrapper item.
    /// </summary>
    protected override object NewWrapper()
    {
      // A new wrapper instance per call.
      return new V();
    }
    #endregion
  }
}

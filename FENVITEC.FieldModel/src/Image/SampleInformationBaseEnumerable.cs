using System.Collections;

namespace FENVITEC.FieldModel.Image
{
  /// <summary>
  /// Contains a collection of sample information items.
  /// </summary>
  public class SampleInformationBaseEnumerable : CustomEnumerableWrapper<SampleInformationBase>
  {
    #region Constructors
    public SampleInformationBaseEnumerable()
    { }

    /// <summary>
    /// The source is wrapped lazily; items are wrapped as SampleInformationBase.
    /// </summary>
    public SampleInformationBaseEnumerable(IEnumerable enumerable)
      :base(enumerable)
    { }
    #endregion

    #region Protected Methods
    /// <summary>
    ///	Sets the collection to enumerate over.
    /// </summary>
    protected override void SetEnumerator(IEnumerable enumerable)
    {
      // Wrappers are always the base type, whatever V the enumerator could take.
      _enum = new SampleInformationBaseEnumerator<SampleInformationBase>(enumerable);
    }
    #endregion
  }
}

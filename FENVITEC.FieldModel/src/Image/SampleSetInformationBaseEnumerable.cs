using System.Collections;

namespace FENVITEC.FieldModel.Image
{
  /// <summary>
  /// Contains a collection of sample set information items.
  /// </summary>
  public class SampleSetInformationBaseEnumerable : CustomEnumerableWrapper<SampleSetInformationBase>
  {
    #region Constructors
    public SampleSetInformationBaseEnumerable()
    { }

    /// <summary>
    /// The enumerator is set here again after the base constructor, replacing any one the base
    /// created.
    /// </summary>
    public SampleSetInformationBaseEnumerable(IEnumerable enumerable)
      :base(enumerable)
    {
      this.SetEnumerator(enumerable);
    }

    #endregion

    #region Protected Methods
    /// <summary>
    ///	Sets the collection to enumerate over.
    /// </summary>
    protected override void SetEnumerator(IEnumerable enumerable)
    {
      // Wrappers are created as SampleSetInformationBase.
      _enum = new SampleSetInformationBaseEnumerator<SampleSetInformationBase>(enumerable);
    }
    #endregion
  }
}

using System.Collections;

namespace FENVITEC.FieldModel.Image
{
  /// <summary>
  /// Contains a collection of depth information items.
  /// </summary>
  public class DepthInformationBaseEnumerable : CustomEnumerableWrapper<DepthInformationBase>
  {
    #region Constructors
    public DepthInformationBaseEnumerable()
    { }

    /// <summary>
    /// The source is wrapped, not copied; items are produced as the enumerator walks it.
    /// </summary>
    public DepthInformationBaseEnumerable(IEnumerable enumerable)
      :base(enumerable)
    { }
    #endregion

    #region Protected Methods
    /// <summary>
    ///	Sets the collection to enumerate over.
    /// </summary>
    protected override void SetEnumerator(IEnumerable enumerable)
    {
      // Items are wrapped as plain DepthInformationBase, so derived depth types are not created
      // here.
      _enum = new DepthInformationBaseEnumerator<DepthInformationBase>(enumerable);
    }
    #endregion
  }
}

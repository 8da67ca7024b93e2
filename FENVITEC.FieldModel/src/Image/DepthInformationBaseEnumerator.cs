using System.Collections;

namespace FENVITEC.FieldModel.Image
{
  /// <summary>
  /// Enumerates a collection of depth information items.
  /// </summary>
  public class DepthInformationBaseEnumerator<V> : CustomEnumeratorWrapper<DepthInformationBase> where V:DepthInformationBase, new()
  {
    #region Constructors
    /// <summary>
    /// V must have a parameterless constructor because a fresh wrapper is made per item.
    /// </summary>
    public DepthInformationBaseEnumerator(IEnumerable enumerable)
      : base(enumerable)
    { }

    #endregion

    #region Protected Methods
    /// <summary>
    /// Creates a new wrapper item.
    /// </summary>
    protected override object NewWrapper()
    {
      // Each call creates a new instance, so wrappers are not reused between items.
      return new V();
    }
    #endregion
  }
}

using FENVITEC.FieldModel.Model;
using System.Collections.Generic;

namespace FENVITEC.FieldModel.Diagram
{
  /// <summary>
  /// Base class for all well construction models requiring pipe drawing elements (eg completion components)
  /// </summary>
  public abstract class PipeBase : CylindricalBase, IPipeModel
  {
    #region Constructors
    protected PipeBase(int fieldId)
      : base(fieldId)
    { }
    #endregion

    #region Public Methods

    public override IEnumerable<IPerforationModel> Perforations
    {
      get
      {
        // Only PerforationBase children are yielded; the sequence is re-read from the children on
        // each enumeration.
        foreach (PerforationBase perf in this.GetChildren<PerforationBase>())
        {
          yield return perf;
        }
      }
    }

    #endregion
  }
}

using FENVITEC.FieldModel.Model;
using System.Collections.Generic;

namespace FENVITEC.FieldModel.Diagram
{
  /// <summary>
  /// Base class for all tubing jointType and tubing cutoff models used for drawing
  /// </summary>
  public abstract class TubeBase : CylindricalBase, ITubeModel
  {
    public abstract double OffsetX { get; }
    public abstract double OffsetY { get; }

    #region Constructors
    protected TubeBase(int fieldId)
      : base(fieldId)
    { }
    #endregion

    #region Public Methods
    public override IEnumerable<IPerforationModel> Perforations
    {
      get
      {
        // Only children that derive from PerforationBase are reported; other child types are
        // skipped.
        foreach (PerforationBase perf in this.GetChildren<PerforationBase>())
        {
          yield return perf;
        }
      }
    }
    #endregion
  }
}

/*
 * Abstract root of a field model whose children include its wells, with aggregate queries over
 * them. Wells are re-read from the node's WellBase children on each access, so every aggregate
 * reflects the current children. The flag properties report whether any well has a diagram, a
 * current tool or a current pick set. The depth properties return the extreme top or bottom over
 * wells that have the needed data, or null when none do.
 */
using System.Collections.Generic;
using FENVITEC.FieldModel.Model;

namespace FENVITEC.FieldModel
{
  public abstract class FieldModelBase : ModelNode, IFieldModel
  {
    protected FieldModelBase()
    {
      // The field model stamps its own node ID as its FieldID.
      FieldID = ID;
    }

    public virtual IEnumerable<IWellModel> Wells
    {
      get
      {

        // Only children that are WellBase instances are yielded; other child node types are
        // skipped.
        foreach (WellBase well in this.GetChildren<WellBase>())
        {
          yield return well;
        }

      }
    }

    /// <summary>
    /// Wells are stored as ordinary children, which is how Wells finds them through GetChildren.
    /// </summary>
    public void AddWell(WellBase well)
    {
      AddChild(well);
    }

    public virtual bool HasWellDiagram
    {
      get
      {
        foreach (var well in Wells)
        {
          if (well.WellDiagram != null) { return true; }
        }
        return false;
      }
    }

    public bool HasImageToolData
    {
      get
      {
        foreach (var well in Wells)
        {
          if (well.Wellbore != null && well.Wellbore.CurrentTool != null) { return true; }
        }
        return false;
      }
    }

    public bool HasPickData
    {
      get
      {
        foreach (var well in Wells)
        {
          if (well.Wellbore != null && well.Wellbore.CurrentPickSet != null) { return true; }
        }
        return false;
      }
    }


    public double? MinWellTopDepth
    {
      get
      {
        // MaxValue is only a seed; the flag, not the sentinel, decides whether there is a result.
        // Example: wellbore tops 120 and 95 plus a well without a wellbore give 95, and no
        // wellbores at all give null.
        double minWellTopDepth = double.MaxValue;
        bool isValueSet = false;
        foreach (var well in Wells)
        {
          if (well.Wellbore == null) { continue; }
          isValueSet = true;
          minWellTopDepth = System.Math.Min(well.Wellbore.DepthTop, minWellTopDepth);
        }

        if (!isValueSet) { return null; }

        return minWellTopDepth;
      }

    }

    public double? MaxWellBottomDepth
    {
      get
      {
        double maxWellBottomDepth = double.MinValue;
        bool isValueSet = false;
        foreach (var well in Wells)
        {
          if (well.Wellbore == null){  continue; }
          isValueSet = true;
          maxWellBottomDepth = System.Math.Max(well.Wellbore.DepthBottom, maxWellBottomDepth);
        }

        if (!isValueSet) { return null;}

        return maxWellBottomDepth;
      }
    }

    public double? MinWellDiagramTopDepth
    {
      get
      {
        double minWellTopDepth = double.MaxValue;
        bool isValueSet = false;
        foreach (var well in Wells)
        {
          if (well.WellDiagram == null) { continue; }

          // A diagram with no top depth is skipped just like a missing diagram, so a well counts
          // only when it has both.
          var boxedTopDepth = well.WellDiagram.TopDepth;
          if (boxedTopDepth == null) { continue; }

          isValueSet = true;
          minWellTopDepth = System.Math.Min(boxedTopDepth.Value, minWellTopDepth);
        }
        if (!isValueSet) { return null; }
        return minWellTopDepth;
      }
    }

    public double? MaxWellDiagramBottomDepth
    {
      get
      {
        double maxWellBottomDepth = double.MinValue;
        bool isValueSet = false;
        foreach (var well in Wells)
        {
          if (well.WellDiagram == null) { continue; }

          var boxedBottomDepth = well.WellDiagram.BottomDepth;
          if (boxedBottomDepth == null) { continue; }

          isValueSet = true;
          maxWellBottomDepth = System.Math.Max(boxedBottomDepth.Value, maxWellBottomDepth);
        }
        if (!isValueSet) { return null; }
        return maxWellBottomDepth;
      }
    }

    public string DepthUnitSymbol { get; set; }

    public abstract IFieldModel ShallowCopy();
  }
}

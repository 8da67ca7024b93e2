/*
 * Workflow item for the cutoff and summation interpretation: it reports the curves the
 * interpretation produces and carries the interpretation's parameter set through the workflow
 * property bag as text. GetProperties serializes the parameter set with WriteParaSet under the
 * module's WorkflowParameterSet name, and SetProperties reads Module.WorkflowParameterSet back
 * with ReadParaSet once base.SetProperties has run.
 */
using System.Collections.Generic;
using System.IO;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Markers;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services.Interfaces.Cutoff;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;

namespace FENVITEC.IP.GraphicalWorkflow
{
  public class CutoffAndSummationWorkflowItem : InterpWorkflowItemBase<CutoffAndSummationModule, ZoneSets.CutoffSummation.Cutoff>
  {
    public CutoffAndSummationWorkflowItem()
      : base(ZoneSet.CutoffAndSummation)
    {
      PlotImplemented = true;
    }

    /// <summary>
    /// Yields the flag, net-height and cumulative-value curves named by the interpretation, in that
    /// order; names the well cannot resolve are skipped, and blank cumulative names are skipped
    /// before any lookup.
    /// </summary>
    public override IEnumerable<ICurve> OutputCurves
    {
      get
      {
        var interp = GetInterp();
        foreach (var flagName in interp.FlagCurveName)
        {
          var flagCurve = Well.FindCurve(flagName, true);
          if (flagCurve != null)
            yield return flagCurve;
        }

        foreach (var netHeightName in interp.NetHeightCurveName)
        {
          var netHeightCurve = Well.FindCurve(netHeightName, true);
          if (netHeightCurve != null)
            yield return netHeightCurve;
        }

        foreach (var inputCurveDefinition in interp.InputCurveDefinitions)
        {
          foreach (var cumulativeValueName in inputCurveDefinition.CumulativeValueCurveName)
          {
            if (string.IsNullOrWhiteSpace(cumulativeValueName)) continue;
            var cumulativeCurve = Well.FindCurve(cumulativeValueName, true);
            if (cumulativeCurve != null)
              yield return cumulativeCurve;
          }
        }
      }
    }

    public override IPropertyBag GetProperties()
    {
      var properties = base.GetProperties();
      var interp = GetInterp();
      if (interp != null)
      {
        var writer = new StringWriter();
        interp.WriteParaSet(writer);
        // The key is taken from the module's WorkflowParameterSet property name, the same member
        // SetProperties reads back.
        properties.Add(MemberHelper.GetPropertyName<CutoffAndSummationModule>(x => x.WorkflowParameterSet), writer.ToString());
      }
      return properties;
    }

    public override void SetProperties(IPropertyBag properties)
    {
      base.SetProperties(properties);
      // A blank parameter set leaves the interpretation's current parameters untouched.
      if (string.IsNullOrWhiteSpace(Module.WorkflowParameterSet)) return;
      var interp = GetInterp();
      if (interp != null)
      {
        var reader = new StringReader(Module.WorkflowParameterSet);
        interp.ReadParaSet(reader);
      }
    }
  }
}

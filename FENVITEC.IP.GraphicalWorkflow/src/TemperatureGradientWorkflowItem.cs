/*
 * Runs the temperature gradient calculation through a form created by ViewManager and used as
 * ITemperatureGradientUI. Before validating or running, the module's stored parameter set, or the
 * form's own parameters when none is stored, is loaded into the form; validation errors are then
 * copied from the form, and a successful run reports the form's output curve as the single output.
 */
using System.Linq;
using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Notifications;
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.ViewManager;


namespace FENVITEC.IP.GraphicalWorkflow
{
  public class TemperatureGradientWorkflowItem : WorkflowItemBase<TemperatureGradientModule>
  {
    protected ITemperatureGradientUI TempGradient;
    readonly List<ICurve> _outputCurves = new List<ICurve>();
    public TemperatureGradientWorkflowItem()
    {
      // If the created object does not implement ITemperatureGradientUI, the as cast leaves
      // TempGradient null, and Validate, RunModule and GetProperties then skip the form.
      TempGradient =
          ViewManager.StartForm(
            "FENVITEC.IP.UI.WinForms.Calculations.TemperatureGradient.TemperatureForm, FENVITEC.IP.UI",
            "CreateInstance", new object[] { Borland.Vcl.Units.Forms.Application.MainForm, false }) as ITemperatureGradientUI;
      IsValidModule = true;
      CanRunPlot = false;
      CanRunModule = true;
      PlotImplemented = false;
    }

    public override IEnumerable<ICurve> OutputCurves
    {
      get { return _outputCurves; }
    }

    public override IPropertyBag GetProperties()
    {
      var propertyBag = base.GetProperties();
      if (TempGradient == null) return propertyBag;
      // A stored parameter set wins; otherwise the form's current parameters are saved, so a step
      // that was never stored still persists something.
      var parameters = !string.IsNullOrWhiteSpace(Module.WorkflowParameterSet)
                      ? Module.WorkflowParameterSet
                      : TempGradient.GetParameters();
      propertyBag.Add(MemberHelper.GetPropertyName<TemperatureGradientModule>(module => module.WorkflowParameterSet), parameters);
      return propertyBag;
    }

    /// <summary>
    /// Replaces ValidationErrors with the form's current errors and returns true when there are
    /// none.
    /// </summary>
    private bool ModuleIsValid()
    {
      ValidationErrors.Clear();
      foreach (var error in TempGradient.ValidationErrors)
        ValidationErrors.Add(error);
      return !ValidationErrors.Any();
    }

    private void LoadParameterSet()
    {
      var parameterSet = !string.IsNullOrWhiteSpace(Module.WorkflowParameterSet)
                     ? Module.WorkflowParameterSet
                     : TempGradient.GetParameters();
      TempGradient.LoadParameterSet(parameterSet, true);
    }

    public override RunResultType RunModule(INotificationTokens notificationTokens)
    {
      base.RunModule(notificationTokens);
      if (TempGradient == null || !CanRunModule)
        return RunResultType.Failure;

      // Cleared first so a failed run reports no curves left from an earlier run.
      _outputCurves.Clear();

      LoadParameterSet();
      TempGradient.RunbackGround();

      if (ModuleIsValid())
      {
        _outputCurves.Add(TempGradient.OutputCurve);
        return RunResultType.Success;
      }
      // A failed run blocks further runs until Validate sets CanRunModule again.
      CanRunModule = false;
      return RunResultType.Failure;
    }

    public override void SetProperties(IPropertyBag properties)
    {
      base.SetProperties(properties);
      Module.WorkflowParameterSet =
        (string)properties[MemberHelper.GetPropertyName<TemperatureGradientModule>(module => module.WorkflowParameterSet)];
    }

    public override void Validate(bool getAllErrors)
    {
      // Without the form the module cannot be validated or run.
      if (TempGradient == null)
      {
        CanRunModule = false;
        return;
      }
      LoadParameterSet();
      TempGradient.ValidateForm();
      CanRunModule = ModuleIsValid();
    }
  }
}

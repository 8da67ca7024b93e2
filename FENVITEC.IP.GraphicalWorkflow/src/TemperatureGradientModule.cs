/*
 * Settings model for a temperature gradient workflow step, with a fixed item type, name, help id
 * and a single setup form, plus the step's parameter set as text. SetProperties restores only
 * WorkflowParameterSet on top of the base properties.
 */
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.ViewManager;
using FENVITEC.IP.Core.Notifications;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.UserApps;

namespace FENVITEC.IP.GraphicalWorkflow
{
  public class TemperatureGradientModule : WorkflowModuleBase<TemperatureGradientModule>
  {
    public TemperatureGradientModule()
    {
      WorkflowItemType = AppConstants.GraphicalWorkflow.WorkflowLayoutItemType.TemperatureGradient;
      Name = "Temperature Gradient";
      HelpId = 64;
      MultipleSetupForms = false;
    }

    public string WorkflowParameterSet { get; set; }

    public override void SetProperties(IPropertyBag properties)
    {
      base.SetProperties(properties);
      SetPropertyFromDictionary(this, x => x.WorkflowParameterSet, properties);
    }
  }
}

/*
 * Settings model for a user formula workflow step with a fixed item type, name, help id and a
 * single setup form; its parameter set is kept as text, and SetProperties restores it after the
 * base properties.
 */
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;
using FENVITEC.IP.UI.Services.Interfaces;

namespace FENVITEC.IP.GraphicalWorkflow
{
  public class UserFormulaModule : WorkflowModuleBase<UserFormulaModule>
  {
    public UserFormulaModule()
    {
      WorkflowItemType = AppConstants.GraphicalWorkflow.WorkflowLayoutItemType.UserFormula;
      Name = "User formula";
      HelpId = 62;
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

/*
 * Describes a user application workflow step by its program path, name, help id and module flag,
 * converting to and from IUserAppInfo. GetUserAppModule builds one from an info object, falling
 * back to an "Unknown Module" entry with an empty path when given null; UserAppInfo builds a fresh
 * info object on each read, with AutoRun always false.
 */
using FENVITEC.IP.ModelUtilities;
using FENVITEC.IP.Services.Interfaces.GraphicalWorkflow;
using FENVITEC.IP.Services.Interfaces.UserApps;
using FENVITEC.IP.UserApps;
using System.IO;

namespace FENVITEC.IP.GraphicalWorkflow
{

  public class UserAppModule : WorkflowModuleBase<UserAppModule>
  {
    public UserAppModule()
    {
      WorkflowItemType = AppConstants.GraphicalWorkflow.WorkflowLayoutItemType.UserApp;
      ProgramPath = string.Empty;
    }

    #region Properties
    public string ProgramPath { get; private set; }
    /// <summary>
    /// Only the file part of ProgramPath, e.g. "C:\apps\calc.exe" gives "calc.exe"; an empty path
    /// gives an empty string.
    /// </summary>
    public string FileName => Path.GetFileName(ProgramPath);
    public bool IsModule { get; private set; }
    public string WorkflowParameterSet { get; set; }

    public IUserAppInfo UserAppInfo
    {
      get
      {
        var userAppInfo = new UserAppInfo
        {
          Path = ProgramPath,
          Name = Name,
          IsModule = IsModule,
          AutoRun = false,
          HelpID = HelpId
        };
        return userAppInfo;
      }
    }
    #endregion

    #region Methods

    #region IWorkflowModule
    public override void SetProperties(IPropertyBag properties)
    {
      base.SetProperties(properties);
      SetPropertyFromDictionary(this, x => x.WorkflowParameterSet, properties);
    }
    #endregion

    public static UserAppModule GetUserAppModule(IUserAppInfo module)
    {
      if (module == null) return Unknown();          
      return new UserAppModule
        {
          Name = module.Name,
          HelpId = module.HelpID,
          ProgramPath = module.Path,
          IsModule = module.IsModule
        };     
    }

    public static UserAppModule Unknown()
    {
      return new UserAppModule{Name = "Unknown Module", ProgramPath = string.Empty, IsModule = false};
    }

    #endregion
  }
}

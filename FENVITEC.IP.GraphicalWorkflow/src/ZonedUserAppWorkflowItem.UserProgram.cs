using FENVITEC.IP.UserApps;

namespace FENVITEC.IP.GraphicalWorkflow
{
    public partial class ZonedUserAppWorkflowItem
    {
        private UserApp userProgram;

        /// <summary>The step's user application, read once from its Parameters file; null while the step names no program.</summary>
        private UserApp GetUserProgram()
        {
            if (userProgram == null && !string.IsNullOrEmpty(Module.ProgramPath))
                userProgram = new UserApp(Module.UserAppInfo);
            return userProgram;
        }
    }
}

using FENVITEC.IP.Services.Interfaces.UserApps;

namespace FENVITEC.IP.UserApps
{
    /// <summary>A user application: its file, its name, and how the program offers it.</summary>
    public class UserAppInfo : IUserAppInfo
    {
        public string Path { get; set; }

        public string Name { get; set; }

        public bool IsModule { get; set; }

        public bool AutoRun { get; set; }

        public int HelpID { get; set; }
    }
}

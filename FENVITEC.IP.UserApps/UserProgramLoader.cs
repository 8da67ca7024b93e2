using System;
using System.IO;
using System.Linq;
using System.Reflection;
using FENVITEC.IP.UserProgDotNetInterface;

namespace FENVITEC.IP.UserApps
{
    /// <summary>
    /// Loads a user program from its file: a .NET assembly (its IPLink class, or the first class
    /// that is a user program), an IronPython program (UserProgram.py), a Python program run by
    /// Python.NET (UsersPythonCode.py) or a MATLAB script (*.m), the last three through the
    /// proxies of the user-program interface.
    /// </summary>
    public class UserProgramLoader : IUserProgramLoader
    {
        public const string ClassicPythonFileName = "UsersPythonCode.py";
        public const string UserProgramClassName = "IPLink";

        public IUserProgramEx UserProgram { get; private set; }

        public bool Load(string userAppPath)
        {
            UserProgram = null;
            if (string.IsNullOrEmpty(userAppPath) || !File.Exists(userAppPath))
                return false;

            string folder = Path.GetDirectoryName(Path.GetFullPath(userAppPath));
            switch (Path.GetExtension(userAppPath).ToLowerInvariant())
            {
                case ".dll":
                case ".exe":
                    UserProgram = UserProgramToUserProgamEx.TryCreate(CreateUserProgram(Assembly.LoadFrom(userAppPath)));
                    break;
                case ".py":
                    UserProgram = string.Equals(Path.GetFileName(userAppPath), ClassicPythonFileName, StringComparison.OrdinalIgnoreCase)
                        ? (IUserProgramEx)new ClassicPythonProxy(folder)
                        : new IronPythonProxy(folder, false);
                    break;
                case ".m":
                    UserProgram = new MatLabProxy();
                    break;
            }
            return UserProgram != null;
        }

        /// <summary>The assembly's IPLink, else its first public class that is a user program; null when it has none.</summary>
        private static object CreateUserProgram(Assembly assembly)
        {
            var types = assembly.GetExportedTypes()
                .Where(t => t.IsClass && !t.IsAbstract && (typeof(IUserProgramEx).IsAssignableFrom(t) || typeof(IUserProgram).IsAssignableFrom(t)))
                .ToList();
            var type = types.FirstOrDefault(t => t.Name == UserProgramClassName) ?? types.FirstOrDefault();
            return type == null ? null : Activator.CreateInstance(type);
        }
    }
}

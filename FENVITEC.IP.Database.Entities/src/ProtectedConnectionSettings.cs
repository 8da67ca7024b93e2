/*
 * Loads a protection assembly at run time from a 32-bit or 64-bit subfolder beside the executing
 * assembly. It then creates that assembly's DataProtector by reflection, authenticates the DLL and
 * initialises the protector. DataProtectorType and DataProtector stay null until LoadDataProtector
 * creates them. Once _dataProtector is set, later calls to LoadDataProtector return at once.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

using FENVITEC.IP.API.Services;
using FENVITEC.IP.Database.FileBased.SlotFile;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.Database.Entities
{
    /// <summary>
    /// ConnectionSettings is a base class to represent a connection to a
    /// data store.  Derived classes will represent specific types of
    /// database connections, such as SQL Server or SQL CE.
    /// </summary>
    [DataContract]
    public class ProtectedConnectionSettings
    {
        #region Member Variables

        private Type _dataProtectorType;
        private object _dataProtector;
        private string _protectionDllPath;

        #endregion

        #region Public Properties

        protected Type DataProtectorType
        {
            get { return _dataProtectorType; }
        }

        protected object DataProtector
        {
            get { return _dataProtector; }
        }

        #endregion

        #region Public Functions

        protected void LoadDataProtector()
        {
            string systemType;
            string applicationDataPath = string.Empty;            

            if (_dataProtector != null)
                return;



            // When the lookup returns null, the protector is built with an empty application data
            // path.
            IFilePath filePathService =
                ServiceContainer.Instance.GetService<IFilePath>();
            if (filePathService != null)
            {
                applicationDataPath = filePathService.ApplicationProfilePath;
            }

            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, which chooses the win32
            // or x64 subfolder.
            if (IntPtr.Size == 4)
                systemType = "win32";
            else
                systemType = "x64";

            string executablePath = 
                Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // If the executing assembly has no directory, the method returns quietly and
            // DataProtector stays null.
            if (string.IsNullOrEmpty(executablePath))
                return;

            // Example: an assembly in C:\App running in a 64-bit process gives
            // C:\App\x64\FENVITEC.IP.Database.FileBased.Protection.dll.
            _protectionDllPath = Path.Combine(executablePath,
                Path.Combine(systemType, @"FENVITEC.IP.Database.FileBased.Protection.dll"));
            Assembly assemblyGen;
            
            // Any load failure is rethrown as a FileProtectionException that carries the DLL path
            // and the original message.
            try
            {
                assemblyGen = Assembly.LoadFrom(_protectionDllPath);
            }
            catch (Exception e)
            {
                throw new FileProtectionException(_protectionDllPath, 
                    "Cannot load protection assembly: " + e.Message);
            }
            _dataProtectorType = assemblyGen.GetType(
                "FENVITEC.IP.Database.FileBased.Protection.DataProtector");
            // CreateInstance calls the DataProtector constructor that takes the application data
            // path as its single argument.
            _dataProtector = _dataProtectorType.InvokeMember("", 
                BindingFlags.CreateInstance, null, _dataProtectorType,
                new object[] { applicationDataPath });

            // Authentication runs after the instance is created and before Init is called on it.
            AuthenticateProtector();

            // Init receives these two constants as its authentication type and salt arguments.
            const int AUTHENTICATION_TYPE = 7;
            const string STRING_SALT = "<protection-salt>";
            _dataProtectorType.InvokeMember("Init",
                BindingFlags.InvokeMethod,
                null,
                _dataProtector,
                new object[] { AUTHENTICATION_TYPE, STRING_SALT });
            
        }

        /// <summary>
        /// Needs _protectionDllPath, which LoadDataProtector sets first, and passes it to
        /// ProtectorAuthenticator together with a fixed name.
        /// </summary>
        private void AuthenticateProtector()
        {
            ProtectorAuthenticator authenticator = new ProtectorAuthenticator();
            authenticator.Authenticate(_protectionDllPath,"IP Query Database");
        }

        #endregion
    }
}

using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Diagnostics;
using Microsoft.Win32;

namespace FENVITEC.IP.Fenlevex
{
    /// <summary>
    /// Makes the running host object reachable from COM clients by three registrations. Each one
    /// records a token so that Dispose can undo only what succeeded.
    /// </summary>
    sealed class ComRegistration : IDisposable
    {
        private class NativeComMethods
        {
            [DllImport("oleaut32.dll")]
            public static extern int RegisterActiveObject([MarshalAs(UnmanagedType.IUnknown)] object punk, ref Guid rclsid, uint dwFlags, out int pdwRegister);

            [DllImport("oleaut32.dll")]
            public static extern int RevokeActiveObject(int dwRegister, IntPtr pvReserved);

            [DllImport("ole32.dll")]
            public static extern int GetRunningObjectTable(uint reserved, out IRunningObjectTable pprot);

            [DllImport("ole32.dll")]
            public static extern int CreateItemMoniker([MarshalAs(UnmanagedType.LPWStr)] string lpszDelim, [MarshalAs(UnmanagedType.LPWStr)] string lpszItem, out IMoniker ppmk);
        }

        /// <summary>
        /// HRESULT success code.
        /// </summary>
        private const int S_OK = 0;

        /// <summary>
        /// Token returned by the RegisterActive call required to unregister the object.
        /// </summary>
        private int _activeToken;

        /// <summary>
        /// Cookie returned by the register tyoe for com clients.
        /// </summary>
        private int _typeCooke;

        /// <summary>
        /// Running object table item cookie.
        /// </summary>
        private int _rotEntry;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ComRegistration()
        {
            _activeToken = 0;
            _typeCooke = 0;
        }

        /// <summary>
        /// Registers the host object with the OS to allow launching from com clients.
        /// </summary>
        /// <param name="objectToRegister">The object to register.</param>
        public void RegisterAsActiveObject(object objectToRegister)
        {
            if (objectToRegister == null)
                throw new ArgumentNullException(nameof(objectToRegister));

            // A second call would overwrite the token and leave the first registration unrevoked.
            if (_activeToken != 0)
                throw new InvalidOperationException("Registration already occurred for this instance.");

            Type objectType = objectToRegister.GetType();
            Guid guid = GetObjectComGuid(objectType);
            // dwFlags 0 asks for a strong registration, so the table keeps the object alive until
            // it is revoked.
            int hr = NativeComMethods.RegisterActiveObject(objectToRegister, ref guid, 0, out _activeToken);
            // A failed HRESULT throws here, so nothing below runs after a failed registration.
            Marshal.ThrowExceptionForHR(hr);

            if (hr == S_OK)
            {
                RegistrationServices regSvc = new RegistrationServices();
                // Single-use class factory for local server activation. The cookie is kept so
                // Dispose can unregister it.
                _typeCooke = regSvc.RegisterTypeForComClients
                (
                     objectType,
                     RegistrationClassContext.LocalServer,
                     RegistrationConnectionType.SingleUse
                );
            }

            IRunningObjectTable runningObjTable;
            IMoniker appMoniker;

            if (NativeComMethods.GetRunningObjectTable(0, out runningObjTable) == S_OK)
            {
                // The process id goes into the moniker name, e.g. "Prog.Id:4120", so several
                // running instances each get their own entry in the running object table.
                string appLaunchPath = Marshal.GenerateProgIdForType(objectType) + ":" + Process.GetCurrentProcess().Id;
                NativeComMethods.CreateItemMoniker("!", appLaunchPath, out appMoniker);

                // The entry is revoked in Dispose only when the cookie is non-zero.
                _rotEntry = runningObjTable.Register(0, objectToRegister, appMoniker);
            }
        }

        /// <summary>
        /// Gets the object COM guid.
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        private static Guid GetObjectComGuid(Type objectType)
        {
            if (!Marshal.IsTypeVisibleFromCom(objectType))
                throw new InvalidOperationException("Cannot register object as it is not COM visible.");

            // The guid comes from the type, its GuidAttribute or a generated value, so the value
            // registered here matches the one passed to RegisterActiveObject.
            Guid guid = Marshal.GenerateGuidForType(objectType);
            return guid;
        }

        /// <summary>
        /// Registers the com visible type and points it to the host application.
        /// </summary>
        /// <param name="typeToRegister">The type to register as com visible.</param>
        /// <param name="pathToExe64">The path of the exe.</param>
        /// <returns>True if the key was created successfully.</returns>
        public bool RegisterProgId(Type typeToRegister, string pathToExe64 = null)
        {
            if (pathToExe64 == null)
                pathToExe64 = "\"" + Process.GetCurrentProcess().Modules[0].FileName + "\"";

            string progId;
            Guid guid;
            try
            {
                progId = Marshal.GenerateProgIdForType(typeToRegister);
                guid = GetObjectComGuid(typeToRegister);
            }
            catch (NotImplementedException)
            {
                // Mono has no COM: nothing is registered.
                return false;
            }
            string guidString = guid.ToString("B").ToUpper();

            // The current user key is 32 bit for a 32 bit app however it is 64 bit for a 64 bit app.
            // So in order to support converting our 32 bit Fenlevex uninstaller to 64 bit we should create both 64 bit and 32 bit values.
            // Depending on the first bit-ness of the app being launched the system will create ONLY the first of those applicable. Other is left null.
            // Write both values when the app is launched to ensure they're always there.
            if (AddProgIdToRegistry(RegistryHive.CurrentUser, guidString, progId, pathToExe64, RegistryView.Default)
                | AddProgIdToRegistry(RegistryHive.CurrentUser, guidString, progId, pathToExe64, RegistryView.Registry64))
                return true;

            return false;
        }

        /// <summary>
        /// Save the required registry information so that COM objects can find and launch the host application.
        /// </summary>
        /// <param name="hive">The registry hive to write the values.</param>
        /// <param name="guidString">The string version of the object's guid.</param>
        /// <param name="progId">The unique and readable form of the object identifier.</param>
        /// <param name="pathToExe">The exact path to the executable that hosts the application.</param>
        /// <param name="view">The regsitry view to explicitly save the key pairs. 64 bit vs 32 bit.</param>
        private bool AddProgIdToRegistry(RegistryHive hive, string guidString, string progId, string pathToExe, RegistryView view = RegistryView.Default)
        {
            try
            {
                // NOTE: RegistryView is set because apps and their launched processes do not expose the same registry views.
                //       The read view will be chosen whether there is a conflict or we're not really specifying write view.
                //       Visual studio starts 32 bit on a 64 bit machine for example, and 64 bit apps will always be consumed by COM correctly,
                //       but 32 bit apps will be cluttering 64 bit machines sometimes.
                RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view);

                // Returns null if Software\Classes is missing. The CreateSubKey call below would
                // then throw, and the catch block reports the failure.
                RegistryKey software = baseKey.OpenSubKey("Software\\Classes", RegistryKeyPermissionCheck.ReadWriteSubTree);
                using (RegistryKey progIdKey = software.CreateSubKey(progId, RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    progIdKey.SetValue(null, progIdKey);
                    using (RegistryKey progIdClid = progIdKey.CreateSubKey("CLSID", RegistryKeyPermissionCheck.ReadWriteSubTree))
                    {
                        progIdClid.SetValue(null, guidString);
                    }
                }

                using (RegistryKey clsid = software.CreateSubKey("CLSID", RegistryKeyPermissionCheck.ReadWriteSubTree))
                {
                    using (RegistryKey guidKey = clsid.CreateSubKey(guidString, RegistryKeyPermissionCheck.ReadWriteSubTree))
                    {
                        guidKey.SetValue(null, progId);
                        using (RegistryKey serverKey = guidKey.CreateSubKey("LocalServer32", RegistryKeyPermissionCheck.ReadWriteSubTree))
                        {
                            serverKey.SetValue(null, pathToExe);
                            // ServerExecutable holds the bare path with the quotes trimmed off.
                            serverKey.SetValue("ServerExecutable", pathToExe.Trim('\"'));
                        }
                    }
                }
                // If an earlier step throws, these keys are left for the finalizer to close.
                software.Close();
                baseKey.Close();
            }
            catch (Exception ex)
            {
                Trace.Write("Unable to register ProgId in (" + view + ") " + hive + ". " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unmarshal the object and release resources.
        /// </summary>
        public void Dispose()
        {
            if (_activeToken != 0)
            {
                NativeComMethods.RevokeActiveObject(_activeToken, IntPtr.Zero);
            }

            if (_typeCooke != 0)
            {
                RegistrationServices svc = new RegistrationServices();
                svc.UnregisterTypeForComClients(_typeCooke);
            }

            if (_rotEntry != 0)
            {
                IRunningObjectTable runningObjTable;
                if (NativeComMethods.GetRunningObjectTable(0, out runningObjTable) == S_OK)
                    runningObjTable.Revoke(_rotEntry);
            }
        }
    }
}

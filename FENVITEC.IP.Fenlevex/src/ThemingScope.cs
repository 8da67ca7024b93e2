/*
 * Creates a process-wide Win32 activation context from manifest resource 101 inside the Windows
 * Forms assembly to enable visual styles, and pushes or pops it on the current thread.
 * EnableVisualStyles or CreateActivationContext must run first. Activate then returns a cookie,
 * and Deactivate uses the stored cookie to pop the context. All state is static and shared, so
 * only one Activate can be paired with one Deactivate at a time.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace FENVITEC.IP.Fenlevex
{
    /// <summary>
    /// Skips the runtime security stack walk on the P/Invoke calls below.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    internal class ThemingScope
    {
        /// <summary>
        /// Mirrors the Win32 ACTCTX structure; field order and types must match the native layout
        /// for marshaling.
        /// </summary>
        private struct ACTCTX
        {
            public int cbSize;

            public uint dwFlags;

            public string lpSource;

            public ushort wProcessorArchitecture;

            public ushort wLangId;

            public string lpAssemblyDirectory;

            public IntPtr lpResourceName;

            public string lpApplicationName;
        }

        private const int ACTCTX_FLAG_ASSEMBLY_DIRECTORY_VALID = 4;

        private const int ACTCTX_FLAG_RESOURCE_NAME_VALID = 8;

        /// <summary>
        /// Gates Activate and IsContextActive; once true, creation is not attempted again.
        /// </summary>
        private static bool contextCreationSucceeded;

        private static ACTCTX enableThemingActivationContext;

        private static IntPtr hActCtx;

        /// <summary>
        /// Cookie from the last successful activation, or zero when nothing is pushed.
        /// </summary>
        private static IntPtr userCookie;

        [DllImport("kernel32.dll")]
        private static extern IntPtr CreateActCtx(ref ACTCTX actctx);

        [DllImport("kernel32.dll")]
        private static extern bool DeactivateActCtx(int dwFlags, IntPtr lpCookie);

        [DllImport("kernel32.dll")]
        private static extern bool ActivateActCtx(IntPtr hActCtx, out IntPtr lpCookie);

        [DllImport("kernel32.dll")]
        private static extern bool GetCurrentActCtx(out IntPtr handle);

        public static IntPtr Activate()
        {
            userCookie = IntPtr.Zero;
            // Skips activation when themes are off or this context is already current. The
            // returned zero then makes Deactivate do nothing.
            if (contextCreationSucceeded && OSFeature.Feature.IsPresent(OSFeature.Themes) && !IsContextActive() && !ActivateActCtx(hActCtx, out userCookie))
            {
                userCookie = IntPtr.Zero;
            }

            return userCookie;
        }

        public static bool CreateActivationContext(string dllPath, int nativeResourceManifestID)
        {
            // Locking on the type makes concurrent first calls create the context only once.
            lock (typeof(ThemingScope))
            {
                if (!contextCreationSucceeded && OSFeature.Feature.IsPresent(OSFeature.Themes))
                {
                    enableThemingActivationContext = default(ACTCTX);
                    enableThemingActivationContext.cbSize = Marshal.SizeOf(typeof(ACTCTX));
                    enableThemingActivationContext.lpSource = dllPath;
                    enableThemingActivationContext.lpResourceName = (IntPtr)nativeResourceManifestID;
                    // Value of ACTCTX_FLAG_RESOURCE_NAME_VALID: lpResourceName holds the integer
                    // resource ID.
                    enableThemingActivationContext.dwFlags = 8u;
                    try
                    {
                        hActCtx = CreateActCtx(ref enableThemingActivationContext);
                    }
                    catch (EntryPointNotFoundException)
                    {
                        // No activation contexts outside Windows (Mono): creation fails.
                        hActCtx = new IntPtr(-1);
                    }
                    // CreateActCtx signals failure with INVALID_HANDLE_VALUE, which is -1.
                    contextCreationSucceeded = hActCtx != new IntPtr(-1);
                }

                return contextCreationSucceeded;
            }
        }

        public static IntPtr Deactivate()
        {
            // If deactivation fails, the cookie is kept and returned; success returns zero.
            if (userCookie != IntPtr.Zero && OSFeature.Feature.IsPresent(OSFeature.Themes) && DeactivateActCtx(0, userCookie))
            {
                userCookie = IntPtr.Zero;
            }

            return userCookie;
        }

        private static bool IsContextActive()
        {
            IntPtr ptr = IntPtr.Zero;
            if (contextCreationSucceeded && GetCurrentActCtx(out ptr))
            {
                return ptr == hActCtx;
            }

            return false;
        }

        public static void EnableVisualStyles()
        {
            string value = null;
            FileIOPermission fileIOPermission = new FileIOPermission(PermissionState.None);
            fileIOPermission.AllFiles = FileIOPermissionAccess.PathDiscovery;
            // Asserts path discovery only for reading Location, and the assert is reverted in
            // finally.
            fileIOPermission.Assert();
            try
            {
                value = typeof(Application).Assembly.Location;
            }
            finally
            {
                CodeAccessPermission.RevertAssert();
            }

            if (value != null)
            {
                CreateActivationContext(value, 101);
            }
        }
    }
}

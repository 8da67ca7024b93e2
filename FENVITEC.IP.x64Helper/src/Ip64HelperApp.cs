using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.x64Helper
{
    /// <summary>
	/// Defines the format of data to be sent to IP64 Helper
	/// </summary>
    public struct CopyDataStruct
    {
        /// <summary>
        /// The field order and types set the memory layout that StructureToPtr writes for
        /// WM_COPYDATA: a pointer-sized message id, a 32-bit byte count, then a pointer to the
        /// payload, matching the Windows COPYDATASTRUCT.
        /// </summary>
        public IntPtr MsgId;
        public UInt32 PayloadSize;
        public IntPtr PayloadPtr;

        /// <summary>
        /// The caller owns the memory behind payloadPtr and must keep it allocated until the
        /// message has been sent.
        /// </summary>
        public CopyDataStruct(IntPtr msgId, UInt32 payloadSize, IntPtr payloadPtr)
        {
            MsgId = msgId;
            PayloadSize = payloadSize;
            PayloadPtr = payloadPtr;
        }
    }

	/// <summary>
	/// Start, stop and locate Ip64Helper.exe to remote load IP?_x64.dll assemblies.
	/// </summary>
	public static class Ip64HelperApp
	{
		#region Private member fields

        /// <summary>
        /// A value of -1 means no start has been tried, 0 means the last start did not reach input
        /// idle, and a positive value is the PID of the helper this class started. StopIp64Helper
        /// relies on this difference.
        /// </summary>
        private static int ip64HelperProcessId = -1;
        /// <summary>
        /// This stays IntPtr.Zero until a start finds the IP64MessageWindow window. A failed later
        /// start can leave the handle from an earlier run in place.
        /// </summary>
        private static IntPtr handleToIpHelper;

		#endregion // Private members

        #region Public properties

        /// <summary>
        /// Gets the window handle to the 64-bit Ip64Helper window.
        /// </summary>
        /// <value>
        /// Window handle to the Ip64HelperApp.
        /// </value>
        public static IntPtr HandleToIpHelper { get { return handleToIpHelper; } }

        #endregion // Public properties

        #region Methods

        /// <summary>
        /// Starts Ip64Helper.exe in the current directory.
        /// </summary>
        /// <param name="handleToIp">
        /// Window handle of IP executing in 32-bit code.
        /// </param>
        /// <param name="enableLogging">
        /// If <see langword="true"/> Ip64Helper.exe diagnostic tracing will be enabled with the
        /// -V switch.  Trace logging goes to Ip64Trace.log.
        /// </param>
        /// <returns>
        /// Returns <see langword="true"/> if Ip64Helper.exe started and idle input was successfully
        /// detected.  Otherwise, <see langword="false"/> is returned.
        /// </returns>
        public static bool StartIp64Helper(IntPtr handleToIp, bool enableLogging)
        {
            // The helper is looked for in the folder of the running executable.
            return StartIp64Helper(handleToIp, enableLogging, Process.GetCurrentProcess().MainModule.FileName);
        }

        /// <summary>
        /// Starts Ip64Helper.exe in a specified directory.
        /// </summary>
        /// <param name="handleToIp">
        /// Window handle of IP executing in 32-bit code.
        /// </param>
        /// <param name="enableLogging">
        /// If <see langword="true"/> Ip64Helper.exe diagnostic tracing will be enabled with the
        /// -V switch.  Trace logging goes to Ip64Trace.log.
        /// </param>
        /// <param name="appFullPath">
        /// Full path of the application, like process MainModule FileName.
        /// </param>
        /// <returns>
        /// Returns <see langword="true"/> if Ip64Helper.exe started and idle input was successfully
        /// detected.  Otherwise, <see langword="false"/> is returned.
        /// </returns>
        public static bool StartIp64Helper(IntPtr handleToIp, bool enableLogging, string appFullPath)
        {
            // This stays false on every failure path, including a helper that starts but has no
            // matching window.
            bool ret = false;
            // Everything before the last directory separator is kept. With "C:\App\Ip.exe" the
            // result is "C:\App\Ip64Helper.exe". If the path has no separator, LastIndexOf returns
            // -1 and Substring throws.
            ProcessStartInfo startInfo = new ProcessStartInfo(
                appFullPath.Substring(0, appFullPath.LastIndexOf(Path.DirectorySeparatorChar)) +
                Path.DirectorySeparatorChar +
                "Ip64Helper.exe");
            // The helper gets the caller's window handle as its first argument. The decimal form
            // of the IntPtr is used as it is.
            startInfo.Arguments = handleToIp.ToString();
            if (enableLogging)
            {
                startInfo.Arguments += " -V";
            }
            // UseShellExecute must be false here, because EnvironmentVariables can only be changed
            // for the child when the shell is not used.
            startInfo.UseShellExecute = false;

            try
            {
                // The child's PATH is replaced with the value of the
                // <ApplicationShortName>_X64HELPER_PATH variable, so the helper resolves native
                // DLLs from there instead of from the inherited PATH. If that variable is unset,
                // the value assigned is null.
                startInfo.EnvironmentVariables["PATH"] = Environment.GetEnvironmentVariable(FENVITEC.IP.ImageProcessing.IpResources.ApplicationShortName + "_X64HELPER_PATH");
                var ip64Helper = Process.Start(startInfo);

                // WaitForInputIdle with no timeout blocks until the helper's message loop is idle.
                // The class search below needs the window to exist already, so this wait must come
                // first.
                if (ip64Helper.WaitForInputIdle())
                {
                    ip64HelperProcessId = ip64Helper.Id;
                    // The window class name must match the one the helper registers. The lookup
                    // only accepts top-level windows owned by this process ID.
                    handleToIpHelper = new WindowClassFinder().FindWindow(ip64Helper, "IP64MessageWindow");
                    ret = handleToIpHelper != IntPtr.Zero;
                }
                else
                {
                    // Setting 0 here makes a later StopIp64Helper close every process named
                    // IP64HELPER, not only one particular PID.
                    ip64HelperProcessId = 0;
                    MessageBox.Show("Ip64Helper.exe is not responding.", FENVITEC.IP.ImageProcessing.IpResources.ApplicationShortName + " 64-bit start up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Win32Exception ex)
            {
                // 2 is ERROR_FILE_NOT_FOUND, so Ip64Helper.exe is missing from the folder.
                if (ex.NativeErrorCode == 2)
                {
                    MessageBox.Show("Ip64Helper.exe not found in installation directory.", FENVITEC.IP.ImageProcessing.IpResources.ApplicationShortName + " 64-bit start up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (ex.NativeErrorCode == 5)
                {
                    MessageBox.Show("Permission denied when starting Ip64Helper.exe.", FENVITEC.IP.ImageProcessing.IpResources.ApplicationShortName + " 64-bit start up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    MessageBox.Show("Unable to start Ip64Helper.exe.\r\n\r\n" + ex.NativeErrorCode + ": " + ex.Message);
                }
            }
            catch (InvalidOperationException)
            {
                // The helper exited or has no message loop, so input idle was never reached.
                ip64HelperProcessId = 0;
                MessageBox.Show("Ip64Helper.exe is not responding.", FENVITEC.IP.ImageProcessing.IpResources.ApplicationShortName + " 64-bit start up", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return ret;
        }

        /// <summary>
        /// Stops the Ip64Helper.exe process named Ip64Helper (or IP64HELPER on 64-bit Operating Systems)
        /// by calling process.<see cref="CloseOrKill"/>.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if any Ip64Helper.exe process found and stopped, or
        /// <see langword="false"/>.
        /// </returns>
        public static bool StopIp64Helper()
        {
			// Each Process object is used only to read its Id and name. None of them is disposed.
			Process[] allProcesses = Process.GetProcesses();
            bool ret = false;

            foreach (Process process in allProcesses)
            {
                string name;
                try
                {
                    name = process.ProcessName;
                }
                catch (InvalidOperationException)
                {
                    // The process exited after the list was taken, so it has no name left to read.
                    continue;
                }
                // A positive ID limits the stop to the one helper this class started. Otherwise
                // every process with the name is stopped.
                if (ip64HelperProcessId > 0)
                {
                    // Started by this App.
                    if ((process.Id == ip64HelperProcessId))
                    {
                        // The name is checked as well, because the stored PID may have been reused
                        // by an unrelated process after the helper exited.
                        if (name.ToUpper() == "IP64HELPER")
                        {
                            CloseOrKill(process);
                            ret = true;
                            // A PID is unique, so the search can end after the first match.
                            break;
                        }
                    }
                }
                else
                {
                    // Started else where.
                    if (name.ToUpper() == "IP64HELPER")
                    {
                        CloseOrKill(process);
                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// The main window is asked to close first so the helper can shut down cleanly. Kill is
        /// used only when no close message could be posted.
        /// </summary>
        private static void CloseOrKill(Process process)
        {
            // CloseMainWindow returns false when the process has no main window or it cannot take
            // the message. It does not wait for the process to exit.
            if (!process.CloseMainWindow())
            {
                try
                {
                    process.Kill();
                }
                catch { /* Access denied */ }
            }
        }

        /// <summary>
        /// Waits for Ip64Helper.exe to process its set of pending input messages.
        /// </summary>
        /// <returns>
        /// <see langword="true"/> if the instance has achieved a certain level of readiness and
        /// associated the process resource with a process; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool WaitForIdle()
        {
            try
            {
                // If the stored ID is -1 or 0 or the process has exited, GetProcessById throws
                // ArgumentException, which is returned as false. A process without a graphical
                // interface makes WaitForInputIdle throw InvalidOperationException, and that
                // exception is not caught.
                return Process.GetProcessById(ip64HelperProcessId).WaitForInputIdle();
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        #endregion // Methods
	}


	#region ClassFinder

    /// <summary>
    /// This finds a top-level window by owning process and class name. The search state lives in
    /// fields, so one instance must not run two searches at once.
    /// </summary>
    internal class WindowClassFinder
    {
        private string _windowClassName;
        private IntPtr _bestHandle = IntPtr.Zero;
        private int _processId;

        public WindowClassFinder() { }

        /// <summary>
        /// Called by operating system for each top-level window.
        /// </summary>
        /// <param name="handle">Windows handle (i.e. HWND/IntPtr) for the window.</param>
        /// <param name="extraParameter">
        /// Extra data passed by Windows that we ignore as we
        /// would have to copy it into .NET managed memory.
        /// </param>
        /// <returns>True to keep going, false when we found our
        /// first result.</returns>
        private bool EnumWindowsCallback(IntPtr handle, IntPtr extraParameter)
        {
            // Get the process ID (AKA PID) for this window handle
            int processId;
            // The returned thread ID is ignored. Only the process ID written to the out parameter
            // is compared.
            NativeMethods.GetWindowThreadProcessId(new HandleRef(this, handle), out processId);

            // If this window belongs to the target process
            if ((processId == _processId) && IsMatch(handle))
            {
                // The first match wins. If the process has several windows of this class, which
                // one comes first depends on the order in which EnumWindows lists them.
                _bestHandle = handle;

                // Stop enumerating.
                return false;
            }

            // Continue enumerating.
            return true;
        }
 
        /// <summary>
        /// Finds the first window for a given process with the
        /// specified class.
        /// </summary>
        /// <param name="process">Process that owns the window.</param>
        /// <param name="windowClassName">Name of the class for the window, like IP64MessageWindow.</param>
        /// <returns>The first window handle encountered for this process and class combination.</returns>
        public IntPtr FindWindow(Process process, string windowClassName)
        {
            // The result is reset so that a second search on the same instance cannot return a
            // handle from an earlier process.
            _bestHandle = IntPtr.Zero;
            _processId = process.Id;
            _windowClassName = windowClassName;

            // The delegate is kept in a local variable and given to GC.KeepAlive, so the collector
            // cannot free it while native code still calls it during EnumWindows.
            NativeMethods.EnumThreadWindowsCallback callback = new NativeMethods.EnumThreadWindowsCallback(EnumWindowsCallback);
            NativeMethods.EnumWindows(callback, IntPtr.Zero);
            GC.KeepAlive(callback);
            
            return _bestHandle;
        }

        /// <summary>
        /// Checks if the specified window matches our criteria.
        /// </summary>
        /// <param name="windowHandle">Windows handle to check.</param>
        /// <returns>True if all criteria are met, false otherwise.</returns>
        private bool IsMatch(IntPtr windowHandle)
        {
            // The buffer holds 32 characters, so class names are cut to 31 characters. A target
            // name of 32 or more characters would never match.
            System.Text.StringBuilder className = new System.Text.StringBuilder(32);

            NativeMethods.GetClassName(new HandleRef(this, windowHandle), className, 32);

            // The comparison ignores case.
            return className.ToString().Equals(_windowClassName, StringComparison.InvariantCultureIgnoreCase);
        }
    }

    #endregion

    #region NativeMethods

    /// <summary>
    /// Wraps Windows Dll calls.
    /// </summary>
    internal class NativeMethods
    {
        /// <summary>
        /// Returns the identifier of the process associated with a specified window.
        /// </summary>
        /// <param name="handle">Handle to the window.</param>
        /// <param name="processId">Returns the process identifier (PID) for this window.</param>
        /// <seealso href="http://msdn.microsoft.com/en-us/library/ms633522.aspx"/>
        /// <returns>
        /// The thread identifier of the thread that created the window.
        /// </returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError=true)]
        public static extern int GetWindowThreadProcessId(HandleRef handle, out Int32 processId);

        /// <summary>The EnumWindows method delegate.</summary>
        internal delegate bool EnumThreadWindowsCallback(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// The EnumWindows function enumerates all top-level windows on the screen by
        /// passing the handle to each window, in turn, to an application-defined callback
        /// function. EnumWindows continues until the last top-level window is enumerated
        /// or the callback function returns FALSE.
        /// </summary>
        /// <param name="callback">A pointer to an application-defined callback function.</param>
        /// <param name="extraData">Application-defined value to be passed to the callback function.</param>
        /// <returns>True on success, false otherwise.</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError=true)]
        public static extern bool EnumWindows(EnumThreadWindowsCallback callback, IntPtr extraData);

        /// <summary>
        /// The GetClassName function retrieves the name of the class to which the specified window belongs.
        /// </summary>
        /// <param name="hWnd">Handle to the window</param>
        /// <param name="lpClassName">The class name string.</param>
        /// <param name="nMaxCount">
        /// The length of the lpClassName buffer, in TCHARs. The buffer must be large enough
        /// to include the terminating null character; otherwise, the class name string is
        /// truncated to nMaxCount-1 characters.
        /// </param>
        /// <returns>
        /// If the function succeeds, the return value is the number of characters copied
        /// to the buffer.  If the function fails, the return value is zero.  http://msdn.microsoft.com/en-us/library/ms633582.aspx 
        /// </returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError=true)]
        public static extern Int32 GetClassName(HandleRef hWnd, [Out] System.Text.StringBuilder lpClassName, Int32 nMaxCount);

    }

    #endregion
}

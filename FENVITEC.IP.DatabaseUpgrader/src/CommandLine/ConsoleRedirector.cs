using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.DatabaseUpgrader.CommandLine {
    /// <summary>
    /// Class to attach to the console of the parent process.
    /// </summary>
    public class ConsoleRedirector : IDisposable {

        /// <summary>
        /// From Winbase.h
        /// - #define ATTACH_PARENT_PROCESS ((DWORD)-1)
        /// </summary>
        private const UInt32 ATTACH_PARENT_PROCESS = UInt32.MaxValue;

        #region P/Invoke methods

        [DllImport( "kernel32.dll" )]
        private static extern bool AttachConsole( UInt32 dwProcessId );

        [DllImport( "kernel32.dll" )]
        private static extern bool FreeConsole();

        #endregion

        #region Constructors 

        public ConsoleRedirector() {
            // The result is ignored, so when there is no parent console, such as a start from
            // Explorer, output simply goes nowhere.
            AttachConsole( ATTACH_PARENT_PROCESS );
        }

        #endregion

        #region IDisposable methods

        public void Dispose() {
            // Detaches from the parent console; it does not close the parent's window.
            FreeConsole();
        }

        #endregion
    }
}

/*
 * Declares the user32 SetForegroundWindow call, which brings the window with the given handle to
 * the front.
 */
using System;
using System.Runtime.InteropServices;

namespace FENVITEC.IP.Fenlevex
{
    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}

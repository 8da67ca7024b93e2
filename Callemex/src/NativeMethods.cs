using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Callemex
{
	/// <summary>
	/// The Win32 imports for profile (INI) files, network drive names and process windows.
	/// </summary>
	internal static class NativeMethods
	{
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		internal static extern uint GetPrivateProfileString(string sectionName, string keyName, string lpDefault,
			StringBuilder returnedString, int size, string fileName);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		internal static extern int WritePrivateProfileString(string sectionName, string keyName, string value, string fileName);

		[DllImport("mpr.dll", CharSet = CharSet.Unicode)]
		internal static extern int WNetGetConnection(string localName, StringBuilder remoteName, ref int length);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool ShowWindow(IntPtr windowHandle, ShowWindowCommands command);

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetForegroundWindow(IntPtr windowHandle);
	}

	/// <summary>
	/// The Win32 ShowWindow commands that are used.
	/// </summary>
	internal enum ShowWindowCommands
	{
		Restore = 9
	}
}

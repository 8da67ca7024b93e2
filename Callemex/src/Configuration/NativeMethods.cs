/*
 * Declares the kernel32 GetPrivateProfileString import, which reads one key of one section from an
 * INI-format file into a caller-sized buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Callemex.Configuration
{
    public sealed class NativeMethods
    {
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		internal static extern uint GetPrivateProfileString(
			string sectionName, string keyName, string lpDefault,
			StringBuilder returnedString, int size,
			String fileName);

		internal NativeMethods()
		{
		}
    }
}

/*
 * Static helpers that tell whether the process runs as 64-bit, build the matching Waveforms folder
 * under the executable's directory, and load the mwarray assembly by its full strong name.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.Modules.Waveforms.Classes;


namespace FENVITEC.IP.Modules.Waveforms.Classes

{
    public class MWArrayHelper
    {
        static public bool Is64BitFenleVex()
        {
            // Check whether this process is 32 or 64 bit:
            return (System.IntPtr.Size == 8);
        }

        static public  string GetBitAdjustedAssemblyFolder()
        {
            string exePath = Path.GetDirectoryName(Application.ExecutablePath);
            string assemblyPath = exePath;

            // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so a 64-bit run gets
            // "<exe folder>\Modules\Waveforms\x64\" with a trailing separator.
            if (System.IntPtr.Size == 8)
            {
                assemblyPath += "\\Modules\\Waveforms\\x64\\";
            }
            else
            {
               assemblyPath += "\\Modules\\Waveforms\\Win32\\";
            }

            return assemblyPath;
        }

        static public Assembly GetMWArrayAssembly()
        {
            // Assembly.Load binds to this exact name, version and token, and throws if no matching
            // assembly can be found.
            return Assembly.Load("mwarray, Version=2.15.0.0, Culture=neutral, PublicKeyToken=e1d84a0da19db86f");
        }
    }
}

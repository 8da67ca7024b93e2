using System.Diagnostics;

namespace FENVITEC.IP.MiscGraphics.Units
{
    /// <summary>Picture files of the program's plots.</summary>
    public static partial class MiscGraphics
    {
        /// <summary>Opens the file in the program the system associates with its type.</summary>
        public static void OpenFileWithDefaultProgram(string fileName)
        {
            Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.UserApps;

namespace FENVITEC.IP.Modules.Waveforms
{
    /// <summary>
    /// Acoustic Waveforms as the program's Modules menu starts it (its entry method Start): the
    /// module user application in Modules/Waveforms beside the program, run on the active well.
    /// </summary>
    public class WaveformsModuleForm : Form
    {
        public static void Start()
        {
            IWell well = new FenleVexAPI().GetServiceThrowIfMissing<IDatabaseFactory>().GetConnectedDatabase().ActiveWell;
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Modules", "Waveforms", "FENVITEC.IP.Modules.dll");
            new UserApp(new UserAppInfo { Name = "Acoustic Waveforms", Path = program, IsModule = true }).Run(well, null);
        }
    }
}

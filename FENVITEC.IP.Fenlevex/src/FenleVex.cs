/*
 * Starts the program. A 32-bit process is refused and exits. Otherwise the command line is parsed
 * into ProgramLoader's shared CommandLineParseResult, and culture, text rendering and the
 * synchronization context are set. An assembly resolver is then hooked into the app domain, and a
 * splash screen may appear before control passes to ProgramLoader.Main with that same resolver.
 * Theming is activated around that hand-off and deactivated afterwards, even if it throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.WinForms;

namespace FENVITEC.IP.Fenlevex
{
    internal static class FenleVex
    {
        private const string NoSplashFileSpec = "NoSplash.*";

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();

            if (DisplayWarningMessageFor32bit())
            {
                Application.Exit();
                return;
            }

            var installPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // This must run before the splash check below, because
            // ProgramLoader.DisplaySplashScreen reads this result.
            ProgramLoader.CommandLineParseResult = CommandLineParser.ParseEnvironmentCommandLine();

            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                System.Drawing.Graphics.GetHalftonePalette();
            }
            catch (NotImplementedException)
            {
                // Mono's System.Drawing has no halftone palette.
            }
            Application.CurrentCulture.ToString();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.EnableVisualStyles();

            ThemingScope.EnableVisualStyles();
            // Installing the context explicitly and turning off AutoInstall keeps WinForms
            // controls from replacing it; ProgramLoader later posts work through
            // SynchronizationContext.Current.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            WindowsFormsSynchronizationContext.AutoInstall = false;
            
            var customAssemblyResolver = new CustomAssemblyResolver.CustomAssemblyResolver();
            customAssemblyResolver.SetupAppDomainResolver();

            try
            {
                ThemingScope.Activate();
                var directory = new DirectoryInfo(installPath);
                // Any file in the install folder matching NoSplash.*, whatever its extension,
                // suppresses the splash alongside the command-line switches.
                var noSplashFile = directory.EnumerateFiles(NoSplashFileSpec).Any();

                if (ProgramLoader.DisplaySplashScreen() && !noSplashFile)
                {
                    if (AppConstants.Kingdom.IsKingdom)
                        SplashScreenKingdom.Display();
                    else
                        SplashScreen.SplashForm.Display();
                }

                ProgramLoader.Main(customAssemblyResolver);
            }
            finally
            {
                ThemingScope.Deactivate();
            }
        }

        /// <summary>
        /// IntPtr.Size is 8 only in a 64-bit process; in a 32-bit one (size 4) the user sees the
        /// message, and true tells Main to quit.
        /// </summary>
        private static Boolean DisplayWarningMessageFor32bit()
        {
            // To prevent a 'snowball' effect,
            // if the user is running the 32 bit version of windows we will not support this either. 
            if (IntPtr.Size == 8)
                return false; // 64 bit Windows

            string message = @"Please upgrade to a 64-bit version of Microsoft Windows to allow IP to run. " + Environment.NewLine
                             + @"Please contact " + IpResources.SupportEmailAddress + @" for further information.";
                
            MessageBox.Show(message, @"IP 32-bit not supported", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

    }
}

/*
 * Drives the program's user interface inside the test process. The constructor writes a package
 * declaring two modules whose forms are the test screens here, initializes a package manager on
 * that folder, registers it in the shared service container and tells it the UI is ready. xUnit
 * builds a new instance for each test, and Dispose removes the folder. The test screens record
 * being opened in static fields, which the tests then read.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Borland.Vcl;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Application;
using FENVITEC.IP.Services.Interfaces.PackageManager;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.Services.Interfaces;
using Xunit;

namespace FENVITEC.IP.Fenlevex.Tests
{
    /// <summary>A screen a test package adds, opened by its static entry method.</summary>
    public class WellForm : Form
    {
        /// <summary>
        /// Set by Open and never cleared, so it keeps its value for later tests in the same
        /// process.
        /// </summary>
        public static string OpenedWell;

        public static void Open(string well)
        {
            OpenedWell = well;
        }
    }

    /// <summary>A VCL screen a test package adds, shown by the view manager.</summary>
    public class LogPlotWindow : TForm
    {
        /// <summary>
        /// Holds the last instance built; the constructor sets it.
        /// </summary>
        public static LogPlotWindow Opened;

        public LogPlotWindow(Component AOwner) : base(AOwner)
        {
            Opened = this;
        }
    }

    /// <summary>A screen whose first painting fails.</summary>
    public class FailingScreen : Form
    {
        private bool failed;

        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the first paint throws; later paints go through to the base class.
            if (!failed)
            {
                failed = true;
                throw new InvalidOperationException("No well is active.");
            }
            base.OnPaint(e);
        }
    }

    /// <summary>The running program's side of its jobs, with a package of test screens.</summary>
    public class RunningProgramTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "fenlevex-" + Guid.NewGuid().ToString("N"));
        private readonly FenleVexAPI api = new FenleVexAPI();
        private readonly PackageManager packageManager = new PackageManager();

        public RunningProgramTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "System"));
            var assembly = GetType().Assembly.GetName().Name;
            // Each form is named by type and assembly. OpenWell starts its form through the static
            // Open method, while LogPlot names no entry method.
            File.WriteAllText(Path.Combine(root, "System", "Test.package"),
                "<package name=\"Test\">" +
                "<module name=\"OpenWell\" caption=\"Open well\" form=\"FENVITEC.IP.Fenlevex.Tests.WellForm, " + assembly + "\" entryMethod=\"Open\" execution=\"StartForm\" />" +
                "<module name=\"LogPlot\" caption=\"Log plot\" form=\"FENVITEC.IP.Fenlevex.Tests.LogPlotWindow, " + assembly + "\" />" +
                "</package>");
            packageManager.Initialize(root, root);
            // Services.Instance is one instance for the process, so the package manager registered
            // here is what the program's code finds.
            FENVITEC.IP.Services.Services.Instance.AddService<IPackageManager>(packageManager);
            packageManager.UIReady();
        }

        public void Dispose()
        {
            packageManager.Dispose();
            Directory.Delete(root, true);
        }

        /// <summary>
        /// A second copy finds the running program's API object and hands each -command:Name=Value
        /// to its ISingleInstanceCommands service, named by type and assembly.
        /// </summary>
        [Fact]
        public void CommandHandedOnBySecondCopyOpensTheModuleItNames()
        {
            FenleVexApplication.CreateRootCommandWindow();
            using (var mainForm = new MainForm())
            {
                // The commandable items are enabled and the UI refreshed before any command is
                // sent.
                ILogsInternal logs = mainForm;
                logs.CommandableItemsEnable();
                logs.RefreshModernUI();
                var commandsType = typeof(ISingleInstanceCommands);
                // The service is fetched by a string of type name and assembly name, the way a
                // second copy names it.
                var commands = (ISingleInstanceCommands)api.GetService(commandsType.FullName + ", " + commandsType.Assembly.GetName().Name);

                // The lower-case name still reaches the OpenWell module.
                commands.Send("openwell", "W-7");
                // Pumps the Windows Forms queue for at most 100 rounds of 20 ms, about two
                // seconds, until Open has set the well.
                for (var i = 0; i < 100 && WellForm.OpenedWell == null; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }

                Assert.Equal("W-7", WellForm.OpenedWell);
                Assert.Same(mainForm, api.GetService<IMainForm>());
            }
        }

        /// <summary>As VCL's, the main loop shows the message of an exception that a window's message leaves, and goes on.</summary>
        [Fact]
        public void ExceptionOfAScreenIsShownAndTheVclMainLoopGoesOn()
        {
            FenleVexApplication.CreateRootWindow();
            var vclApplication = Borland.Vcl.Units.Forms.Application;
            var mainWindow = vclApplication.MainForm;
            // The error box is expected to carry the main window's caption as its title.
            var caption = mainWindow.Caption;
            string shownCaption = null;
            var ticks = 0;
            using (var screen = new FailingScreen())
            using (var timer = new Timer { Interval = 200 })
            {
                // Runs every 200 ms. Any form that is neither the failing screen nor the main
                // window is the error box, so its title is kept and the box is closed. After that,
                // or after 50 ticks (about ten seconds) without a box, the main window is closed,
                // which ends Run.
                timer.Tick += (sender, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != screen && f.Handle != mainWindow.Handle);
                    if (box != null)
                    {
                        shownCaption = box.Text;
                        box.Close();
                    }
                    else if (shownCaption != null || ++ticks > 50)
                        mainWindow.Close();
                };
                screen.Show();
                timer.Start();

                // Blocks until the main window closes; the exception from the screen's first paint
                // must not end the loop.
                vclApplication.Run();

                // The exception did not dispose the failing screen.
                Assert.False(screen.IsDisposed);
            }
            Assert.Equal(caption, shownCaption);
        }

        [Fact]
        public void VclMainWindowModuleItemOpensItsScreenOnceEnabled()
        {
            using (var mainWindow = new MainWindow(null))
            {
                ILogsInternal logs = mainWindow;
                logs.RefreshModernUI();
                // The VCL main window is reached as a Windows Forms form through its handle. Menu
                // item 1 holds the modules, and its second entry is taken as the Log plot module,
                // which is second in Test.package.
                var modules = (ToolStripMenuItem)((Form)Control.FromHandle(mainWindow.Handle)).MainMenuStrip.Items[1];
                var logPlotItem = modules.DropDownItems[1];
                // The item stays disabled until CommandableItemsEnable is called.
                Assert.False(logPlotItem.Enabled);

                logs.CommandableItemsEnable();
                logPlotItem.PerformClick();

                Assert.True(LogPlotWindow.Opened.Visible);
                // The using block disposes only the main window, so the opened screen is disposed
                // here.
                LogPlotWindow.Opened.Dispose();
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Borland.Vcl;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.x64Helper;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.Application;
using FENVITEC.IP.Services.Interfaces.AutomatedCheckout;
using FENVITEC.IP.Services.Interfaces.CustomAssemblyResolver;
using FENVITEC.IP.Services.Interfaces.DatabaseInventory;
using FENVITEC.IP.Services.Interfaces.Logging;
using FENVITEC.IP.Services.Interfaces.PackageManager;
using FENVITEC.IP.UI;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.UI.WinForms.WellHeader;
using FENVITEC.Utils;


namespace FENVITEC.IP.Fenlevex
{
    public static class ProgramLoader
    {
        #region Constants

        internal const string AutomationSwitch = "Automation";
        internal const string EmbeddingSwitch = "Embedding";
        internal const string AutomatedLicensingSwitch = "LicenseServer";
        internal const string IgnoreOutputRedirectionSwitch = "IgnoreOutputRedirection";
        internal const string MainWindowHiddenSwitch = "MainWindowHidden";
        internal const string NoSplashSwitch = "NoSplash";
        const string WinFormsSwitch = "WF";
        private const string Ip32DllFolder = "/win32";
        private const string Ip64DllFolder = "/x64";
        const ushort CM_SHOWINGCHANGED = 0xB019;

        #endregion

        #region Class Level Fields

        private static MainForm mainForm;
        internal static CommandLineParser.ParseResult CommandLineParseResult; 
        #endregion

        private static void SetHelperPath()
        {
            var helperPath = Environment.GetEnvironmentVariable("PATH");
            
            // Builds the helper's search path from the current PATH plus the win32 folder, in a
            // separate variable, so this process's own PATH stays free of 32-bit DLLs.
            helperPath = helperPath + ";" + GetFenleVexPath() + Ip32DllFolder;

            Environment.SetEnvironmentVariable(IpResources.ApplicationShortName + "_X64HELPER_PATH", helperPath);
        }

        private static void SetApplicationArchitecturePath()
        {
            var x64FolderPath = Environment.GetEnvironmentVariable("PATH");

            // The x64 folder is appended, so folders already on PATH are searched first.
            x64FolderPath = x64FolderPath + ";" + GetFenleVexPath() + Ip64DllFolder;

            Environment.SetEnvironmentVariable("PATH", x64FolderPath);
        }

        private static void SetApplicationPathEnvironmentVariable()
        {
            // This environment variable is sometimes checked in FenleVex.exe so ensure it's set
            Environment.SetEnvironmentVariable("FenleVexPath", GetFenleVexPath() + Path.DirectorySeparatorChar);
        }

        private static string GetFenleVexPath()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        public static void Main(ICustomAssemblyResolverService resolver)
        {
            ComRegistration comRegistration = null;

            FENVITEC.IP.Services.Interfaces.PackageManager.IPackageManager packageManager = null;            
            ILogger logger = null;
            try
            {
                CheckConsoleTraceListenerRequired();

                var runningAutomatedLicensing = GetIsRunningAutomatedLicensingMode();
                var runningAutomationMode = GetIsRunningAutomationMode();

                // A false result means start-and-exit was requested; no paths, COM registration or
                // packages are set up.
                if (!ApplicationInitialiser.Initialise(CommandLineParseResult.GetRootCommandArgumentAsDirectoryInfo(),
                                                       !runningAutomationMode))
                {
                    // Don't continue; we're flagged to start and shutdown straight away (typically to force a complete build of .ipx modules).
                    Application.Exit();
                    return;
                }
                
                SetHelperPath();
                SetApplicationArchitecturePath();
                SetApplicationPathEnvironmentVariable();
                // Lets a second copy of the OpenMP runtime load without the process being stopped.
                Environment.SetEnvironmentVariable("KMP_DUPLICATE_LIB_OK","TRUE");

                Application.OleRequired();

                ServiceContainer.Instance.AddService<IParsedCommandLineArguments>(CommandLineParseResult);

                TraceWriteLine("Initializing API.");

                var fenleVexApi = new FenleVexAPI();
                comRegistration = new ComRegistration();
                // The running API object is published only when its ProgID registration succeeds.
                if (comRegistration.RegisterProgId(typeof(FenleVexAPI), Get64BitExePath())) comRegistration.RegisterAsActiveObject(fenleVexApi);

                TraceWriteLine("Initializing main window.");

                FenleVexApplication.CreateRootCommandWindow();

                logger = fenleVexApi.GetServiceThrowIfMissing<ILogger>();
                logger.Startup();
                
                fenleVexApi.GetServiceThrowIfMissing<IServiceInfoContainer>().AddService<ICustomAssemblyResolverService>(resolver);

                packageManager = fenleVexApi.GetServiceThrowIfMissing<IPackageManager>();
                // Setup IP by initialising the PackageManager which then triggers the package loading logic
                // which reads from the package source files in the IP System folder.
                // Documentstore modules will also be loaded at this point.
                packageManager.Initialize(GetFenleVexPath(), ApplicationInitialiser.WorkingFolder);
                
                fenleVexApi.GetServiceThrowIfMissing<IDatabaseInventoryService>();

                // Cef is initialised after the package manager so the profile path service is
                // available.
                InitCef(fenleVexApi.GetServiceThrowIfMissing<IFilePath>());

                ConnectCommandLineDatabase(fenleVexApi);

                if (runningAutomatedLicensing)
                {
                    fenleVexApi.GetServiceThrowIfMissing<IAutomaticCheckout>().AttemptCheckout(System.Environment.GetCommandLineArgs());
                }
                else if (runningAutomationMode)
                {
                    TraceWriteLine("Running as COM automation server.");

                    fenleVexApi.GetService<I64HelperFactory>().Initialise();
                    try
                    {
                        Application.Run();
                    }
                    finally
                    {
                        fenleVexApi.GetService<I64HelperFactory>().Uninitialise();
                    }
                }
                else if (CommandLineParseResult.OptionExists(WinFormsSwitch))
                {
                    mainForm = new MainForm();
                    // Gives VCL the WinForms window as its main handle, or zero before the form
                    // exists.
                    Borland.Vcl.Units.Forms.Application.OnGetMainFormHandle += (ref IntPtr Handle) => Handle = mainForm != null ? mainForm.Handle : IntPtr.Zero;

                    FenleVexApplication.CreateRootWindow();

                    // Packages get UIReady only once the form is visible.
                    mainForm.Shown += (sender, eventArgs) =>
                    {
                        packageManager.UIReady();

                        InitialiseMainForm(mainForm);
                    };
                    Application.Run(mainForm);
                }
                else
                {
                    TraceWriteLine("Running VCL UI.");
                    var devBuildWarningMsg = IpResources.DevelopmentBuildWarningMessage;
                    if (!string.IsNullOrWhiteSpace(devBuildWarningMsg))
                        System.Windows.Forms.MessageBox.Show(devBuildWarningMsg, "Warning",
                            System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Exclamation);

                    FenleVexApplication.CreateRootWindow();

                    var vclApp = Borland.Vcl.Units.Forms.Application;

                    // Command line arguments may be used to request no main window be initially visible.
                    vclApp.ShowMainForm = !CommandLineParseResult.OptionExists(MainWindowHiddenSwitch);

                    // If we don't show the main form now, VCL won't create its main window handle until it is
                    // required for some other reason.  We can't wait for that to occur as we need our command
                    // windows visible and active and we need to know API can be called to set up as such.
                    //
                    if (!vclApp.ShowMainForm) vclApp.MainForm.HandleNeeded();

                    var vclMainForm = vclApp.MainForm;
                    // The handler is attached only when a window procedure already exists, so
                    // VCL's own handling keeps running.
                    var windowProc = vclMainForm.WindowProc;
                    if (windowProc != null)
                    {
                        windowProc += MainFormOnWindowProc;
                        vclMainForm.WindowProc = windowProc;
                    }
                    TraceWriteLine("Main window created and " + (vclApp.ShowMainForm ? "visible" : "hidden") + " by command line arguments.");

                    vclApp.Run();
                }
                // Reached only when the chosen mode returns normally; after an exception, only the
                // finally cleanup runs.
                fenleVexApi.GetServiceThrowIfMissing<ILogger>().Shutdown();
                ApplicationInitialiser.Shutdown();
            }
            catch (Exception ex)
            {
                logger?.LogException(ex, "ProgramLoader.Main()", null);

                new TExceptionHandler("ProgramLoader", ex);
            }
            finally
            {
                if (packageManager != null)
                {
                    packageManager.Dispose();
                    packageManager = null;
                }

                // Pointer size 8 means a 64-bit process, the only case with the helper to stop.
                if (IntPtr.Size == 8) //64-bit
                    Ip64HelperApp.StopIp64Helper();

                comRegistration?.Dispose();
            }
        }

        /// <summary>
        /// Determines whether to display the splash screen at IP start up.
        /// Most IP sessions don't trigger this, as a selection of command line arguments
        /// prevent it being shown. The switches currently checked are:
        /// -NoSplash
        /// -Automation
        /// -Embedding
        /// -MainWindowHidden
        /// </summary>
        /// <returns>bool indicating whether the splash screen should be displayed.</returns>
        internal static bool DisplaySplashScreen() =>
            !CommandLineParseResult.OptionExists(NoSplashSwitch) &&
            !CommandLineParseResult.OptionExists(AutomationSwitch) &&
            !CommandLineParseResult.OptionExists(EmbeddingSwitch) &&
            !CommandLineParseResult.OptionExists(MainWindowHiddenSwitch);
        
        /// <summary>
        /// Both Automation and Embedding select the COM server mode.
        /// </summary>
        private static bool GetIsRunningAutomationMode() => 
            CommandLineParseResult.OptionExists(AutomationSwitch) || CommandLineParseResult.OptionExists(EmbeddingSwitch);


        private static bool GetIsRunningAutomatedLicensingMode() => CommandLineParseResult.OptionExists(AutomatedLicensingSwitch);        

        private static void InitCef(IFilePath filePaths)
        {
            CefSharp.WinForms.CefSettings settings = new CefSharp.WinForms.CefSettings();
            
            //Sets Browser Zoom on DPI Changed
            settings.CefCommandLineArgs.Add("--force-device-scale-factor", "1");

            //Ensures that new Chrome doesn't use HighDPISupport ("Make text and other items bigger on much higher resolution display"). 
            settings.CefCommandLineArgs.Add("--high-dpi-support", "1");

            settings.SetOffScreenRenderingBestPerformanceArgs();
            settings.WindowlessRenderingEnabled = true;
            settings.CachePath = filePaths.ApplicationProfilePath + @"\CEF Cache\";

            // Cef is not shut down automatically on exit.
            CefSharp.CefSharpSettings.ShutdownOnExit = false;
            CefSharp.CefSharpSettings.WcfEnabled = false;

            CefSharp.Cef.Initialize(settings);
            CefSharp.Cef.EnableHighDPISupport();
        }

        /// <summary>
        /// Connects the database that the command line names (-FileDB:"folder"), loads the wells
        /// that -Wells lists and makes -ActiveWell the active well. A database that cannot be
        /// connected is reported, and the program goes on without one.
        /// </summary>
        private static void ConnectCommandLineDatabase(FenleVexAPI fenleVexApi)
        {
            IDatabaseConnectionPostConnectOptions options;
            var connection = fenleVexApi.GetServiceThrowIfMissing<IDatabaseConnectionFactory>()
                .CreateConnectionFromCommandLineArguments(Environment.GetCommandLineArgs(), out options);
            if (connection == null) return;

            string errorMessage;
            var database = fenleVexApi.GetServiceThrowIfMissing<IDatabaseFactory>().CreateDatabase(connection);
            if (!connection.IsConnectionValid(out errorMessage) || !database.Connect())
            {
                System.Windows.Forms.MessageBox.Show(errorMessage, "Warning",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }
            database.ProcessDatabaseConnectionPostConnectOptions(options);
            TraceWriteLine("Database " + database.ConnectionString + " connected; wells loaded: " +
                           string.Join(", ", database.Wells.Where(w => w.IsLoaded).Select(w => w.Name)) + "; active well: " + database.ActiveWell?.Name);
        }

        private static void RegisterExtensions()
        {
            var headerExtensions = ServiceContainer.Instance.GetService<IWellHeaderExtensions>();
            headerExtensions.Extensions.Add(new DrillingDataExtension());
        }

        private static void MainFormOnWindowProc(ref TMessage message)
        {
            if (message.Msg != CM_SHOWINGCHANGED) return;

            var vclAppMainForm = Borland.Vcl.Units.Forms.Application.MainForm;
            // Keeps waiting until a showing change leaves the form visible.
            if(!vclAppMainForm.Visible) return;

            var windowProc = vclAppMainForm.WindowProc;
            if (windowProc != null)
            {
                // Detaches itself so the setup below runs only once.
                windowProc -= MainFormOnWindowProc;
                vclAppMainForm.WindowProc = windowProc;
            }

            var fenleVexApi = new FenleVexAPI();

            var packageManager = fenleVexApi.GetService<IPackageManager>();
            if (packageManager == null) return;
            
            RegisterExtensions();

            // Posted so UIReady runs after the current window message has finished.
            SynchronizationContext.Current.Post(state =>
            {
                packageManager.UIReady();

                InitialiseMainForm(vclAppMainForm as ILogsInternal);
            },  null);

            TraceWriteLine("Main window displayed.");
        }

        private static void InitialiseMainForm(ILogsInternal logsInternal)
        {
            //Ensure the interaction command window has been created and enabled for business
            logsInternal.CommandableItemsEnable();

            logsInternal.RefreshModernUI();

            // The start-up update check: silent, it runs only when ProgDefs has automatic checks on.
            FENVITEC.IP.GetIPUpdate.IPUpdate.RunGetIPUpdates(GetFenleVexPath(), ApplicationInitialiser.WorkingFolder, true, string.Empty);
        }

        private static string Get64BitExePath()
        {
            // Quoted so a path with spaces survives as one command-line token.
            return @"""" + Path.GetDirectoryName(Process.GetCurrentProcess().Modules[0].FileName) + @"\FenleVex.exe""";
        }

        private static void CheckConsoleTraceListenerRequired()
        {
            // Console output might be being read by some wrapper which uses StreamReader as the mechanism to receive it.
            // StreamReader.Read() blocks until it receives EOF, and it won't receive that until we exit.  If we have a
            // ConsoleTraceListener then exit tests fail that reads our output.  This must be tested for while running
            // with redirects, so can't be in our DEBUG-only Trace start up area.  We can, however, test it straight away.
            //
            if (CommandLineParseResult.OptionExists(IgnoreOutputRedirectionSwitch)) return;
            if (!Console.IsOutputRedirected) return;
            // Stream.Null means standard output is discarded, so a console listener would gain
            // nothing.
            if (Console.OpenStandardOutput() == Stream.Null) return;
            // Adds at most one console listener, so repeated calls never duplicate output.
            if (!Trace.Listeners.OfType<ConsoleTraceListener>().Any())
            {
                Trace.Listeners.Add(new ConsoleTraceListener(false));
            }
        }

        private static void TraceWriteLine(string message) => Trace.WriteLine(message, "ProgramLoader");
    }
}

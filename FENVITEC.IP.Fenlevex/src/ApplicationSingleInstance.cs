/*
 * Decides at startup whether single-instance mode is on and, if so, whether another copy of the
 * application is already running, then hands this launch's commands to that copy. The mode is on
 * when a "config" command-line value starts with the setting name, or when the XML config file
 * sets that setting to true. Only in that case is the running instance looked up as an active COM
 * object. When one is found, the "command" option values are forwarded to it through services
 * fetched by type name, and its main window is restored and brought to the front unless the
 * commands turn that off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using FENVITEC.IP.Services.Interfaces.Application;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.Utils;
using System.Diagnostics;
using System.IO;

namespace FENVITEC.IP.Fenlevex
{
    public static class ApplicationSingleInstance
    {
        private const string CommandOptionName = "command";
        private const string RestoreApplicationCommand = "RestoreApplication";

        /// <summary>
        /// The &amp;&amp; short-circuits, so with the mode off no running instance is looked up and
        /// no commands are sent. A true result means a running instance was found and the commands
        /// were either passed to it or the failure was traced.
        /// </summary>
        public static bool IsConfiguredAndAnotherInstanceRunning(string ipConfigFilePath)
        {
            return IsConfigured(ipConfigFilePath)
                   && IsAnotherInstanceRunning();
        }

        public static bool IsConfigured(XDocument ipConfigFilePathDoc)
        {
            // A null document, which is what a missing config file produces, counts as not
            // configured.
            return ipConfigFilePathDoc != null && IsConfiguredInFile(ipConfigFilePathDoc);
        }

        private static bool IsConfiguredByCommandLineArg()
        {
            var parseResult = CommandLineParser.ParseEnvironmentCommandLine();
            // Null option values are skipped, and any value that begins with the setting name
            // turns the mode on, whatever follows it.
            return parseResult.GetOptionValues("config").Any(value => value?.StartsWith("FenleVex.SingleInstance") ?? false);
        }

        private static bool IsConfiguredInFile(XDocument ipConfigFilePathDoc)
        {
            // The key is matched ignoring case, and the value must equal "True" ignoring case, so
            // "true" or "TRUE" enable the mode while "1", "yes" or a missing entry leave it off.
            var isSingleInstance = ipConfigFilePathDoc
                                   .Root
                                   .Element("appSettings")
                                   .Elements("add")
                                   .FirstOrDefault(element => string.Equals(element.Attribute("key").Value, "FenleVex.SingleInstance", StringComparison.OrdinalIgnoreCase))?
                                   .Attribute("value")?.Value;

            return string.Equals(isSingleInstance, bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        private static XDocument LoadConfigFile(string ipConfigFilePath)
        {
            return File.Exists(ipConfigFilePath) ? XDocument.Load(ipConfigFilePath) : null;
        }

        private static bool IsConfigured(string ipConfigFilePath)
        {
            // The command line is checked first, so the config file is loaded only when no
            // matching config argument is present.
            return IsConfiguredByCommandLineArg() || IsConfigured(LoadConfigFile(ipConfigFilePath));
        }

        private static bool IsAnotherInstanceRunning()
        {
            object api = null;
            try
            {
                // This throws when no object is registered under that name, and the empty catch
                // turns that into a null, meaning no other instance is running.
                api = Marshal.GetActiveObject("FenleVex.Api");
            }
            catch { }

            if (api != null)
            {
                try
                {
                    var options = CommandLineParser.ParseOptions(Environment.GetCommandLineArgs());

                    SendCommand(api, options.GetOptionValues(CommandOptionName));
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Error calling remote main form:\n" + e.ToString());
                }

                // Returns true even when forwarding failed, because the other instance still
                // exists and this launch should not carry on as a second copy.
                return true;
            }

            return false;
        }

        private static void SendCommand(dynamic api, IEnumerable<string> commands)
        {
            // Each value loses its surrounding quotes and is split on '='. For "\"Open= a.txt\""
            // this gives Name "Open" and Value "a.txt". A value without '=' gets an empty Value,
            // and for "a=b=c" only "b" is kept.
            var commandsList = commands.Select(arg => arg.Trim('\"').Split('='))
                                       .Select(arg => arg.Length > 0 ? new { Name = arg[0].Trim(), Value = arg.Length > 1 ? arg[1].Trim() : string.Empty } : null)
                                       .Where(command => command != null)
                                       .ToArray();

            if (commandsList.Length == 0)
            {
                RestoreApplication(api);
                return;
            }

            // If this service is unavailable, no commands are sent and the window is not restored.
            var singleInstanceCommands = GetRemoteService<ISingleInstanceCommands>(api);

            if (singleInstanceCommands == null)
            {
                return;
            }

            // Restoring is the default. A RestoreApplication entry can turn it off, and when there
            // are several such entries the last one decides.
            var isRestoreApplicationSpecified = true;

            foreach (var command in commandsList)
            {
                if (string.Equals(command.Name, RestoreApplicationCommand, StringComparison.OrdinalIgnoreCase))
                {
                    if (string.IsNullOrWhiteSpace(command.Value))
                    {
                        isRestoreApplicationSpecified = true;
                    }
                    else
                    {
                        // TryParse sets the flag to false on any text it cannot parse, so
                        // "RestoreApplication=no" also stops the restore.
                        bool.TryParse(command.Value, out isRestoreApplicationSpecified);
                    }
                }
                else
                {
                    // Every other command is passed to the running instance in the order it was
                    // given.
                    singleInstanceCommands.Send(command.Name, command.Value);
                }
            }

            if (isRestoreApplicationSpecified)
            {
                RestoreApplication(api);
            }
        }

        private static void RestoreApplication(dynamic api)
        {
            // now if the user wants us to show the other instance since they had tried to run a second one
            var mainForm = GetRemoteService<IMainForm>(api);

            if (mainForm == null)
            {
                return;
            }

            // restore the form if it is minimized
            mainForm.RestoreApplication();

            // get a windows reference to the main form
            IntPtr mainFormHwnd = mainForm.Handle;

            // bring the main form to the foreground.
            NativeMethods.SetForegroundWindow(mainFormHwnd);
        }

        /// <summary>
        /// Services are looked up by a name of the form "Namespace.Type, AssemblyName". Because api
        /// is dynamic, calls on the returned service are bound at run time, and callers check for a
        /// null result.
        /// </summary>
        private static object GetRemoteService<T>(dynamic api)
        {
            var singleInstanceCommandType = typeof(T);

            var singleInstanceCommandsServiceName = singleInstanceCommandType.FullName + ", " + singleInstanceCommandType.Assembly.GetName().Name;

            var singleInstanceCommands = api.GetService(singleInstanceCommandsServiceName);

            return singleInstanceCommands;
        }
    }
}

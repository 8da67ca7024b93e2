/*
 * Runs as a Windows Forms app when started with no arguments. Otherwise it hands the arguments to
 * a command-line handler while a ConsoleRedirector stays open.
 */
using FENVITEC.IP.DatabaseUpgrader.CommandLine;
using FENVITEC.IP.DatabaseUpgrader.UI;
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.DatabaseUpgrader
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      if (args.Length == 0)
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
      }
      else
      {
        // The handler is disposed first, then the redirector, so the redirector stays open for the
        // handler's whole run.
        using (new ConsoleRedirector())
        {
          using (CommandLineHandler commandLineHandler = new CommandLineHandler())
          {
            commandLineHandler.Process(args);
          }
        }
      }
    }
  }
}

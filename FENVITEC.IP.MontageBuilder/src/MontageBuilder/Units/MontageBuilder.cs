/*
 * Starts the application: Main fixes the thread culture, routes unhandled UI-thread exceptions to
 * an Abort/Retry/Ignore dialog, builds the main form and its controller into static fields,
 * applies command-line arguments and runs the message loop. Argument handling uses both static
 * fields, so it must run after they are set.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.IO;
using Borland.Delphi;
using Borland.Delphi.Units;
using FENVITEC.IP.MontageBuilder;
using FENVITEC.IP.MontageBuilder.UI;

namespace MontageBuilder.Units
{
    public sealed class MontageBuilder
    {
        public static TMainform mainForm;
        public static TController Controller;

        /// <summary>
        /// Returns the button the user picked, which OnThreadException uses to decide whether to
        /// exit.
        /// </summary>
        public static DialogResult ShowThreadExceptionDialog(Exception e)
        {
            string errorMsg = "An error occurred please report with the following information:\r\n\r\n";
            errorMsg += e.Message + "\r\nStack Trace:\r\n" + e.StackTrace;
            return MessageBox.Show(errorMsg,
                "Application Error", MessageBoxButtons.AbortRetryIgnore,
                MessageBoxIcon.Stop);
        }

        //Application thread exception OnThreadException
        public static void OnThreadException(System.Object sender, System.Threading.ThreadExceptionEventArgs t)
        {
            // Starts as Cancel so that, when showing the dialog fails and Exit has already been
            // called, the Abort check below does not call it again.
            DialogResult result = DialogResult.Cancel;
            try
            {
                result = ShowThreadExceptionDialog(t.Exception);
            }
            catch (Exception e)
            {
                try
                {
                    MessageBox.Show("Fatal Error", "Fatal Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    Application.Exit();
                }
            }
            if (result == System.Windows.Forms.DialogResult.Abort)
                Application.Exit();
        }

        public static void ProcessCommandLineArgs()
        {
            string[] args = System.Environment.GetCommandLineArgs();
            // Element 0 is the program path, so a length above 1 means real arguments were given.
            if (args.GetLength(0) > 1)
            {
                bool bindSource = false;

                string bs = "";
                bool createNew = false;

                StringCollection fileNames = new StringCollection();
                for (int i = 1; i < args.GetLength(0); i++)
                {
                    string arg = args[i];
                    if (arg.StartsWith("/binding:") || arg.StartsWith("/b:"))
                    {
                        // Keeps the text after the first colon, e.g. "/b:abc" gives "abc".
                        bindSource = true; bs = arg.Substring(arg.IndexOf(':') + 1);
                    }
                    else if (arg.StartsWith("/new") || arg.StartsWith("/n"))
                        createNew = true;
                    else if (File.Exists(arg))
                        fileNames.Add(arg);
                }
                
                // Files open first, then bindings are set up, then a new document is created; a
                // file that fails to open is skipped so the rest still open.
                foreach (string fname in fileNames)
                {
                    mainForm.Show();
                    try
                    {
                        Controller.OpenFromFile(fname);
                    }
                    catch (Exception e) { }
                }
                if (bindSource) Controller.SetupBindings(bs);
                if (createNew) Controller.CreateNewDocument();
            };
        }

        [global::System.STAThread]
        public static void Main()
        {
            // Invariant culture keeps number and date formatting the same whatever the machine's
            // locale.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            Application.ThreadException += new ThreadExceptionEventHandler(MontageBuilder.OnThreadException);
            mainForm = new TMainform(); Controller = new TController(mainForm);
            ProcessCommandLineArgs();
            Application.Run(mainForm);
        }
    }
}

/*
 * Writes timestamped messages to a log file under the application profile's Logging folder, behind
 * a static on/off switch. Turning Enabled from false to true runs InitLogging, which sets the file
 * path and deletes any earlier file, so each enable starts a fresh log. Log does nothing while
 * logging is disabled.
 */
using System;
using System.IO;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.Modules.Waveforms
{
    public class MLLogging
    {
        /// <summary>
        /// Stays empty until logging is first enabled, and Log reads it only after InitLogging has
        /// set it.
        /// </summary>
        static  string loggingFile = "";
        static bool loggingEnabled = false;

        static void InitLogging()
        {
            IFilePath filepath = ServiceContainer.Instance.GetService<IFilePath>();
                                
            string appsettingsPath = filepath.ApplicationProfilePath;

            string logFolder = Path.Combine(appsettingsPath, "Logging");
            if (!Directory.Exists(logFolder))
            {
                Directory.CreateDirectory(logFolder);
            }
            loggingFile = Path.Combine(logFolder, "MatlabLog.txt");

            if (File.Exists(loggingFile))
            {
                File.Delete(loggingFile);
            }
        }


        static public bool Enabled
        {
            get
            {
                return loggingEnabled;
            }
            set
            {
                // Setting the same value again does nothing, so enabling while already on keeps
                // the current file instead of deleting it.
                if (loggingEnabled != value)
                {
                    loggingEnabled = value;
                    if (loggingEnabled)
                    {
                        InitLogging();
                    }
                }
            }
        }

        static public void Log(string message)
        {
            StreamWriter SW = null;

            if (loggingEnabled)
            {
                // The first call after InitLogging creates the file and later calls append to it;
                // each call opens and closes the file, so nothing stays held between messages.
                if (!File.Exists(loggingFile))
                {
                    SW = new StreamWriter(loggingFile);
                }
                else
                {
                    SW = File.AppendText(loggingFile);
                }

                try
                {
                    SW.WriteLine(DateTime.Now.ToString() + "   " + message);
                }
                finally
                {
                    SW.Close();
                    SW.Dispose();
                }
            }
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP;
using FENVITEC.IP.GetIPUpdate;
using FENVITEC.IP.Services;
using FENVITEC.IP.Utils;

namespace GetIPUpdate
{
	static class GetIPUpdate
	{
        #region Fields
        const string ProgDefsFileName = "ProgDefs.opt";
        const string ProgDefsStartFileName = "ProgDefsStart.opt";
        static string ipFolderName;
        static string ipInstallFolder;
        #endregion

        #region Main
        /// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		public static void Main()
		{
            bool silentMode = false;
            string progDefs = "";

            ServiceContainer.Instance.AddService(WellKnownServices.ConfigSettingsService);

			string[] theArgs = Environment.GetCommandLineArgs();
			//arguments passed are a path to progDefs, and whether to run in silent more or not (silent mode is used for automated checks on startup)
			if (theArgs.Length > 1)
			{
				// A "/P:" prefix is optional and matched case-insensitively; Remove(0,3) strips
				// exactly those three characters, so "/p:C:\Data" yields "C:\Data".
				if (theArgs[1].ToUpper().StartsWith("/P:"))
				{
					progDefs = theArgs[1].Remove(0,3);
				}
				else
				{
					progDefs = theArgs[1];
				}
				if (theArgs.Length > 2)
				{
					// Silent mode is read only from the second argument, so it needs a progDefs
					// path before it; any text starting with "/S" or "/s" counts.
					if(theArgs[2].ToUpper().StartsWith("/S"))
					{
						silentMode = true;
					}
				}
			}
			else
			{
				//if no arguments have been passed via the commandline then just start getupdates with no paramters
				//look for local app data directory
				try
				{
                    // Search order is local app data, then roaming app data, then the install
                    // folder; the first folder holding the expected file wins.
                    progDefs = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + IPFolderName;
					string progDefsFile = Path.Combine(progDefs, ProgDefsFileName); 
					if (!File.Exists(progDefsFile))
					{
						//look for roaming data directory
                        progDefs = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + IPFolderName;
						progDefsFile = Path.Combine(progDefs, ProgDefsFileName); 
						if (!File.Exists(progDefsFile))
						{
							//look in install directory
                            progDefs = IPInstallFolder;
							// The install folder is tested for ProgDefsStart.opt rather than
							// ProgDefs.opt, yet the folder itself is what gets passed on.
							progDefsFile = Path.Combine(progDefs, ProgDefsStartFileName); 
							if (!File.Exists(progDefsFile))
							{
                                MessageBox.Show("Error : could not determine the " + IpResources.ApplicationShortName + " installation directory."
									, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
								// An empty progDefs is the signal that skips the update run below.
								progDefs = "";
							}
						}
					}
				}
				catch(Exception exception)
				{
                    MessageBox.Show("Error : " + exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					progDefs = "";
				}
			}
            // Updates run only when a progDefs folder was found or given; an empty path ends the
            // program quietly.
            if(progDefs.Length > 0)
			{
				IPUpdate.RunGetIPUpdates(IPInstallFolder, progDefs, silentMode, "");
			}
		}
        #endregion

        #region Private properties
        static string IPFolderName
        {
            get
            {
                // Built once on first use from the install folder, then cached for the process
                // lifetime.
                if (ipFolderName == null)
                {
                    ProfileFolderNameBuilder nameBuilder = new ProfileFolderNameBuilder();
                    ipFolderName = nameBuilder.GetProfileFolderName(IPInstallFolder);
                }
                return ipFolderName;
            }
        }

        static string IPInstallFolder
        {
            get
            {
                if (ipInstallFolder == null)
                {
                    // The install folder is taken to be the folder this executable started from.
                    ipInstallFolder = Application.StartupPath;
                }
                return ipInstallFolder;
            }
        }
        #endregion
    }
}

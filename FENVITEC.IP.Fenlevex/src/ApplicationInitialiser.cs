#region Using directives

using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using FENVITEC.IP.Utils;
using System.Windows.Forms;

#endregion

namespace FENVITEC.IP.Fenlevex
{
	/// <summary>
	/// Activates the selected fenlevex version.
	/// </summary>
	public static class ApplicationInitialiser
	{
		/// <summary>
		/// Set by Initialise before the profile is used. The other members here read it and treat
		/// null as "no profile".
		/// </summary>
		public static string WorkingFolder;
		public static string LaunchFolder;
		/// <summary>
		/// True when Shift is held at startup.
		/// </summary>
		public static bool AlwaysCopy = false;
		public static bool DeleteFenlevexConfigFile = false;
		private static string bootLogFilename = "";

		/// <summary>
		/// Created and owned by the first instance only. Later instances just open it and leave it
		/// held by the first.
		/// </summary>
		public static Mutex IpMutex;

		public const string ProgDefsFileName = "ProgDefs.Opt";
		public const string ExNetOrgDirFileName = "ExNetOrgDir";
		public const string FenlevexConfig = "Fenlevex.config";

		/// <summary>
		/// Sets up the working folder, the boot log and the application mutex, offers safe mode when required,
		/// and initialises the user profile.
		/// </summary>
		/// <param name="workingDirectory">
		/// The working directory; folder containing props file
		/// </param>
		/// <param name="showSafeModeForm">whether the safe mode form may be shown</param>
		/// <returns>false if start up should not continue</returns>
		public static bool Initialise(DirectoryInfo workingDirectory, bool showSafeModeForm)
		{
			// define vars
			AlwaysCopy = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
			// The folder must exist before the boot log and config paths under it are used.
			WorkingFolder = GetWorkingFolderOrDefault(workingDirectory);

			//create if does not exist
			if (!Directory.Exists(WorkingFolder))
				Directory.CreateDirectory(WorkingFolder);

			// Set up file locations for BootLog and dbHistory
			bootLogFilename = WorkingFolder + @"\BootLog.ini";
			string dBListFullFilename = Path.Combine(WorkingFolder, "dbHistory.xml");
			string iPConfigFile = WorkingFolder + @"\" + FenlevexConfig;


			// The mutex is checked before the boot log is created. Only the first instance handles
			// safe mode and the boot log.
			Mutex.TryOpenExisting(Branding.GetMutexName(), out IpMutex);
            if (IpMutex == null)
			{
				//See if safe mode will be activated.
				if (Branding.UseSafeMode())
				{
					// Display safe mode step
					if(!DisplayAndProcessSafeModeForm(showSafeModeForm, dBListFullFilename, iPConfigFile))
                        return false;
                }
                else
                {
                    // safe mode not supported (carried over behaviour from previous release)
                    DeleteBootLogFile();
                }

				// Creates an empty boot log. It is deleted by Shutdown, so if it is still there at
				// the next start, the previous run did not shut down cleanly and the safe mode
				// form is offered.
				File.Create(bootLogFilename).Dispose();

                // initiallyOwned is true, so this thread holds the mutex and later instances see
                // it as existing.
                IpMutex = new Mutex(true, Branding.GetMutexName());
            }
			else
			{
				//The following just checks whether more than instance of BRC is allowed.
				if (ApplicationSingleInstance.IsConfiguredAndAnotherInstanceRunning(iPConfigFile))
					return false;
			}


            // Runs for every instance that continues, after the working folder has been resolved.
            ProfileFileCopier.InitialiseProfile();

			return true;
		}


		/// <summary>
		/// Deletes the boot log file if it exists.
		/// </summary>
		private static void DeleteBootLogFile()
		{
			try
			{
				if (File.Exists(bootLogFilename))
				{
					File.Delete(bootLogFilename);
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Display Safe Mode selection form (if required) and process its result
		/// </summary>
		/// <param name="showSafeModeForm"></param>
		/// <param name="dBListFullFilename"></param>
		/// <param name="iPConfigFile"></param>
		private static bool DisplayAndProcessSafeModeForm(bool showSafeModeForm, string dBListFullFilename, string iPConfigFile)
		{
			// The form is only shown when the boot log is left over from a previous run.
			if (showSafeModeForm && File.Exists(bootLogFilename))
			{
				StartupType safeModeResult = SafeModeForm.Display(WorkingFolder);
				// A None result aborts startup. SafeMode removes the database history so that
				// recent databases are not reopened.
				if (safeModeResult == StartupType.None) // the user clicked the close button or the cancel button, or has answered No to the confirm question
					return false;
				else if (safeModeResult == StartupType.SafeMode && File.Exists(dBListFullFilename))
					File.Delete(dBListFullFilename);
                // DeleteFenlevexConfigFile is a static flag that can be set from elsewhere, for
                // example by the safe mode form.
                if (DeleteFenlevexConfigFile && File.Exists(iPConfigFile))
                    File.Delete(iPConfigFile);
            }
            return true;
		}

		/// <summary>
		/// Deletes the boot log file on shutdown.
		/// </summary>
		public static void Shutdown()
		{
			// Delete lockout file
			try
			{
				// Leaving this file behind means the next start offers safe mode.
				File.Delete(bootLogFilename);
			}
			catch { }
		}

		/// <summary>
		/// Checks if the Profile/Working directory holds the prog defs file
		/// </summary>
		/// <returns>true if the file exists, false otherwise</returns>
		public static bool WorkingFolderExists()
		{
			// Used as the first-run test. A profile with no ProgDefs.Opt counts as first run.
			if (WorkingFolder == null)
				return false;
			try
			{
				return File.Exists(Path.Combine(WorkingFolder, ProgDefsFileName));
			}
			catch (Exception ex)
			{
				Trace.WriteLine("Error checking working directory:\n" + ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Either returns the specified working folder, or if the working folder is null, the program path.
		/// E.g. parameter provided when launching BRC from agent
		/// </summary>
		/// <param name="workingDirectory"></param>
		/// <returns></returns>
		private static string GetWorkingFolderOrDefault(DirectoryInfo workingDirectory)
		{
			if (workingDirectory != null)
				return workingDirectory.FullName;

            // use the program path
            var mainModuleFileInfo = new FileInfo(typeof(ApplicationInitialiser).Assembly.Location);
            // When ClientFiles.txt sits next to the executable, the profile is moved to a user
            // folder built from that key file.
            string workingFolder = mainModuleFileInfo.DirectoryName;
            // Override the profile to be in the system profile folder
            if (File.Exists(Path.Combine(mainModuleFileInfo.DirectoryName, "ClientFiles.txt")))
            {
                workingFolder = ProfileFolderNameBuilder.GetUserFolderFromKeyFile(mainModuleFileInfo.DirectoryName);
            }
            return workingFolder;
        }

		/// <summary>
		/// Typically, will usually be the same as the working folder; but when user settings are imported, and the settings
		/// are from the previous version folder, then launchfolder and currentfolder will differ.
		/// </summary>
		/// <returns></returns>
		public static FileInfo GetLaunchFolder()
		{
			// With no override, the executable path is returned. Callers use DirectoryName to get
			// the install folder.
			if (LaunchFolder == null)
				return new FileInfo(typeof(ApplicationInitialiser).Assembly.Location);
			return new FileInfo(LaunchFolder);
		}

		/// <summary>
		/// Gets the user profile path of the given version from the profile block of its ClientFiles.txt.
		/// Returns an empty string if no profile block is found.
		/// </summary>
		/// <param name="prevVersion"></param>
		/// <returns></returns>
		public static string GetUserFilePath(string prevVersion)
		{
			// This value is not used. The path is computed again for the reader below.
			string programFilePath = GetProgramFilePath(prevVersion);

			// Check the working folder attribute
			string retVal = "";

			// Read through the client files.  If the local user block is active it should only exist in the program path
			// while the *.exe.ipConfig is the only thing in the program path and the default profil working folder is the 
			// ...profile$V(version). Both block should NOT exist together.
			try
			{
				StreamReader inFile = new StreamReader(Path.Combine(GetProgramFilePath(prevVersion), "ClientFiles.txt"));
				string inLine;
				while ((inLine = inFile.ReadLine()) != null)
				{
					// Commented lines or empty strings skipped.
					if (inLine.StartsWith("#") | string.IsNullOrEmpty(inLine))
					{
						// intentionally left blank
					}
					// Line beginning with <PROFILE> is the profile/working directory block.
					else if (inLine.ToUpper().StartsWith("<PROFILE>"))
					{
						// check now if this is the Local Block, OR the default profile block
						// <PROFILE><Local> means local in the C:\ProgramData\ folder
						// <PROFILE> means profile in the C:\Users\<name> folder
						if (inLine.ToUpper().EndsWith("<LOCAL>"))
							retVal = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + GetIPFolderName(prevVersion);
						else
							retVal = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + GetIPFolderName(prevVersion);
						// Only the first <PROFILE> line counts. Any error, such as a missing
						// ClientFiles.txt, gives an empty string.
						break;
					}
				}
				inFile.Close();
			}
			catch { }
			return retVal;
		}

		private static string GetIPFolderName(string fullVersionString)
		{
			// new Version throws for version strings that are not numeric. Here that is caught by
			// GetUserFilePath's catch.
			return new ProfileFolderNameBuilder().GetProfileFolderName(new Version(fullVersionString));
		}

		/// <summary>
		/// Get the program path for the current version.
		/// </summary>
		/// <returns> Program path. Does not return null.</returns>
		public static string GetProgramFilePath(string version)
		{
			// Falls back to this assembly's folder when no install path is known for the version.
			string programFileName = VersionManager.GetInstallPathForVersion(version);
			if (programFileName == null)
				programFileName = Path.GetDirectoryName(typeof(ApplicationInitialiser).Assembly.Location) + "\\";
			if (!programFileName.EndsWith("\\"))
				programFileName = programFileName.Substring(0, programFileName.LastIndexOf('\\') + 1);
			return programFileName;
		}
	}
}

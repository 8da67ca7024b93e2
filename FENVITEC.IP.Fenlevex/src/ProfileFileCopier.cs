#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using Microsoft.Win32;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using System.Xml;
using System.Text.RegularExpressions;
using FENVITEC.IP.Utils;
using FenleVex.ProfileManagement;
#endregion

namespace FENVITEC.IP.Fenlevex
{
	/// <summary>
	/// Static helper that prepares the working profile at startup: it renames outdated files,
	/// copies installation files, and imports settings from an earlier installed version.
	/// </summary>
	public static class ProfileFileCopier
	{
		/// <summary>
		/// Maps an old file name to a new one for RenameProfileFiles. OldName is used both as a
		/// directory search pattern and as a regex pattern.
		/// </summary>
		private class RenamedFile
		{
			public string OldName = "";
			public string NewName = "";
			public SearchOption SearchOption = SearchOption.TopDirectoryOnly;
			public RenamedFile() { }
			public RenamedFile(string oldName, string newName) : this(oldName, newName, SearchOption.TopDirectoryOnly) { }
			public RenamedFile(string oldName, string newName, SearchOption searchOption)
			{
				OldName = oldName;
				NewName = newName;
				SearchOption = searchOption;
			}
		}

		/// <summary>
		/// Checked before writing the progress log footer and before showing the "installation
		/// files updated" message. Both only happen when it is above zero.
		/// </summary>
		private static int copiedCount = 0;
		private const string SettingsFileName = "SettingsFiles.txt";

		/// <summary>
		/// Order matters. Renames run first, so that the copy and import steps work on the new file
		/// names.
		/// </summary>
		public static void InitialiseProfile()
		{
			// Check if need to rename anything in the profile, once off and no messages
			// Need to put this somewhere ahead of anything else dealing with profile folders.
			RenameProfileFiles();

			// Perform file profile copy
			// if we use the safe mode boot, its just to set a file, dont want to overwrite user file settings by copying settings
			bool setupfirstrun = !ApplicationInitialiser.WorkingFolderExists();
			// When the branding always copies, the copy runs with no message boxes and conflicting
			// files are overwritten. Otherwise the user may skip the copy by holding Ctrl.
			if (Branding.AlwaysCopyProfileOnStartup())
				SetupProfileCopy(setupfirstrun, false);
			else
				CheckProfileOverride(setupfirstrun);

			// Look for previous versions
			if (setupfirstrun && VersionManager.CompareVersions(VersionManager.GetPrevSoftwareVersion(), "0.0") == 1 && Directory.Exists(ApplicationInitialiser.GetUserFilePath(VersionManager.GetPrevSoftwareVersion())))
			{
				// Defaults to importing, so branded builds that always import never ask the user.
				bool importSettings = true;
				if (!Branding.AlwaysImportUserSettings())
					importSettings = AskAboutImportingUserSettings();
				if (importSettings)
				{
					// The settings files must be copied before the config is rewritten, because
					// UpdateExternalDBLines edits the imported Fenlevex.config in the working
					// folder.
					CopyPrevVersionSettings();
					UpdateExternalDBLines(ApplicationInitialiser.WorkingFolder, ApplicationInitialiser.FenlevexConfig);
				}

				// Runs whether or not the user chose to import settings, so licensing details are
				// still carried over after a No answer.
				CopyProgDefs();
			}
		}

		/// <summary>
		/// Holding Ctrl during startup skips the profile copy, and the program runs from its own
		/// program path.
		/// </summary>
		private static void CheckProfileOverride(bool firstRun)
		{
			// Reads the modifier keys held at the moment this runs, not the ones held at process
			// launch.
			if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
				SetupProfileCopy(firstRun, true);
			else
				System.Windows.Forms.MessageBox.Show("User folder override.\n\n " + IpResources.ApplicationShortName + " will attempt to run from its own program path", IpResources.ApplicationShortName + " Startup override", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}

		private static void SetupProfileCopy(bool firstRun, bool showMessageBoxes)
		{
			CopyFiles(ApplicationInitialiser.WorkingFolder, firstRun, showMessageBoxes);
		}

		/// <summary>
		/// Returns true only when the user answers Yes.
		/// </summary>
		private static bool AskAboutImportingUserSettings()
		{
			string sMsg = IpResources.ApplicationShortName + " V" + VersionManager.GetCurrentSoftwareVersion() + " has detected a previous version ";
			sMsg += "(V" + VersionManager.GetPrevSoftwareVersion() + "). Do you wish " + IpResources.ApplicationShortName + " to import the user settings from version " + VersionManager.GetPrevSoftwareVersion() + "? (Recommended)";
			return System.Windows.Forms.MessageBox.Show(sMsg, "Import " + IpResources.ApplicationShortName + " Settings", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
		}

		/// <summary>
		/// Uses different approach as CopyFile or CopyFiles.  This method is called when IP is upgraded and
		/// the previous version software path is known.  Copies the files from the old programme profile
		/// and imports that into the new version.
		/// </summary>
		private static void CopyProgDefs()
		{
			// "0.0" means no earlier version was found. InitialiseProfile only calls this when the
			// previous version is above 0.0, so the else branch applies only to other callers.
			string prevVersion = VersionManager.GetPrevSoftwareVersion();

			if (prevVersion != "0.0")
			{
				try
				{
					// For 3.4 and earlier, the old profile files lived in the program path rather
					// than in the user profile folder.
					string oldProgFilesPath = ApplicationInitialiser.GetUserFilePath(prevVersion);

					// In the even the upgraded from Version is 3.4 or Earlier, set the oldFilesPath to the original location and not
					// the AppData Path.  This will allow the settings to be implemented correctly.
					if (VersionManager.CompareVersions(prevVersion, "3.4") != 1)
						oldProgFilesPath = ApplicationInitialiser.GetProgramFilePath(prevVersion);
					// Each import step opens its own log in the working folder.
					ProgressLogger.Initialise(ApplicationInitialiser.WorkingFolder, @"\CopySettingsLog.txt");
					CopyPrevVersionFile(Path.Combine(oldProgFilesPath, "ProgDefs.Opt"), Path.Combine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt"));
					// Each $ key line in ProgDefs.Opt is followed by its value line. Only that
					// following line is replaced, so the program directory points at the current
					// install and the plots directory is cleared.
					UpdateNextFileLine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt", @"$ Program directory", ApplicationInitialiser.GetProgramFilePath(VersionManager.GetCurrentSoftwareVersion()));
					UpdateNextFileLine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt", @"$ Default Plots directory", string.Empty);

					// Blank out <PROFILE> when upgrading from V3.4 & V3.5 to >active version>
					// to recalculate path instead of just migrating it across from the old version
					// to the new version. We are only doing this because we moved the profile folder
					// from one location to another on local block between V3.5 and 3.6
					if (VersionManager.CompareVersions(prevVersion, "3.6") == 0 || VersionManager.CompareVersions(prevVersion, "3.6") == -1)
					{
						// The value after this header is one digit. Only 0 means file based
						// protection. For file based protection the stored directory is cleared so
						// that it is worked out again.
						string localBlock = GetNextFileLine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt", @"$ Protection type -  0 = file based, 1 = host based, 2 = IP address");
						// The Length == 1 check makes sure Convert.ToInt32 only ever sees one
						// character. A missing header gives null, which skips this step.
						if (localBlock != null && localBlock.Length == 1 && Convert.ToInt32(localBlock) == 0)
							UpdateNextFileLine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt", @"$ Protection directory", string.Empty);
					}
					// Copied after the ProgDefs.Opt edits because it is not edited.
					CopyPrevVersionFile(Path.Combine(oldProgFilesPath, "ExNetOrgDir"), Path.Combine(ApplicationInitialiser.WorkingFolder, "ExNetOrgDir"));

					// Swallows its own errors, so a failure here never starts the rollback below.
					CopyConfigFileExamplesSetting(oldProgFilesPath, ApplicationInitialiser.WorkingFolder);
				}
				catch (Exception)
				{
					if (Branding.ShowPreviousProfileCopyErrorMessages())
						System.Windows.Forms.MessageBox.Show("Licensing settings could not be imported from " + IpResources.ApplicationShortName + " version " + prevVersion + ".", "Import Licensing Settings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

					// delete all files copied so far
					try
					{
						// Only ProgDefs.Opt is rolled back. Files copied earlier in this method,
						// such as ExNetOrgDir, stay in place.
						File.Delete(Path.Combine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt"));
					}
					catch (Exception)
					{
						if (Branding.ShowPreviousProfileCopyErrorMessages())
							System.Windows.Forms.MessageBox.Show("Error deleting file " + Path.Combine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt"), "Import Licensing Settings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("No previous version of " + IpResources.ApplicationShortName + " detected, no user settings imported.", "Import " + IpResources.ApplicationShortName + " Settings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// This is for V3.6 when we copy programs(our UI settings, prog defs, etc.) And Config Files (Fenlevex.Config)
		/// This will allow user paths to show up correctly without having to go through the Registry to find them.
		/// But copy for Registry when its used correctly so that it still works as intended
		/// </summary>
		/// <param name="oldPath"></param>
		/// <param name="newPath"></param>
		private static void CopyConfigFileExamplesSetting(string oldPath, string newPath)
		{
			// Wrap this in a try block so if not still works and any errors are suppressed
			try
			{
				// Without an old config there is nothing to carry over, and the new config is left
				// untouched.
				if (!File.Exists(Path.Combine(oldPath, "Fenlevex.config")))
					return;
			    // The settings service is loaded by type name at runtime. When that type cannot be
			    // resolved, the step is skipped quietly.
			    Type configSettingsServiceType = Type.GetType(WellKnownServices.ConfigSettingsService.ImplementationTypeAndAssemblyName, false);
			    if (configSettingsServiceType == null)
			        return;
				// The old and new services are both built from the same folder, passed twice for
				// the two constructor arguments.
				IConfigSettingsService oldSettings = (IConfigSettingsService)Activator.CreateInstance(configSettingsServiceType, oldPath, oldPath);
				string strCopyValues = oldSettings.ReadSetting("Examples", true);
				// A blank Examples value is not written, so the new config keeps its own default.
				if (string.IsNullOrWhiteSpace(strCopyValues))
					return;

				IConfigSettingsService newSettings = (IConfigSettingsService)Activator.CreateInstance(configSettingsServiceType, newPath, newPath);
				newSettings.WriteSetting("Examples", strCopyValues, true);
			}
			// Suppressing the errors so it doesn't actually harm the user
			catch (Exception)
			{ }
		}

		/// <summary>
		/// Copies user settings from the previous profile into the working folder, then patches the
		/// toolbar layout and the config.
		/// </summary>
		private static void CopyPrevVersionSettings()
		{
			string prevVersion = VersionManager.GetPrevSoftwareVersion();
			string curVersion = VersionManager.GetCurrentSoftwareVersion();
			if (prevVersion != "0.0")
			{
				try
				{

					// This variable is not read below. Only the user files path and
					// CopySettingFiles are used as sources.
					string oldProgFilesPath = ApplicationInitialiser.GetProgramFilePath(prevVersion);
					string oldUserFilesPath = ApplicationInitialiser.GetUserFilePath(prevVersion);


					// Shares CopySettingsLog.txt with CopyProgDefs. CleanUp below closes it before
					// CopyProgDefs opens it again.
					ProgressLogger.Initialise(ApplicationInitialiser.WorkingFolder, @"\CopySettingsLog.txt");

					CopyPrevVersionFile(Path.Combine(oldUserFilesPath, "dbHistory.xml"), Path.Combine(ApplicationInitialiser.WorkingFolder, "dbHistory.xml"));
					CopyPrevVersionFile(Path.Combine(oldUserFilesPath, "IPToolbar.ini"), Path.Combine(ApplicationInitialiser.WorkingFolder, "IPToolbar.ini"));
					// Copies the files listed in SettingsFiles.txt from the current install
					// folder.
					CopySettingFiles(prevVersion, curVersion);



					// close IO file
					ProgressLogger.CleanUp();
					string ipToolBar = Path.Combine(ApplicationInitialiser.WorkingFolder, "IPToolbar.ini");
					// A read-only IPToolbar.ini is treated as crash mode. The attribute is cleared
					// for the write and set back afterwards, so the file stays read-only.
					bool bInCrashMode = false;

					if (File.Exists(ipToolBar))
					{
						if ((File.GetAttributes(ipToolBar) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
						{
							File.SetAttributes(ipToolBar, FileAttributes.Normal);
							bInCrashMode = true;
						}
						// Appends a toolbar section to the imported ini. The text starts straight
						// with the section header and has no leading newline, so it depends on how
						// the existing file ends.
						StreamWriter writer = File.AppendText(ipToolBar);

						string txtOut = "[ToolbarsCrvAliasingToolBar]" + System.Environment.NewLine;
						txtOut += "Visible=1" + System.Environment.NewLine;
						txtOut += "DockedTo=DockTop" + System.Environment.NewLine;
						txtOut += "DockPos=0" + System.Environment.NewLine;
						txtOut += "DockPosY=27" + System.Environment.NewLine;
						txtOut += "DockRow=1" + System.Environment.NewLine;
						txtOut += "FloatLeft=70" + System.Environment.NewLine;
						txtOut += "FloatTop=73";

						writer.Write(txtOut);
						writer.Flush();
						writer.Close();
						if (bInCrashMode)
							File.SetAttributes(ipToolBar, FileAttributes.ReadOnly);
						writer.Dispose();


					}

					// Remove workarea background colour 4 setting from Fenlevex.config to default back to the
					// popular colour 41
					string sFullFilePathFenlevexConfig = Path.Combine(ApplicationInitialiser.WorkingFolder, "Fenlevex.config");
					if (File.Exists(sFullFilePathFenlevexConfig))
					{
						XmlDocument xmldoc = new XmlDocument();
						xmldoc.Load(sFullFilePathFenlevexConfig);
						// Removing this key lets the work area background fall back to its
						// default.
						XmlNode nodeToDelete = xmldoc.SelectSingleNode("/configuration/appSettings/add[@key='WorkareaBckgrndColour41']");
						if (nodeToDelete != null)
							if (nodeToDelete.ParentNode != null) // Paranoid Check
								nodeToDelete.ParentNode.RemoveChild(nodeToDelete);
						// Saved even when the key is missing, which rewrites the file in
						// XmlDocument format.
						xmldoc.Save(sFullFilePathFenlevexConfig);
					}

					if (Branding.ShowPreviousProfileCopyErrorMessages())
						System.Windows.Forms.MessageBox.Show("User settings successfully imported from " + IpResources.ApplicationShortName + " version " + prevVersion + ".\r\rNote: User Apps have been Imported (Copied to the new " + IpResources.ApplicationShortName + " " + curVersion + " Application Data Folder).", "Import " + IpResources.ApplicationShortName + " Settings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

				}
				catch (Exception)
				{
					if (Branding.ShowPreviousProfileCopyErrorMessages())
						System.Windows.Forms.MessageBox.Show("User settings could not be imported from " + IpResources.ApplicationShortName + " version " + prevVersion + ".", "Import " + IpResources.ApplicationShortName + " Settings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

					// delete all files copied so far
					try
					{
						// Deletes ProgDefs.Opt even though this method never copies it. A
						// ProgDefs.Opt already in the working folder is removed by this import
						// failure.
						File.Delete(Path.Combine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt"));
					}
					catch (Exception)
					{
						if (Branding.ShowPreviousProfileCopyErrorMessages())
							System.Windows.Forms.MessageBox.Show("Error deleting file " + Path.Combine(ApplicationInitialiser.WorkingFolder, "ProgDefs.Opt"), "Import " + IpResources.ApplicationShortName + " Settings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					}
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("No previous version of " + IpResources.ApplicationShortName + " detected, no user settings imported.", "Import " + IpResources.ApplicationShortName + " Settings", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Copies the files and folders listed in the settings file from the previous version's profile.
		/// </summary>
		/// <param name="prevVersion">the previous software version</param>
		/// <param name="curVersion">the currently-in-use software version</param>
		private static void CopySettingFiles(string prevVersion, string curVersion)
		{
			// The list file is read from the current install. The copy source is the previous
			// version's user profile.
			string launchPath = ApplicationInitialiser.GetProgramFilePath(curVersion);
			// The trailing backslash makes DirectoryName return the profile folder itself rather
			// than its parent.
			FileInfo destPath = new System.IO.FileInfo(ApplicationInitialiser.GetUserFilePath(prevVersion) + @"\");

			if (File.Exists(Path.Combine(launchPath, SettingsFileName)))
			{

				StreamReader inFile = new StreamReader(Path.Combine(launchPath, SettingsFileName));
				string inLine;


				string sDestFolder = destPath.DirectoryName;
				try
				{
					while ((inLine = inFile.ReadLine()) != null)
					{
						// Uses non-short-circuit | on purpose or not, both sides are evaluated. A
						// null line never gets here because the loop stops on null.
						if (inLine.StartsWith("#") | string.IsNullOrEmpty(inLine) | (inLine.ToUpper().StartsWith("<PROFILE>")))
						{
							// ignore
						}
						else if (inLine.ToUpper().StartsWith("<DIR>"))
						{
							// This replace is case-sensitive while the StartsWith check is not, so
							// a lower case "<dir>" prefix stays in the folder name.
							string sourceFolder = inLine.Replace("<DIR>", "");
							CopyPrevVersionFolder(destPath.DirectoryName, sourceFolder);
						}
						else
							CopyPrevVersionFiles(inLine, sDestFolder, "");
					}

				}
				finally
				{
					inFile.Close();
				}

				if (copiedCount > 0)
					ProgressLogger.WriteFooter();
			}
		}

		/// <summary>
		/// Replaces 1-based line number `line` through a tmp file. For example, line 3 replaces the
		/// third line. Any failure is swallowed and can leave the tmp file behind.
		/// </summary>
		private static void UpdateFileLine(string filePath, string fileName, int line, string newLineTxt)
		{
			string temp;

			// A leading backslash is dropped so that the tmp name stays in the same folder. For
			// example, "\X.opt" becomes "tmpX.opt".
			if (fileName.StartsWith("\\"))
				temp = "tmp" + fileName.Substring(1);
			else
				temp = "tmp" + fileName;

			try
			{
				if (!filePath.EndsWith("\\"))
					filePath += "\\";

				StreamReader srcFile = new StreamReader(filePath + fileName);
				StreamWriter dstFile = new StreamWriter(filePath + temp);

				string inLine;
				int cnt = 1;
				while ((inLine = srcFile.ReadLine()) != null)
				{
					if (cnt == line)
						dstFile.WriteLine(newLineTxt);
					else
						dstFile.WriteLine(inLine);

					cnt++;
				}

				srcFile.Close();
				dstFile.Close();

				File.Copy(filePath + temp, filePath + fileName, true);
				File.Delete(filePath + temp);


			}
			catch
			{
				// Do Nothing
			}
		}

		/// <summary>
		/// Replaces only the line right after each exact match of findLine. A missing file is a
		/// no-op. If the match is the last line, nothing changes.
		/// </summary>
		private static void UpdateNextFileLine(string filePath, string fileName, string findLine, string newLineTxt)
		{
			string temp = "tmp" + fileName;

			if (!File.Exists(Path.Combine(filePath, fileName)))
				return;

			StreamReader srcFile = new StreamReader(Path.Combine(filePath, fileName));
			StreamWriter dstFile = new StreamWriter(Path.Combine(filePath, temp));

			string inLine;
			bool bLineFound = false;
			while ((inLine = srcFile.ReadLine()) != null)
			{
				if (!bLineFound)
				{
					// The match has to be exact, with case and whitespace equal.
					if (inLine == findLine)
						bLineFound = true;
					dstFile.WriteLine(inLine);
				}
				else
				{
					dstFile.WriteLine(newLineTxt);
					// Resetting the flag means a following repeat of findLine is copied as it is
					// and is not treated as a new header.
					bLineFound = false;
				}
			}

			srcFile.Close();
			dstFile.Close();

			// Copy and delete rather than move, so the original file name and folder stay the
			// same.
			File.Copy(Path.Combine(filePath, temp), Path.Combine(filePath, fileName), true);
			File.Delete(Path.Combine(filePath, temp));

		}

		// Returns the line following the first line that matches findLine, or null.
		private static string GetNextFileLine(string filePath, string fileName, string findLine)
		{
			// Only the first match is used. A match on the last line also gives null because
			// ReadLine returns null there.
			String strGetLine = null;

			if (File.Exists(Path.Combine(filePath, fileName)))
			{
				StreamReader srcFile = new StreamReader(Path.Combine(filePath, fileName));

				string inLine;
				bool bLineFound = false;
				while ((inLine = srcFile.ReadLine()) != null)
				{
					if (inLine == findLine)
					{
						bLineFound = true;
						break;
					}
				}

				if (bLineFound)
					strGetLine = srcFile.ReadLine();

				srcFile.Close();
			}

			return strGetLine;
		}



		/// <summary>
		/// Updates the first 'Fenlevex' xml document from the current working folder 
		/// to change any settings on the external database to 'Yes'.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="fileName"></param>
		private static void UpdateExternalDBLines(string filePath, string fileName)
		{
			// Switches the PetcomLink, GeologLink, GALRINIALink and OpenWorksLink "No" entries to
			// "Yes". Each replacement line is rewritten with a fixed indent and no other
			// attributes.
			string temp;

			if (fileName.StartsWith("\\"))
				temp = "tmp" + fileName.Substring(1);
			else
				temp = "tmp" + fileName;

			if (!File.Exists(Path.Combine(filePath, fileName)))
				return;

			if (!filePath.EndsWith("\\"))
				filePath += "\\";

			StreamReader srcFile = new StreamReader(filePath + fileName);
			StreamWriter dstFile = new StreamWriter(filePath + temp);

			string inLine;

			bool bPetcomLinkFound = false;
			bool bGeologLinkFound = false;
			bool bGALRINIALinkfound = false;
			bool bOpenWorksLinkfound = false;

			while ((inLine = srcFile.ReadLine()) != null)
			{
				// This branch is only taken once all four flags are set. It passes the line
				// through and clears the Petcom flag, so later lines go through the matching below
				// again.
				if (bPetcomLinkFound && bGeologLinkFound != false && bGALRINIALinkfound != false && bOpenWorksLinkfound != false)
				{
					dstFile.WriteLine(inLine);
					bPetcomLinkFound = false;
				}
				else
				{
					// The match is on exact attribute text, so different spacing or quote style is
					// not changed.
					if (inLine.Contains("key=\"PetcomLink\" value=\"No\""))
					{
						dstFile.WriteLine("    <add key=\"PetcomLink\" value=\"Yes\" />");
						bPetcomLinkFound = true;
					}
					else if (inLine.Contains("key=\"GeologLink\" value=\"No\""))
					{
						dstFile.WriteLine("    <add key=\"GeologLink\" value=\"Yes\" />");
						bGeologLinkFound = true;
					}
					else if (inLine.Contains("key=\"GALRINIALink\" value=\"No\""))
					{
						dstFile.WriteLine("    <add key=\"GALRINIALink\" value=\"Yes\" />");
						bGALRINIALinkfound = true;
					}
					else if (inLine.Contains("key=\"OpenWorksLink\" value=\"No\""))
					{
						dstFile.WriteLine("    <add key=\"OpenWorksLink\" value=\"Yes\" />");
						bOpenWorksLinkfound = true;
					}
					else
						dstFile.WriteLine(inLine);
				}
			}

			srcFile.Close();
			dstFile.Close();

			File.Copy(filePath + temp, filePath + fileName, true);
			File.Delete(filePath + temp);
		}

		/// <summary>
		/// Mirrors root\folder into the working folder. Subfolders are handled before the files at
		/// each level. An empty destination folder is created even when the source folder is
		/// missing.
		/// </summary>
		private static void CopyPrevVersionFolder(string root, string folder)
		{
			string destFolder = ApplicationInitialiser.WorkingFolder + @"\" + folder;
			if (!Directory.Exists(destFolder))
				Directory.CreateDirectory(destFolder);

            // root comes from the caller and is the previous profile folder. The destination is
            // always under WorkingFolder.
            DirectoryInfo dir = new DirectoryInfo(root + @"\" + folder);
            if (dir.Exists)
            {
                // Get the subdirectories for the specified directory.
                DirectoryInfo[] dirs = dir.GetDirectories("*");

                foreach (DirectoryInfo di in dirs)
                    CopyPrevVersionFolder(root, folder + @"\" + di.Name);
                CopyPrevVersionFiles("*.*", root, folder);
            }
        }


		/// <summary>
		/// Recursively grab all files and subfolders of a given baseDir/innerDir
		/// </summary>
		/// <param name="baseDir">Base directory e.g. D:\IP_SVN\IC\IPApp\V3.5.0</param>
		/// <param name="innerDir">Inner directory e.g. \Applications</param>
		/// <returns></returns>
		private static List<string> GetFilesInDirectory(string baseDir, string innerDir)
		{
			List<string> files = new List<string>();

			string dir = baseDir + @"\" + innerDir;

			if (Directory.Exists(dir))
			{
                foreach (string file in Directory.GetFiles(dir))
                {
                    files.Add(file.Replace(baseDir, string.Empty));
                }

                foreach (string subDir in Directory.GetDirectories(dir))
                {
                    string relativeSubDir = subDir.Replace(baseDir, string.Empty);
                    files.AddRange(GetFilesInDirectory(baseDir, relativeSubDir));
                }
            }

			return files;
		}

		/// <summary>
		/// Matches files only, not folders, and strips baseDir in the same way as
		/// GetFilesInDirectory. Throws if the folder does not exist.
		/// </summary>
		private static List<string> GetMatchingFiles(string baseDir, string innerDir, string pattern)
		{
			var fullPath = Path.Combine(baseDir, innerDir);
			var files = Directory.GetFiles(fullPath, pattern);
			List<string> rtn = new List<string>();
			foreach (var file in files)
				rtn.Add(file.Replace(baseDir, string.Empty));
			return rtn;
		}

        /// <summary>
        /// A false return keeps the user's modified file. When the branding hides conflict
        /// messages, the file is always overwritten.
        /// </summary>
        static bool HandleFileConflict(string file)
        {
            if (Branding.ShowFileConflictErrorMessages())
            {
                string sMsg = IpResources.ApplicationShortName + " has an updated version of the file: " + file;
                sMsg += "\r\rIt appears that this file has been modified since it was installed.";
                sMsg += "\r\rDo you want to overwrite the modified file with the updated version from " + IpResources.ApplicationShortName + "?";
                return System.Windows.Forms.MessageBox.Show(sMsg, "Updated " + IpResources.ApplicationShortName + " file", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
            }
            // When conflict messages are turned off, the file is overwritten without asking.
            return true;
        }

        // In the case of the agent, we can assume that the file should always be updated
        static bool CopyAnyway(string file)
        {
            return true;
        }

        private static void LoggerFunc(string msg)
        {
            ProgressLogger.WriteLine(msg);
        }

        /// <summary>
        /// Automatically copy any files from the launch folder that have changed since last version
        /// </summary>
        /// <param name="UserFolder"></param>
        /// <param name="firstRun"></param>
		public static void CopyFiles(string UserFolder, bool firstRun, bool showMessageBoxes)
		{
			ProgressLogger.Initialise(UserFolder, @"\CopyLog.txt");

            System.IO.FileInfo launchPath = ApplicationInitialiser.GetLaunchFolder();

            // Without ClientFiles.txt there is nothing to copy. The function returns before the
            // logger is cleaned up.
            if (!File.Exists(Path.Combine(launchPath.DirectoryName, "ClientFiles.txt")))
                return;

			string baseDir  = launchPath.DirectoryName;
			FileVersionController cont = new FileVersionController(baseDir, UserFolder, UserFolder + @"\CopyLog.xml");
			Func<string, bool> copyFile = null;
			if (showMessageBoxes)
			{
                copyFile = HandleFileConflict;
			}
			else
            {
                copyFile = CopyAnyway;
			}
            cont.Logger = LoggerFunc;

			// Hashes must be loaded before any Update, so changes since the last install can be
			// detected.
			cont.LoadHashes();

			StreamReader inFile = new StreamReader(Path.Combine(launchPath.DirectoryName, "ClientFiles.txt"));
			try
			{
				string inLine;

				while ((inLine = inFile.ReadLine()) != null)
				{
					// "<DIR INI>" folders are only copied on the first run, so the user's ini
					// edits are not overwritten later.
					if (inLine.StartsWith("#") |
						(inLine.StartsWith("<DIR INI>") && !firstRun) |
						string.IsNullOrEmpty(inLine) | (inLine.ToUpper().StartsWith("<PROFILE>")))
					{
						// ignore
					}
					else
					{
						if (inLine.ToUpper().StartsWith("<DIR>"))
						{
							string folder = inLine.Replace("<DIR>", "");
							cont.Update(GetFilesInDirectory(baseDir, folder), copyFile);
						}
						else if (inLine.ToUpper().StartsWith("<DIR INI>"))
						{
							string folder = inLine.Replace("<DIR INI>", "");
							cont.Update(GetFilesInDirectory(baseDir, folder), copyFile);
						}
						else
						{
							// Any other line is treated as a file pattern in the launch folder
							// root, such as "*.mask".
							cont.Update(GetMatchingFiles(baseDir, string.Empty, inLine), copyFile);
						}
					}
				}
			}
			finally // we definitely want to save the hashes back, even if we failed for some reason
			{
				// Saving the hashes in finally means files already copied are recorded even if a
				// later line throws.
				cont.SaveHashes();
				inFile.Close();
			}

			// Copy .ConfigUpdate files in the root path e.g. for Changing branding
			foreach (var file in GetMatchingFiles(baseDir, ".", "*.ConfigUpdate"))
			{
				// .ConfigUpdate files are always overwritten. They skip the hash check and the
				// conflict prompt.
				File.Copy(baseDir + @"\" + file, UserFolder + @"\" + file, true);
			}

			if (copiedCount > 0)
				ProgressLogger.WriteFooter();
			ProgressLogger.CleanUp();

			if (copiedCount > 0 && showMessageBoxes)
				System.Windows.Forms.MessageBox.Show(IpResources.ApplicationShortName + " installation files updated to: " + UserFolder, IpResources.ApplicationShortName + " User installation updated", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Copies files to from the program path to the profile folder.  Also updates paths (i.e. working folder path or common paths
		/// to the current values.
		/// </summary>
		/// <param name="fileSpec">file specification</param>
		/// <param name="sourcePath">the profile folder of the last working instance - saved in the registry. This is the program path in previous versions</param>
		/// <param name="destFolder">destination folder from IP software installation folder</param>
		private static void CopyPrevVersionFiles(string fileSpec, string sourcePath, string destFolder)
		{
			// The sourcePath and destFolder names are swapped in meaning here. The source is
			// sourcePath\destFolder, and destFolder is also the relative folder under
			// WorkingFolder.
			DirectoryInfo dir = new DirectoryInfo(sourcePath + @"\" + destFolder);

			string destFullPath;
			// Throws DirectoryNotFoundException if the source folder is missing. That is not
			// caught here, so it goes up to the caller's handler.
			FileInfo[] files = dir.GetFiles(fileSpec);
			foreach (FileInfo file in files)
			{
				if (destFolder.Trim() != "")
					destFullPath = ApplicationInitialiser.WorkingFolder + @"\" + destFolder + @"\" + file.Name;
				else
					destFullPath = ApplicationInitialiser.WorkingFolder + @"\" + file.Name;
				try
				{
					CopyPrevVersionFile(file.FullName, destFullPath);
				}
				catch (Exception err)
				{
					// An error on one file is logged, and the remaining files still get copied.
					ProgressLogger.WriteLine(string.Format("*Error* copying: {0}, {1}", destFullPath, err.Message));
				}
			}
		}

		/// <summary>
		/// Copies only if the destination is missing or older than the source. A missing source is
		/// silently ignored.
		/// </summary>
		private static void CopyPrevVersionFile(string source, string destination)
		{
			if (!File.Exists(source))
				return;

			FileInfo si = new FileInfo(source);
			FileInfo di = new FileInfo(destination);

			// This Shift-key value is always overwritten below. It has no effect on the decision.
			bool bCopy = ApplicationInitialiser.AlwaysCopy;
			ProgressLogger.WriteLine("CopyFile() : source = " + source + ", dest = " + destination);
			ProgressLogger.WriteLine("CopyFile() : source = " + si.LastWriteTime.ToFileTimeUtc().ToString() + ", dest = " + di.LastWriteTime.ToFileTimeUtc().ToString());

			if (!di.Exists)
				bCopy = true;
			else
			{
				// overwrite if source has changed since install
				bCopy = si.LastWriteTime.ToFileTimeUtc() > di.LastWriteTime.ToFileTimeUtc();
			}


			if (bCopy)
			{
				if (File.Exists(destination))
				{
					try
					{
						FileInfo fi = new FileInfo(destination);
						// Clears read-only so File.Copy can overwrite. If clearing fails,
						// File.Copy throws to the caller.
						fi.IsReadOnly = false;
					}
					catch
					{
						// left empty at the moment
					}
				}

				File.Copy(source, destination, true);
				ProgressLogger.WriteLine(string.Format("Copied OK: {0}", destination));
				ProgressLogger.WriteLine("");
			}
		}
		// Renames profile files
		private static void RenameProfileFiles()
		{
			IEnumerable<RenamedFile> renamedFiles = GetRenamedFiles();
			foreach (RenamedFile renamedFile in renamedFiles)
			{
				// OldName works as a search pattern here. With TopDirectoryOnly, only the root of
				// the working folder is searched.
				string[] oldFiles = System.IO.Directory.GetFiles(ApplicationInitialiser.WorkingFolder, renamedFile.OldName, renamedFile.SearchOption);
				foreach (string oldFile in oldFiles)
				{
					// OldName is also used as a regex. Its "." matches any character, and the
					// match is case-insensitive on the whole path.
					string newFile = Regex.Replace(oldFile, renamedFile.OldName, renamedFile.NewName, RegexOptions.IgnoreCase);
					// If the new name already exists, the old file is deleted rather than merged.
					// Failures are ignored so that startup goes on.
					if (!File.Exists(newFile))
					{
						try { File.Move(oldFile, newFile); } catch { }
					}
					else
					{
						try { File.Delete(oldFile); } catch { }
					}
				}
			}
		}

		// Returns list of renamed files
		private static IEnumerable<RenamedFile> GetRenamedFiles()
		{
			List<RenamedFile> renamedFiles = new List<RenamedFile>();

			// Just rename this directly in the new profile
			// DONT COPY across the old file and then rename it in the profile that can cause issues.
			renamedFiles.Add(new RenamedFile("Halliburton ORMI.mask", "Halliburton OMRI.mask"));
			renamedFiles.Add(new RenamedFile("Haliburton SED.mask", "Halliburton SED.mask"));
			renamedFiles.Add(new RenamedFile("Haliburton SED.itt", "Halliburton SED.itt"));
			renamedFiles.Add(new RenamedFile("Haliburton SED.itp", "Halliburton SED.itp"));
			return renamedFiles;
		}
	}
}

/*
 * Loads pad definitions from .itp files in three folders: the install's system and optional image
 * tool folders, and the user folder under the root path. It hands them out as one combined list.
 * The pad lists, the pad-to-file map and the user file times are static, so all instances share
 * one cache. Each read of Pads rechecks the folders. The system and optional lists fill only while
 * empty, while the user list is rebuilt whenever its set of files or their write times change.
 */
using System;
using System.IO;
using System.Collections.Generic;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services;
using MessageUnits = FormMessageUnit.Units.FormMessageUnit;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
	public class PadManager{
        private string rootPath = "";
        private string appInstallPath = "";
        /// <summary>
        /// Maps each loaded pad to the file it came from. Filename lookups compare only the file
        /// name part.
        /// </summary>
        private static Dictionary<DefinedPad, String> padFilenames = new Dictionary<DefinedPad, String>();
        private static List<DefinedPad> systemPads = new List<DefinedPad>();
        private static List<DefinedPad> optionalPads = new List<DefinedPad>();
        private static List<DefinedPad> userPads = new List<DefinedPad>();
        /// <summary>
        /// Write time of each user file at the last user reload, used to detect changes.
        /// </summary>
        private static Dictionary<String, DateTime> userPadFileTimes = new Dictionary<String, DateTime>();

        public string RootPath
        {
            get { return rootPath; }
        }

        public List<DefinedPad> Pads
        {
			get {
                // Loading runs on every read, so each lookup below may reload user pads. System
                // pads come first, then optional, then user pads, and this order decides which pad
                // a lookup returns when names or IDs repeat.
                LoadPads();
                List<DefinedPad> pads = new List<DefinedPad>();
                pads.AddRange(systemPads);
                pads.AddRange(optionalPads);
                pads.AddRange(userPads);
                
                return pads;
            }
		}


        public PadManager(String rootPath)
        {
            var filePathService = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetServiceThrowIfMissing<IFilePath>();
            this.rootPath = filePathService.ApplicationProfilePath;
            

            if (!this.rootPath.EndsWith("\\"))
            {
                this.rootPath += "\\";
            }

            // The install path comes from the file path service. The root path finally stored is
            // the constructor argument, with a trailing backslash added if missing.
            appInstallPath = filePathService.ApplicationInstallationPath;
            
			this.rootPath = rootPath;
            if (!this.rootPath.EndsWith("\\")) 
			{
                this.rootPath += "\\";
            }			
		}


        private void LoadPads()
        {
            LoadPadsFromDirectory(Path.Combine(appInstallPath, "Image Tools"), systemPads, false);
            LoadPadsFromDirectory(Path.Combine(appInstallPath, "Optional Image Tools"), optionalPads, false);
            LoadPadsFromDirectory(Path.Combine(rootPath, "User Image Tools"), userPads,true);
        }


        private void LoadPadsFromDirectory(String path, List<DefinedPad>pads, bool isUserDirectory)
        {        
            if (!Directory.Exists(path))
            {
                return;
            }
            
            string[] filenames = Directory.GetFiles(path, "*.itp");
            // An empty system or optional folder is skipped. An empty user folder carries on, so
            // pads from deleted user files are dropped.
            if (filenames.Length == 0 && !isUserDirectory)
            {
                return;
            }

            // The user folder is skipped while it holds the same files, with the same write
            // times, as when it was last loaded; otherwise its pads are cleared and reloaded.
            if (isUserDirectory)
            {
                if (UserFilesUnchanged(filenames))
                {
                    return;
                }
                userPadFileTimes.Clear();
                foreach (string filename in filenames)
                {
                    userPadFileTimes[filename] = File.GetLastWriteTime(filename);
                }
                foreach (DefinedPad pad in pads)
                {
                    // Their map entries go too, so FindPadByFilename no longer returns pads that
                    // have been cleared.
                    padFilenames.Remove(pad);
                }
                pads.Clear();
            }
            
            // System and optional lists load only while empty, so once filled their folders are
            // not reread.
            if (pads.Count == 0)
            {
                foreach(string filename in filenames)
                {
                    try
                    {
                        AddPad(filename, pads);
                    }
                    catch (Exception ex)
                    {
                        
                        // A file that fails to load is reported, together with its inner exception
                        // if any, and the remaining files still load.
                        MessageUnits.DisplayErrorMessage(ex);
                        if (ex.InnerException != null)
                         {
                            MessageUnits.DisplayErrorMessage(ex.InnerException);  
                         }   
                    }               	
                }                		    
		    }            
        }

        private bool UserFilesUnchanged(string[] filenames)
        {
            // For example, two files on disk against three recorded times counts as changed,
            // without checking any dates.
            if (filenames.Length != userPadFileTimes.Count)
            {
                return false;
            }
            foreach (string filename in filenames)
            {
                DateTime loadedTime;
                if (!userPadFileTimes.TryGetValue(filename, out loadedTime) || loadedTime != File.GetLastWriteTime(filename))
                {
                    return false;
                }
            }
            return true;
        }

        private void AddPad(String filename, List<DefinedPad> pads)
        {
            // A pad already loaded from a file with the same name, in any folder, is removed from
            // every list before the new one is added. For example, a user file named like a system
            // file replaces that system pad.
            DefinedPad oldDefinedPad = FindPadByFilename(filename);
            if (oldDefinedPad != null)
            {               
                padFilenames.Remove(oldDefinedPad);
                if (systemPads.Contains(oldDefinedPad))
                {
                    systemPads.Remove(oldDefinedPad);
                }
                if (optionalPads.Contains(oldDefinedPad))
                {
                    optionalPads.Remove(oldDefinedPad);
                }
                if (userPads.Contains(oldDefinedPad))
                {
                    userPads.Remove(oldDefinedPad);
                }
            }

            // A file that loads as null, or as something other than a DefinedPad, is ignored.
            Pad newPad = PadFactory.Instance.Load(filename, appInstallPath);
            if (newPad != null)
            {
                DefinedPad newDefinedPad = newPad as DefinedPad;
                if (newDefinedPad != null)
                {
                    pads.Add(newDefinedPad);               
                    padFilenames.Add(newDefinedPad, filename);
                }
            }
		}

        public DefinedPad FindPadByID(Guid ID)
        {
            foreach (DefinedPad d in Pads)
            {
                if (d.ID.Equals(ID))
                {
                    return d;
                }
            }
            return null;
        }

        public DefinedPad FindPadByID(String ID)
        {
            if (ID != null)
            {
                foreach (DefinedPad d in Pads)
                {
                    // Compares case-insensitively against the Guid's default string form, so an ID
                    // with braces or in another format does not match.
                    if (d.ID.ToString().ToLower() == ID.ToLower())
                    {
                        return d;
                    }
                }
            }
            return null;
        }

        public DefinedPad FindPadByName(String padName)
        {
            if (padName != null)
            {
                foreach (DefinedPad d in Pads)
                {
                    // The first case-insensitive match wins, searching system, then optional, then
                    // user pads.
                    if (d.Name.ToLower() == padName.ToLower())
                    {
                        return d;
                    }
                }
            }
            return null;
        }

        public DefinedPad FindPadByFilename(String filename)
        {

            if (filename != null)
            {
                foreach (KeyValuePair<DefinedPad, String> v in padFilenames)
                {
                    // Only the file name part is compared, so files with the same name in
                    // different folders count as the same pad.
                    if (Path.GetFileName(v.Value) == Path.GetFileName(filename))
                    {
                        return v.Key;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the map without reloading. Returns an empty string for a pad that was not loaded
        /// from a file.
        /// </summary>
        public String GetPadFilename (DefinedPad pad)
        {
            foreach (KeyValuePair<DefinedPad, String> v in padFilenames)
            {
                if (v.Key.Equals(pad))
                {
                    return v.Value;
                }
            }
            return "";
        }      

    }//Class
}//namespace

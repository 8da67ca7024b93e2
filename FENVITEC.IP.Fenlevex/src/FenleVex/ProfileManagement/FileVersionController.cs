/*
 * Keeps per-user copies of files in step with their installed originals, remembering for each file
 * the SHA-1 hash and last-write time of the installed copy as last seen. LoadHashes must run
 * first, because it creates the table that Update reads and changes. SaveHashes then writes that
 * table back to the XML hash file. Update copies any missing user files. When an installed file's
 * content changes, Update overwrites the user copy if it still matches the old hash, or asks the
 * supplied callback if the user has edited it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace FenleVex.ProfileManagement
{
    class FileVersionController
    {
        private string hashFileName = null;
        private string installDirName = null;
        private string userDirName = null;
        /// <summary>
        /// Optional sink for progress messages; when it is null, Log drops them.
        /// </summary>
        public Action<string> Logger = null;
        private SHA1CryptoServiceProvider hasher = new SHA1CryptoServiceProvider();
        /// <summary>
        /// Keyed by the file name relative to both directories; this is null until LoadHashes runs.
        /// </summary>
        private IDictionary<string, HashInfo> hashDict = null;

        /// <summary>
        /// The hash and timestamp describe the installed file as last recorded, not the user's
        /// copy.
        /// </summary>
        private class HashInfo
        {
            public byte[] Hash;
            /// <summary>
            /// Last-write time of the installed file as a UTC file time, counted in 100-nanosecond
            /// ticks since 1601.
            /// </summary>
            public long Timestamp;
        }

        public FileVersionController(string installDirName, string userDirName, string hashFileName)
        {
            this.hashFileName = hashFileName;
            this.userDirName = userDirName;
            this.installDirName = installDirName;
        }

        /// <summary>
        /// Relative names with subfolders such as "cfg\a.xml" work, because Update creates the
        /// user-side folder before it copies.
        /// </summary>
        private string InstallFile(string fileName)
        {
            return installDirName + "\\" + fileName;
        }

        private string UserFile(string fileName)
        {
            return userDirName + "\\" + fileName;
        }

        private void Log(string msg)
        {
            if (Logger != null)
            {
                Logger(msg);
            }
        }

        private byte[] Hash(string fileName)
        {
            FileStream fs = File.OpenRead(fileName);
            byte[] hash = hasher.ComputeHash(fs);
            fs.Close();
            return hash;
        }

        /// <summary>
        /// Compares byte by byte, so arrays of different length never match, for example an empty
        /// hash read from a blank attribute.
        /// </summary>
        private static bool Same(byte[] hash1, byte[] hash2)
        {
            if (hash1.Length != hash2.Length)
            {
                return false;
            }

            for (int i = 0; i < hash1.Length; i++)
            {
                if (hash1[i] != hash2[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// del is called only on a conflict, with the relative file name, and returns whether to
        /// overwrite the user copy. Its answer is not stored, but the new hash is, so the same
        /// change is not asked about again.
        /// </summary>
        public void Update(IEnumerable<string> files, Func<string, bool> del)
        {
            foreach (var file in files)
            {
                Log("Check File: " + file);
                string userFile = UserFile(file);
                string installFile = InstallFile(file);

                bool installExists = File.Exists(installFile);
                bool userExists = File.Exists(userFile);

                if (!installExists)
                {
                    Log(" File doesn't exist in install directory");
                    // Dropping the entry means a file that reappears later is treated as new.
                    hashDict.Remove(file);
                    continue;
                }
                else if (!userExists)
                {
                    // The directory is taken from the full user path, so it uses the same
                    // separator that UserFile inserts.
                    string userPath = Path.GetDirectoryName(userFile);
                    Log(" File doesn't exist in user directory, creating...");
                    if (!Directory.Exists(userPath))
                    {
                        Directory.CreateDirectory(userPath);
                    }
                    File.Copy(installFile, userFile);
                }

                long installFileTimestamp = File.GetLastWriteTime(installFile).ToFileTimeUtc();

                HashInfo hi = null;
                // A file seen for the first time is only recorded, so an existing user copy is
                // left untouched even if it differs from the install copy.
                if (hashDict.ContainsKey(file))
                {
                    hi = hashDict[file];
                }
                else
                {
                    Log(" File is new, hashing");
                    hashDict[file] = new HashInfo
                    {
                        Hash = Hash(installFile),
                        Timestamp = installFileTimestamp
                    };
                    continue;
                }

                bool replaceUserFile = false;

                // An unchanged timestamp skips hashing entirely. A changed timestamp with
                // identical content falls through without updating the stored timestamp, so that
                // file is hashed again on every run.
                if (installFileTimestamp == hi.Timestamp)
                {
                    continue;
                }

                byte[] currentInstallHash = Hash(installFile);

                if (!Same(currentInstallHash, hi.Hash))
                {
                    Log(" Install file has changed");
                    
                    byte[] currentUserHash = Hash(userFile);
                    // The stored hash belongs to the previous install version, so a mismatch here
                    // means the user edited their copy after it was last synced.
                    if (!Same(currentUserHash, hi.Hash))
                    {
                        Log(" User file has changed, conflict...");
                        replaceUserFile = del(file);
                    }
                    else
                    {
                        Log(" User file still fresh, updating...");
                        replaceUserFile = true;
                    }

                    // The new hash is recorded before the copy, so a failed copy is logged but not
                    // retried by later runs unless the install file changes again.
                    hashDict[file].Hash = currentInstallHash;
                    hashDict[file].Timestamp = installFileTimestamp;
                    
                    if (replaceUserFile)
                    {
                        Log(" Copy: " + installFile + " -> " + userFile);

                        try
                        {
                            File.Copy(installFile, userFile, true);
                        }
                        catch (Exception ex)
                        {
                            Log(" Copy failed: " + ex.Message);
                        }
                    }
                }
            }
        }

        public void SaveHashes()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("CopiedFiles");
            doc.AppendChild(root);

            foreach (string filename in hashDict.Keys)
            {
                XmlElement fileElement = doc.CreateElement("CopiedFile");
                XmlAttribute filenameAttribute = doc.CreateAttribute("Filename");
                XmlAttribute hashAttribute = doc.CreateAttribute("Hash");
                XmlAttribute timestampAttribute = doc.CreateAttribute("Timestamp");
                HashInfo info = hashDict[filename];

                filenameAttribute.Value = filename;
                string hashString = "";
                foreach (byte b in info.Hash)
                {
                    // Each byte is written as a decimal number after a colon; for example, bytes
                    // 10 and 255 give ":10:255".
                    hashString += ":" + b.ToString();
                }
                hashAttribute.Value = hashString;
                timestampAttribute.Value = info.Timestamp.ToString();

                fileElement.Attributes.Append(filenameAttribute);
                fileElement.Attributes.Append(hashAttribute);
                fileElement.Attributes.Append(timestampAttribute);
                root.AppendChild(fileElement);
            }

            // Overwrites any previous hash file.
            doc.Save(hashFileName);
        }

        public void LoadHashes()
        {
            // Always starts from an empty table, so a missing hash file means every file is
            // treated as new.
            hashDict = new Dictionary<string, HashInfo>();

            if (File.Exists(hashFileName))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, DTDs and external entities referenced in the file are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.Load(hashFileName);
                    XmlNodeList list = doc.SelectNodes("/CopiedFiles/CopiedFile");

                    foreach (XmlNode fileNode in list)
                    {
                        string filename = fileNode.Attributes["Filename"].Value;
                        string hashString = fileNode.Attributes["Hash"].Value;
                        long timestamp = long.Parse(fileNode.Attributes["Timestamp"].Value);
                        // RemoveEmptyEntries drops the empty piece before the leading colon, so
                        // ":10:255" yields 10 and 255.
                        string[] hashBytes = hashString.Split(new char[]{ ':' }, StringSplitOptions.RemoveEmptyEntries);
                        byte[] hash = new byte[hashBytes.Length];

                        for(int i = 0; i < hash.Length; i++)
                        {
                            hash[i] = byte.Parse(hashBytes[i]);
                        }

                        hashDict[filename] = new HashInfo() { Hash = hash, Timestamp = timestamp };
                    }
                }
                catch (Exception)
                {
                    Log("Error loading hash file, ignoring");
                    // Any malformed entry discards the whole table, including entries already
                    // read, so every file is treated as new.
                    hashDict.Clear();
                }
            }
        }
    }
}

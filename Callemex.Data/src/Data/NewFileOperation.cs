namespace Callemex.Data {
	using System;
	using System.Data.SqlClient;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Globalization;
	using System.Linq;
	using System.Management;
	using System.Net;
	using System.Net.Sockets;
	using System.Security;
	using System.Security.Policy;
	using System.Runtime.InteropServices;
	using System.Text;

	using Callemex.Properties;	//Resources

	/// <summary>
	/// Provides functions to support TKS-auto sse operations.
	/// </summary>
	public class NewFileOperation {
		internal string _projectPath;
		private string _projectName;

		/// <summary>
		/// Gets or sets the project path.
		/// </summary>
		public string ProjectPath {
			get { return _projectPath; }
			internal set { _projectPath = value; }
		}

		/// <summary>
		/// Gets or sets the project name.
		/// </summary>
		public string ProjectName {
			get { return _projectName; }
			internal set { _projectName = value; }
		}

		/// <summary>
		/// Gets the database file name.
		/// </summary>
		public string DatabaseFileName {
			get { return Path.Combine(ProjectDatabaseFolder, _projectName + ".mdf"); }
		}

		/// <summary>
		/// Gets the log file name.
		/// </summary>
		public string LogFileName {
			get { return Path.Combine(ProjectDatabaseFolder, _projectName + "_log.ldf"); }
		}

		/// <summary>
		/// Gets the project database folder path and name.
		/// </summary>
		public string ProjectDatabaseFolder {
			get { return Path.Combine(_projectPath, "ProjectDatabase"); }
		}

		#region --==Construction==--

		internal NewFileOperation(){ }

		/// <summary>
		/// Class constructor and initializer.
		/// </summary>
		/// <param name="projectFilePathName">Project file name with path</param>
		public NewFileOperation(string projectFilePathName) {
			if (string.IsNullOrEmpty(projectFilePathName))
				throw new InvalidDataException("Path string is empty.");
			_projectPath = Path.GetDirectoryName(projectFilePathName);
			_projectName = Path.GetFileNameWithoutExtension(projectFilePathName);
		}

		#endregion --==Construction==--

		/// <summary>
		/// Uncompresses the database folder.
		/// </summary>
		/// <exception cref="SseException">Thrown when the operation is not successful</exception>
		internal void UncompressProjectFolderIfNeeded() {
			if (!IsCompressedDatabaseFolder())
				return;
			try {
				UncompressDatabaseFolder();
			}
			catch (InvalidOperationException ex) {
				throw new SseException(SseExceptionValue.UnableToUncompressProjectDatabaseFolder, ex.Message, ex);
			}			
		}

		//<summary>
		//Determines whether the project database folder is compressed
		//</summary>
		internal bool IsCompressedDatabaseFolder() {
			// This throws if the ProjectDatabase folder does not exist. Callers reach it after the
			// auto-sse check has found both files in that folder.
			return (File.GetAttributes(ProjectDatabaseFolder) & FileAttributes.Compressed) == FileAttributes.Compressed;
		}

		/// <summary>
		/// Compresses the database folder.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">Thrown when the operation is not successful</exception>
		internal bool CompressDatabaseFolder() {
			bool success = false;
			// Backslashes are doubled because WMI object paths treat the backslash as an escape
			// character inside quoted key values.
			using (ManagementObject dir = new ManagementObject("Win32_Directory.Name=\"" + ProjectDatabaseFolder.Replace("\\", "\\\\") + "\"")) {
				try {
					// Call the method
					if ((Convert.ToUInt32(dir.InvokeMethod("Compress", null, null).Properties["ReturnValue"].Value, CultureInfo.InvariantCulture) == 0))
						success = true;
				}
				catch (Exception ) {
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, 
						Resources.UnableToCompressProjectDatabaseFolder, ProjectDatabaseFolder));
				}
			}
			if (!success)
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
					Resources.UnableToCompressProjectDatabaseFolder, ProjectDatabaseFolder));
			return success;
		}

		/// <summary>
		/// Uncompresses the database folder.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">Thrown when the operation is not successful</exception>
		internal bool UncompressDatabaseFolder() {
			bool success = false;
			using (ManagementObject dir = new ManagementObject("Win32_Directory.Name=\"" + ProjectDatabaseFolder.Replace("\\", "\\\\") + "\"")) {
				try {
					// Call the method
					if ((Convert.ToUInt32(dir.InvokeMethod("Uncompress", null, null).Properties["ReturnValue"].Value, CultureInfo.InvariantCulture) == 0))
						success = true;
				}
				catch {
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, 
						Resources.UnableToUncompressProjectDatabaseFolder, ProjectDatabaseFolder));
				}
			}
			if (!success)
				throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
					Resources.UnableToUncompressProjectDatabaseFolder, ProjectDatabaseFolder));
			return success;
		}

		//<summary>
		//Makes sure the project path in a format recognized by the server named instance
		//</summary>
		internal string ConvertToServerAccessProjectPath() {
			// This checks the database folder rather than _projectPath. Both share the same
			// prefix, so a UNC project path is returned unchanged.
			if (ProjectDatabaseFolder.Substring(0, 2) == "\\\\") {  //UNC path
				return _projectPath;
			}
			if (IsLocalDrive()) {
				_projectPath = SafeNativeMethods.GetRealPath(_projectPath);
				return _projectPath;
			}
			// An empty string comes back when the drive is not a mapped network drive.
			_projectPath = SafeNativeMethods.GetUncPathFromMappedDrive(_projectPath);
			return _projectPath;
		}

		internal bool IsLocalDrive() {
			if (string.IsNullOrEmpty(ProjectDatabaseFolder))
				return false;
            System.IO.DriveInfo di;
            try{
                di = new System.IO.DriveInfo(ProjectDatabaseFolder);
            }
            catch (System.ArgumentException) {
                return false;
            }

			// A path that DriveInfo rejects, such as a UNC path, throws ArgumentException and is
			// treated as not local.
			return (di.DriveType != DriveType.Network && di.DriveType != DriveType.NoRootDirectory);
		}

		internal string GetComputerName() {
			if (IsLocalDrive()) 
				return Environment.MachineName;
			else
				return GetActualComputerName(ProjectPath.TrimStart('\\').Split('\\')[0]);
		}

		internal static string GetActualComputerName(string computerName) {
			string serverComputerName = string.Empty;
			try {
				serverComputerName = Dns.GetHostEntry(computerName).HostName.Split('.')[0];
			}
			catch (ArgumentException) {
				// An unresolvable host gets a placeholder name that matches no server, so the
				// remote-instance branch is not taken.
				serverComputerName = "__Invalidhost";
			}
			catch (SocketException) {
				serverComputerName = "__Invalidhost";
			}
			return serverComputerName;
		}

		#region --==SseDatabaseFile==--

		/// <summary>
		/// Determines whether a project is an auto-sse project or not.
		/// </summary>
		/// <returns>True if the project is an auto-sse project</returns>
		public bool IsAutoSseProject() {
			return (File.Exists(DatabaseFileName) && File.Exists(LogFileName));
		}
		#endregion --==SseDatabaseFile==--

		#region --==DynamicDatabaseNameBuilding==--
		//The project name is used as a seed for a database name
		//If such a name exists, a suffix is appended, ie "_1". 
		//The name is the seed is repeatedly modified until a unique name is found.
		//The creation of the database is not done here so it only the name that is found
		internal static string GetUniqueDatabaseName(string serverName, string projectName) {
			// When projectName is empty the seed is empty, and names become "_1", "_2" and so on.
			string databaseName = ReplaceUnhandledCharacters(projectName);
			int suffix = 1;
			string newDatabaseName = ComposeDatabaseName(databaseName, suffix);
			// One server query runs per candidate, and the first unused suffix is returned.
			// Another process could take that name before the attach runs.
			while (IsDatabaseNameUsed(serverName, newDatabaseName))  
				newDatabaseName = ComposeDatabaseName(databaseName, ++suffix);
			return newDatabaseName;
		}

		private static string ComposeDatabaseName(string seedName, int suffix) {
			return seedName + "_" + suffix.ToString(CultureInfo.InvariantCulture);
		}

		private static string ReplaceUnhandledCharacters(string projectName) {
			if (string.IsNullOrEmpty(projectName))
				return string.Empty;
			
			StringBuilder sb = new StringBuilder();
			// A leading digit gets a 'D' prefix, so the name starts with a letter. For example,
			// "3d model" gives "D3d_model".
			if (char.IsDigit(projectName[0]))
				sb = sb.Append('D');

			sb.Append(projectName);
			for (int i = 0; i < sb.Length; i++) {
				if (!char.IsLetterOrDigit(sb[i]))
					sb[i] = '_';
			}
			return sb.ToString();
		}

		internal static bool IsDatabaseNameUsed(string ServerName, string databaseName) {
			string ConnectionString = CommandCompose.ConnectionStringForMaster(ServerName);
			string query = CommandCompose.IsDatabaseAttachedString(databaseName);
			return (CommandExecute.ExecuteQuery(ConnectionString, query).Count != 0);
		}
		#endregion --==DynamicDatabaseNameBuilding==--

		#region --==DatabaseStatus==--

		internal bool IsDatabaseAttached(string serverName) {
			return !string.IsNullOrEmpty(FindDatabaseNameByDatabaseFile(serverName));
		}

		private string FindDatabaseNameByDatabaseFile(string server) {	
			string ConnectionString = CommandCompose.ConnectionStringForMaster(server);
			string queryFilesString = CommandCompose.FindDatabaseNameByMdfFile(DatabaseFileName);
			return CommandExecute.ExecuteQuery(ConnectionString, queryFilesString).FirstOrDefault();
		}

		#endregion --==DatabaseStatus
	}

    internal static class SafeNativeMethods {
        [DllImport("kernel32.dll", EntryPoint = "QueryDosDevice", CharSet = CharSet.Unicode, ThrowOnUnmappableChar = true)]
        internal static extern uint QueryDosDevice(string deviceName, StringBuilder targetPath, int ucchMax);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct UNIVERSAL_NAME_INFO {
            internal string universalName;
        }

        [DllImport("mpr.dll", EntryPoint = "WNetGetUniversalName", CharSet = System.Runtime.InteropServices.CharSet.Unicode, ThrowOnUnmappableChar = true)]
        internal static extern int WNetGetUniversalName(string localPath, int infoLevel, ref UNIVERSAL_NAME_INFO lpBuffer, ref int bufferSize);
        [global::System.Runtime.InteropServices.DllImportAttribute("mpr", EntryPoint = "WNetGetUniversalName", CharSet = System.Runtime.InteropServices.CharSet.Unicode, ThrowOnUnmappableChar = true)]
        internal static extern int WNetGetUniversalName(string localPath, int infoLevel, global::System.IntPtr buffer, ref int bufferSize);

        // possible return values
        private const int NoError = 0;
        private const int ErrorMoreData = 234;
        private const int ErrorNotConnected = 2250;
        private const int UniversalNameInfoLevel = 1; // return UNC with local path
        private const string VirtualDriveIndentifier = @"\??\";

        internal static string GetUncPathFromMappedDrive(string projectPath) {
            UNIVERSAL_NAME_INFO NI;
            NI = new UNIVERSAL_NAME_INFO();
            // The first call uses a buffer the size of the struct. ErrorMoreData returns the
            // needed size, and the call is then repeated into unmanaged memory of that size.
            int size = Marshal.SizeOf(NI);
            int ret = WNetGetUniversalName(projectPath, UniversalNameInfoLevel, ref NI, ref size);
            if (ret == ErrorMoreData) {
                IntPtr buffer = Marshal.AllocHGlobal(size);
                try {
                    ret = WNetGetUniversalName(projectPath, UniversalNameInfoLevel, buffer, ref size);
                    if (ret == NoError)
                        NI = (UNIVERSAL_NAME_INFO)Marshal.PtrToStructure(buffer, typeof(UNIVERSAL_NAME_INFO));
                }
                finally {
                    Marshal.FreeHGlobal(buffer);
                }
            }
            // Any failure, including ErrorNotConnected, gives an empty string rather than an
            // exception.
            projectPath = ret == NoError ? NI.universalName : string.Empty;
            return projectPath;
        }

        internal static string GetRealPath(string path) {
            string dosPath = path;
            const int MAX_PATH = 250;
            StringBuilder tagetPath = new StringBuilder(MAX_PATH);
            // The drive root without its trailing backslash, such as "S:", is the device name
            // QueryDosDevice expects.
            if (QueryDosDevice(Path.GetPathRoot(dosPath).TrimEnd('\\', ' '), tagetPath, MAX_PATH) > 0) {
                // A target starting \??\ marks a substituted drive. For example, with S: mapped to
                // \??\C:\work, the path S:\p becomes C:\work\p.
                if (tagetPath.ToString().Contains(VirtualDriveIndentifier)) {
                    dosPath = Path.Combine(tagetPath.ToString().Remove(0, 4), dosPath.Replace(Path.GetPathRoot(dosPath), ""));
                }
            }
            return dosPath;
        }
    }
}

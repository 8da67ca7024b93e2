/*
 * Attaches a project's database files to a SQL Server instance and detaches them again. The
 * constructor reads the server and database names from the project settings. Attach then
 * uncompresses the database folder and rewrites the project path and server name so the server can
 * reach the files. It checks that the server is running and looks for a database already using the
 * project's .mdf; only if none exists does it attach one under a fresh unique name. ServerName,
 * DatabaseName and ProjectPath are shared state changed along this path, so each query depends on
 * the steps before it. After a new attach, the project's .tksx and .xml files are rewritten with
 * the server and database names now in use.
 */
namespace Callemex.Data {
	using System;
	using Callemex.Configuration ;
	using System.Data;
	using System.Data.SqlClient;
	using System.Diagnostics.CodeAnalysis;
	using System.IO;
	using System.Linq;
	using System.Security;
	using System.ServiceProcess;
	using System.Text;
	using Callemex.Properties;

	/// <summary>
	/// Provides functions to support TKS-auto sse operations.
	/// </summary>
	public class NewAutoSse {
		private string _serverName;
		private string _databaseName;
		private NewFileOperation _fileOperation;
		/// <summary>
		/// Windows service name that CheckLocalServerIsRunning looks up on this machine.
		/// </summary>
		private const string _CallemexKingdomService = "MSSQL$SMTKINGDOM";
		private const string _local = "(local)";
		private const string _dot = ".";
		private string _projectPath;
		/// <summary>
		/// Constructor argument kept as given, so the .tksx and .xml paths can still be derived
		/// after ProjectPath has been rewritten.
		/// </summary>
		private string _originalProjectFile;

		/// <summary>
		/// Gets the server name.
		/// </summary>
		public string ServerName {
			get { return _serverName; }
			internal set { _serverName = value; }
		}

		/// <summary>
		/// Gets the database name as it exists on the server.
		/// </summary>
		public string DatabaseName {
			get { return _databaseName; }
			internal set { _databaseName = value; }
		}

		internal NewFileOperation FileOperation {
			get { return _fileOperation; }
		}

		internal string ProjectPath {
			get { return _projectPath; }
			set { _projectPath = value; }
		}

		/// <summary>
		/// The name lives on the NewFileOperation, so it can only be read or set once Initialize
		/// has created _fileOperation.
		/// </summary>
		internal string ProjectName {
			get { return _fileOperation.ProjectName; }
			set { _fileOperation.ProjectName = value; }
		}

		/// <summary>
		/// Leaves _fileOperation null; any member that reaches it throws a NullReferenceException
		/// until Initialize runs.
		/// </summary>
		internal NewAutoSse() { }

		/// <summary>
		/// Attaches and prepares the project database.
		/// </summary>
		public virtual void Attach() {
			// A project counts as auto-sse only when both the .mdf and the _log.ldf exist in its
			// ProjectDatabase folder; otherwise Attach does nothing.
			if (!IsAutoSseProject())
				return;

			CheckDatabaseFolderUncompressed();
			AdjustProjectPath_ServerName();	//Required prior to calling IsLocalInstance, GetDataFileName, etc.

			CheckServerIsRunning(); //Must be called after AdjustProjectPath_ServerName.

			// IsDatabaseAttached also sets DatabaseName to the name the server already uses for
			// this .mdf, so the read-write check queries that database.
			if (IsDatabaseAttached()) {
				CheckIfDatabaseIsReadWritable();	//Throw exception if project database folder is read only.
				return;
			}

			AttachDatabase();

			// The second lookup confirms the attach and re-reads the name from the server. If it
			// finds nothing, Attach returns without touching the project files.
			if (IsDatabaseAttached()) {
				CheckIfDatabaseIsReadWritable();	//Throw exception if project database folder is read only.

				UpdateProjectXmlAndTksxFiles();
			}
		}

		internal void CheckIfDatabaseIsValid() {
			if (CommandExecute.IsProjectDatabaseValid(ServerName, DatabaseName)) 
				return;

			throw new SseException(SseExceptionValue.InvalidDatabase);
		}

		internal void CheckIfDatabaseIsReadWritable() {
			if (IsDatabaseReadWrite())
				return;

			// Detaches before throwing, so a read-only database is not left attached.
			Detach();

			throw new ReadOnlyException();
		}

		/// <summary>
		/// Detaches the project database.
		/// </summary>
		public virtual void Detach() {
			if (!IsAutoSseProject())
				return;

			if (!NewFileOperation.IsDatabaseNameUsed(ServerName, DatabaseName))
				return;	//No need to clean up

			// Clears this process's connection pools before the check, so its own pooled
			// connections are released first.
			SqlConnection.ClearAllPools();

			// AnyOtherConnectionToDatabase throws SseException with MoreConnections when others
			// are connected, so Detach throws rather than returns in that case.
			if (AnyOtherConnectionToDatabase())
				return;

			DetachDatabaseByForce();
		}
		#region PublicFunctions
		/// <summary>
		/// Determines whether a project is an auto-sse project or not.
		/// </summary>
		/// <returns>True if the project is an auto-sse project</returns>
		public bool IsAutoSseProject() {
			return _fileOperation.IsAutoSseProject();
		}

		/// <summary>
		/// Determines whether Sql Express locally installed or not.
		/// </summary>
		/// <returns>True if the Sql Express is locally installed</returns>
		public static bool IsLocalSseInstalled() {
			// Only ServerNotInstalled yields false. A stopped service raises
			// SqlServerIsNotRunning, which is caught and still yields true. Exceptions other than
			// SseException propagate.
			try {
				CheckLocalServerIsRunning();
			}
			catch(SseException e) {
				if (e.Value == SseExceptionValue.ServerNotInstalled)
					return false;
			}
			return true;
		}

		#endregion PublicFunctions

		internal string GetUniqueDatabaseName(string projectName) {
			return NewFileOperation.GetUniqueDatabaseName(ServerName, projectName);
		}

		internal bool IsDatabaseAttached() {
			return !string.IsNullOrEmpty(FindDatabaseNameByDatabaseFile());
		}

		/// <summary>
		/// ProjectPath first becomes server-reachable: a UNC path is kept, a mapped drive becomes
		/// UNC, and a local drive is resolved to its real path. For a network path, suppose the
		/// server is "(local)", "." or the share's host. Then the share's host becomes the server.
		/// For example, \\pc1\proj with "(local)\SMTKINGDOM" gives "pc1\SMTKINGDOM", and the path
		/// becomes pc1's own local path. For a local drive, a server on another machine is replaced
		/// by "(local)\SMTKINGDOM".
		/// </summary>
		internal string AdjustProjectPath_ServerName() {
			ProjectPath = _fileOperation.ConvertToServerAccessProjectPath();
			if (!_fileOperation.IsLocalDrive()) {
				string pathComputerName = _fileOperation.GetComputerName();
				// The text before the first backslash: "(local)\SMTKINGDOM" gives "(local)", and a
				// name without an instance gives the whole name.
				string serverComputerName = ServerName.Split('\\')[0];	//Handle (local)\SMTKINGDOM
				// Uses Contains here, unlike IsLocalInstance, which needs an exact match.
				if (serverComputerName.ToUpperInvariant().Contains(_local.ToUpperInvariant()) ||	//(local)
					string.Compare(serverComputerName, _dot, StringComparison.OrdinalIgnoreCase) == 0 || //Dot
					string.Compare(serverComputerName, pathComputerName, StringComparison.OrdinalIgnoreCase) == 0)  {
					ServerName = Path.Combine (pathComputerName, "SMTKINGDOM");
					// The new server must be reachable before it is asked to map the share to a
					// local path.
					CheckServerIsRunning();
					ProjectPath = GetLocalPathFromShareName();
				}
			}
			else {
				ProjectPath = SafeNativeMethods.GetRealPath(_fileOperation.ProjectPath);
				if (!IsLocalInstance())
					ServerName = Path.Combine(_local, "SMTKINGDOM");
			}
			return ProjectPath;
		}

		internal void CheckDatabaseFolderUncompressed() {
			_fileOperation.UncompressProjectFolderIfNeeded();
		}

		internal void CheckServerIsRunning() {
			if (IsLocalInstance()) {
				CheckLocalServerIsRunning();
				return;
			}
			CheckNetworkServerIsRunning();
		}

		private void CheckNetworkServerIsRunning() {
			CommandExecute.TryOpen(CommandCompose.ConnectionStringForMaster(ServerName));
		}

		/// <summary>
		/// Reading Status throws InvalidOperationException when the service does not exist, which
		/// is reported as ServerNotInstalled. Any status other than Running gives
		/// SqlServerIsNotRunning. The controller is disposed in every case.
		/// </summary>
		internal static void CheckLocalServerIsRunning() {
			string machineName = Environment.MachineName;
			ServiceController controller = new ServiceController(_CallemexKingdomService, machineName);
			try {
				if (controller.Status == ServiceControllerStatus.Running)
					return;
			}
			catch (InvalidOperationException) {
				throw new SseException(SseExceptionValue.ServerNotInstalled, Resources.ServerNotInstalled);
			}
			finally {
				controller.Dispose();
			}
			throw new SseException(SseExceptionValue.SqlServerIsNotRunning, Resources.ServerIsNotRunning);
		}

		internal bool IsLocalInstance() {
			return IsLocalInstance(ServerName);
		}

		/// <summary>
		/// The computer part is compared case-insensitively with the machine name, "." and
		/// "(local)". For example, "PC1\SMTKINGDOM" on PC1 is local, while "PC2\SMTKINGDOM" on PC1
		/// is not.
		/// </summary>
		internal static bool IsLocalInstance(string serverName) {
			string computerName = serverName.Split('\\')[0];
			if (computerName.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
				return true;
			string[] localNames = new string[] { _dot, _local };
			foreach (string localName in localNames) {
				if (computerName.Equals(localName, StringComparison.OrdinalIgnoreCase))
					return true;
			}
			return false;
		}

		/// <summary>
		/// If the query returns no rows, this returns empty and leaves DatabaseName unchanged;
		/// otherwise the first row becomes DatabaseName.
		/// </summary>
		internal string FindDatabaseNameByDatabaseFile() {	
			string ConnectionString = CommandCompose.ConnectionStringForMaster(ServerName);
			string queryFilesString = CommandCompose.FindDatabaseNameByMdfFile(GetDataFileName());
			var queryRows = CommandExecute.ExecuteQuery(ConnectionString, queryFilesString);
			if (queryRows.Count == 0)
				return string.Empty;
			DatabaseName = queryRows.FirstOrDefault();
			return DatabaseName;
		}

		internal void AttachDatabase() {
			// The name is derived from the project name. For example, "2019 plan" becomes
			// "D2019_plan_1", or "D2019_plan_2" if the first is already on the server.
			DatabaseName = GetUniqueDatabaseName(ProjectName);
			string ConnectionString = CommandCompose.ConnectionStringForMaster(ServerName);
			string attachString = CommandCompose.AttachString2(DatabaseName, GetDataFileName(), GetLogFileName());
			CommandExecute.ExecuteNonQuery(ConnectionString, attachString);
		}

		internal string GetLogFileName() {
			return Path.Combine(Path.Combine(ProjectPath, "ProjectDatabase"), ProjectName + "_log.ldf");
		}

		internal string GetDataFileName() {
			// With ProjectPath C:\P and ProjectName Job, this gives C:\P\ProjectDatabase\Job.mdf.
			// These are the same files IsAutoSseProject checks for.
			return Path.Combine(Path.Combine(ProjectPath, "ProjectDatabase"), ProjectName + ".mdf");
		}

		internal string GetLocalPathFromShareName() {
            // Expects a UNC path. For \\pc1\share\a\b, the pieces are pc1 and share. The offset is
            // 3+3+5=11, covering two leading backslashes, pc1, a separator and share, which leaves
            // "a\b". If the server maps "share" to D:\S, the result is D:\S\a\b. An empty mapping
            // throws InvalidOperationException.
            string[] unixPieces = _fileOperation.ProjectPath.TrimStart('\\').Split('\\');
            string computer = unixPieces[0];
            string shareName = unixPieces[1];
            int shareNamePathLength = 3 + computer.Length + shareName.Length;
            string actualPathName = _fileOperation.ProjectPath.Substring(shareNamePathLength).Trim('\\');
            string localPath = CommandExecute.GetLocalPathFromShareName(ServerName, shareName);
            if (string.IsNullOrEmpty(localPath))
                throw new InvalidOperationException();

            return Path.Combine(localPath, actualPathName.TrimStart('\\'));
		}

		internal void DetachDatabase() {
			string ConnectionString = CommandCompose.ConnectionStringForMaster(ServerName);
			string detachString = CommandCompose.DetachString(DatabaseName);
			CommandExecute.ExecuteNonQuery(ConnectionString, detachString);
		}

		internal void DetachDatabaseByForce() {
			string ConnectionString = CommandCompose.ConnectionStringForMaster(ServerName);
			string detachString = CommandCompose.DetachByForceString(DatabaseName);
			CommandExecute.ExecuteNonQuery(ConnectionString, detachString);
		}

        internal bool AnyOtherConnectionToDatabase() {
            string ConnectionString = CommandCompose.ConnectionStringForMaster(ServerName);
            string ExecuteString = CommandCompose.WhoElseLoggedInString(DatabaseName);
            string whoElse = CommandExecute.WhoElseUsingTheDatabase(ConnectionString, ExecuteString);
            if (string.IsNullOrEmpty(whoElse))
                return false;
            throw new SseException(SseExceptionValue.MoreConnections, whoElse);
        }

		internal bool IsDatabaseReadWrite() {
			string ConnectionString = CommandCompose.ConnectionStringForMaster(ServerName);
			string isDatabaseReadOnlyString = CommandCompose.IsDatabaseReadOnlyString(DatabaseName);
            // The query's first value is true when the database is read-only, so it is negated.
            return !Convert.ToBoolean(CommandExecute.ExecuteQuery(
				ConnectionString, 
				isDatabaseReadOnlyString)[0], System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Unlike Detach, this skips the check for other connections. IsDatabaseAttached also
		/// refreshes DatabaseName from the .mdf lookup.
		/// </summary>
		internal void DetachByForce() {
			if (!IsAutoSseProject())
				return;

			if (!IsDatabaseAttached())
				return;

			SqlConnection.ClearAllPools();
			DetachDatabaseByForce();
		}
        #region --==Construction==--

		/// <summary>
		/// Class constructor and initializer.
		/// </summary>
		/// <param name="projectFileNamePath">Project file name with path</param>
        public NewAutoSse(string projectFileNamePath) {
			_originalProjectFile = projectFileNamePath;
			if (string.IsNullOrEmpty(projectFileNamePath))
				throw new ArgumentNullException(Resources.FileNotFoundExceptionMessage + "\n\tA TKS project file must be specified.");

			Initialize(projectFileNamePath);
		}

        internal void Initialize(string projectFileNamePath) {
			_fileOperation = new NewFileOperation(projectFileNamePath);
			ProjectPath = Path.GetDirectoryName(projectFileNamePath);
			ProjectName = Path.GetFileNameWithoutExtension(projectFileNamePath);
			// For projects that are not auto-sse, ServerName and DatabaseName stay null.
			if (!_fileOperation.IsAutoSseProject())
				return;
			ProjectTksx tksx = ProjectXmlUtils.GetProjectTksx(ProjectXmlUtils.GetProjectXmlFilePath(projectFileNamePath));

			ServerName = tksx.DatabaseInfo.DataSource;
			DatabaseName = tksx.DatabaseInfo.InitialCatalog;
		}

        #endregion --==Construction==--

		internal void UpdateProjectXmlAndTksxFiles() {
			ProjectTksx p = ProjectXmlUtils.GetProjectTksx(ProjectXmlUtils.GetProjectXmlFilePath(_originalProjectFile));
			
			// Nothing is rewritten when both stored names already match, ignoring case.
			if (string.Equals(p.DatabaseInfo.InitialCatalog, DatabaseName, StringComparison.OrdinalIgnoreCase)
				&& string.Equals(p.DatabaseInfo.DataSource, ServerName, StringComparison.OrdinalIgnoreCase))
				return;

			// The XML is patched as text, matching only the element content that follows ">". Only
			// the data source and the catalog are replaced here, matching the .tksx.
			string oldConnectAttribute = ">" + p.DatabaseInfo.DataSource + "</Connect";
			string newConnectAttribute = ">" + ServerName + "</Connect";
			string oldDatabaseAttribute = ">" + p.DatabaseInfo.InitialCatalog + "</Database";
			string newDatabaseAttribute = ">" + DatabaseName + "</Database";
			p.DatabaseInfo.DataSource = ServerName;
			p.DatabaseInfo.InitialCatalog = DatabaseName;
			// The .tksx is written from the updated object. The .xml is patched afterwards as
			// text.
			ProjectTksx.WriteTksxFile(p, Path.ChangeExtension(_originalProjectFile, ".tksx"));
			StringBuilder sb;
			using (StreamReader sr = new StreamReader(Path.ChangeExtension(_originalProjectFile, ".xml"))) {
				sb = new StringBuilder(sr.ReadToEnd());
				sb.Replace(oldConnectAttribute, newConnectAttribute);
				sb.Replace(oldDatabaseAttribute, newDatabaseAttribute);
			}
			// The reader has been closed by this point, so the same .xml file can be reopened for
			// writing.
			using (StreamWriter sw = new StreamWriter(Path.ChangeExtension(_originalProjectFile, ".xml"))) {
				sw.Write(sb.ToString());
			}
		}
	}
}

namespace Callemex.Data
{
    /// <summary>
    /// Manages attaching and detaching the database of an Auto SSE project.
    /// </summary>
    public class AutoSseManager : NewAutoSse
    {
        public AutoSseManager(string projectPath) : base(projectPath)
        {

        }

        /// <summary>
        /// Gets the server connection string.
        /// </summary>
        public string ConnectionString { get { return CommandCompose.ConnectionString(ServerName, DatabaseName); } }

        #region Public Methods

        private bool IsInitialized { get; set; }
        /// <summary>
        /// Initializes the Auto SSE process.
        /// </summary>
        public void Initialize()
        {
            // Cleared first so that a failed check leaves the manager marked uninitialised and
            // Attach will run Initialize again.
            IsInitialized = false;  // Reset; If exception is thrown then Initialize failed.
            if (!IsAutoSseProject())
            {
                throw new SseException(Callemex.Properties.Resources.NotAutoSSEProject);
            }

            // Path and server name are adjusted before the server check, which therefore contacts
            // the adjusted server.
            AdjustProjectPath_ServerName();
            CheckServerIsRunning();
            IsInitialized = true;

        }

        /// <summary>
        /// Attaches the database that is specified in the auto sse file
        /// </summary>
        public override void Attach()
        {
            // Initialize happens lazily on the first Attach; it throws SseException if the project
            // is not an Auto SSE project.
            if (!IsInitialized)
            {
                Initialize();
            }

            // Attaching a database that is already attached throws rather than attaching it twice.
            if (IsDatabaseAttached())
            {
                throw new SseException(Callemex.Properties.Resources.DatabaseAttached);
            }

            CheckDatabaseFolderUncompressed();
            AttachDatabase();
        }

        /// <summary>
        /// Detaches the database that is attached already
        /// </summary>
        public override void Detach()
        {
            // Always detaches by force, with no Initialize and no attached check, so other
            // connections are rolled back.
            DetachDatabaseByForce();
        }
        #endregion
    }
}

/*
 * Holds the profile folder fixed at construction and derives the installation and database
 * folders. Resolving a well's save path creates its folder on disk, unlike the load-side methods
 * in FilePath.Folders.cs.
 */
using FENVITEC.IP.API.Services;

namespace FENVITEC.IP.Services
{
    /// <summary>The program's folders, as the start-up found them.</summary>
    public partial class FilePath : IFilePath
    {
        public FilePath(string applicationProfilePath)
        {
            ApplicationProfilePath = applicationProfilePath;
        }

        public string ApplicationProfilePath { get; private set; }

        public string ResolveApplicationFilePath(string fileName, bool ignoreMissingProfileFolder)
        {
            return System.IO.Path.Combine(ApplicationProfilePath, fileName);
        }

        public string ApplicationInstallationPath
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>The connection of the database that is open: for a file-based one, its folder.</summary>
        public string DatabasePath
        {
            get
            {
                // The factory is looked up in the service container on every read, giving null
                // when there is no factory or no connected database.
                var factory = Services.Instance.GetService<FENVITEC.IP.API.IDatabaseFactory>();
                var database = factory == null ? null : factory.GetConnectedDatabase();
                return database == null ? null : database.ConnectionString;
            }
        }

        /// <summary>A well's number in a session is its database number, so both resolve alike.</summary>
        public string ResolveWellSaveFilePath(string fileName, int wellNumber)
        {
            return ResolveWellSaveFilePathWithDBNumber(fileName, wellNumber);
        }

        public string GetWellSavePath(FENVITEC.IP.API.IWell well)
        {
            // Resolves a placeholder file name and keeps its folder, so the well's save folder is
            // created as a side effect. Database number 0 gives SavePath itself.
            return System.IO.Path.GetDirectoryName(ResolveWellSaveFilePathWithDBNumber("_", well.DatabaseNumber));
        }

        public string ResolveWellSaveFilePathWithDBNumber(string fileName, int databaseNumber)
        {
            string folder = System.IO.Path.Combine(SavePath, databaseNumber > 0 ? "Well" + databaseNumber : "");
            // CreateDirectory also creates missing parent folders and does nothing when the folder
            // already exists.
            System.IO.Directory.CreateDirectory(folder);
            return System.IO.Path.Combine(folder, fileName);
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Kernel.Database;

namespace FENVITEC.IP.Project
{
    public delegate void FoundIpProjectEventHandler(string path);

    /// <summary>
    /// Finds the IP databases (folders holding wells of a file-based database) in a folder and
    /// all the folders below it.
    /// </summary>
    public class IpProjectFinder
    {
        /// <summary>Raised on the searching thread for each database found, with its folder.</summary>
        public event FoundIpProjectEventHandler FoundIpProjectEvent;

        /// <summary>Adds each database found below path to projects; folders that cannot be read are passed over.</summary>
        public void FindIpProjects(string path, ConcurrentBag<string> projects)
        {
            if (new FileBasedDatabaseAccess(path).GetWellIds().Any())
            {
                projects.Add(path);
                FoundIpProjectEvent?.Invoke(path);
            }
            string[] folders;
            try
            {
                folders = Directory.GetDirectories(path);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return;
            }
            foreach (string folder in folders)
                FindIpProjects(folder, projects);
        }
    }

    public partial class ProjectManager
    {
        /// <summary>The connection of the database opened last through the API, while it is open; null when none is.</summary>
        public IDatabaseConnection LoadedDatabase
        {
            get { return FileDatabase.Connected == null ? null : FileDatabase.Connected.Connection; }
        }
    }
}

namespace FENVITEC.IP.Kernel.Database
{
    public partial class FileDatabase
    {
        internal FENVITEC.IP.API.IDatabaseConnection Connection
        {
            get { return connection; }
        }
    }
}

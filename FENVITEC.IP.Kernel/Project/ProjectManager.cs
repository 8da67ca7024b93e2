using System;
using FENVITEC.IP.Database;

namespace FENVITEC.IP.Project
{
    /// <summary>
    /// The project this session works on: the database that is open. Its well operations go to
    /// that database.
    /// </summary>
    public partial class ProjectManager
    {
        private static readonly ProjectManager instance = new ProjectManager();
        private IDatabaseAccess database;

        public static ProjectManager Instance
        {
            get { return instance; }
        }

        /// <summary>The open database; throws when none is open.</summary>
        public IDatabaseAccess Database
        {
            get
            {
                var current = database;
                if (current == null)
                    throw new InvalidOperationException("No database is open.");
                return current;
            }
        }

        public void OpenDatabase(IDatabaseAccess databaseAccess)
        {
            database = databaseAccess;
        }

        /// <summary>Forgets the database if it is the open one.</summary>
        public void CloseDatabase(IDatabaseAccess databaseAccess)
        {
            if (database == databaseAccess)
                database = null;
        }

        /// <summary>False, with the reason in message, when the well is locked by someone else.</summary>
        public bool CanWellBeLocked(int wellId, ref string message)
        {
            return Database.CanWellBeLocked(wellId, ref message);
        }

        public bool BeginTransaction(int wellId, out IDatabaseSession session, TimeoutBehaviour timeoutBehaviour)
        {
            return Database.BeginTransaction(wellId, out session, timeoutBehaviour);
        }

        /// <summary>The well's named object, such as "DatabaseVersion" or "WellSecurity", or null.</summary>
        public byte[] GetMiscObject(IDatabaseSession session, string objectName)
        {
            return Database.GetMiscObject(session, objectName);
        }
    }
}

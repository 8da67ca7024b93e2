using System;
using System.Collections.Generic;
using BinObject;
using FENVITEC.IP.API;
using WellAccessLevel = AppConstants.Well.WellAccessLevel;

namespace FENVITEC.IP.Project
{
    /// <summary>
    /// The security record kept in a well's data file (its "WellSecurity" object): the owner, the
    /// access that every user has, and the access of named users. The owner may always write.
    /// Record layout: owner, all users' level, count, then each user's name and level.
    /// </summary>
    public class TWellSecurity : IWellSecurity
    {
        private readonly Dictionary<string, WellAccessLevel> users = new Dictionary<string, WellAccessLevel>(StringComparer.OrdinalIgnoreCase);

        public TWellSecurity(string owner, WellAccessLevel allUsersAccessLevel)
        {
            Owner = owner;
            AllUsersAccessLevel = allUsersAccessLevel;
        }

        public string Owner { get; private set; }

        public WellAccessLevel AllUsersAccessLevel { get; private set; }

        /// <summary>The database the record was read from, or null for a new record.</summary>
        public string DatabasePath { get; private set; }

        public void SetUserAccessLevel(string userName, WellAccessLevel accessLevel)
        {
            users[userName] = accessLevel;
        }

        public WellAccessLevel GetCurrentUsersAccessLevel()
        {
            string user = Environment.UserName;
            if (string.Equals(user, Owner, StringComparison.OrdinalIgnoreCase))
                return WellAccessLevel.Write;
            WellAccessLevel level;
            return users.TryGetValue(user, out level) ? level : AllUsersAccessLevel;
        }

        /// <summary>Reads the record of a well of the database at path from its binary object.</summary>
        public static TWellSecurity ReadFromDataFile(string path, TbinObj buffer)
        {
            var security = new TWellSecurity(buffer.ReadString(), (WellAccessLevel)buffer.ReadInteger());
            security.DatabasePath = path;
            int count = buffer.ReadInteger();
            for (int i = 0; i < count; i++)
                security.users[buffer.ReadString()] = (WellAccessLevel)buffer.ReadInteger();
            return security;
        }

        public void WriteToDataFile(TbinObj buffer)
        {
            buffer.WriteString(Owner);
            buffer.WriteInteger((int)AllUsersAccessLevel);
            buffer.WriteInteger(users.Count);
            foreach (var user in users)
            {
                buffer.WriteString(user.Key);
                buffer.WriteInteger((int)user.Value);
            }
        }
    }
}

/*
 * Administers SQL Server security for the project database. It decides whether the caller is an
 * administrator, creates roles whose grants come from table-permission bitmasks, creates Windows
 * logins and maps them to users, and moves users between roles. Each operation opens its own
 * SecurityContext on Accessor.EfConnection and issues raw T-SQL: lookups pass SqlParameters, while
 * DDL concatenates bracket-quoted names. Role and table names can carry a "T<prefix>_" segment
 * taken from Accessor.TksPrepend. The interface members are implemented explicitly and called back
 * through Scripts, so one member can reuse another. Role assignment and revocation return false
 * unless the caller passes the administrator check.
 */
using GARRALIN.Security.Data;
using GARRALIN.Security.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Principal;
using ASE = System.StringComparison;

namespace GARRALIN.Security.Accessor
{
    /// <summary>
    /// The explicit interface members cannot be called on the class type directly. They are reached
    /// through Scripts or through an IAdministratorScripts reference.
    /// </summary>
    internal class SqlAdministratorScripts : IAdministratorScripts
    {
        /// <summary>
        /// Supplies EfConnection, TksPrepend and GetContext. Every query in this class depends on
        /// it.
        /// </summary>
        internal SecurityAccessor Accessor;

        /// <summary>
        /// Set to this by the constructor, so the explicit interface members can be called from
        /// within the class.
        /// </summary>
        internal IAdministratorScripts Scripts;

        /// <summary>
        /// Only GetAllDbRoles reads this prefix. Role names and table names built elsewhere use
        /// Accessor.TksPrepend instead.
        /// </summary>
        internal string Prepend = string.Empty;

        internal SqlAdministratorScripts(SecurityAccessor accessor, string prepend)
            : base()
        {
            this.Prepend = prepend;
            this.Accessor = accessor;
            this.Scripts = this;
        }

        /// <summary>
        /// First checks for sysadmin membership. If that does not succeed, it requires both
        /// securityadmin at server level and db_owner in the current database.
        /// </summary>
        bool IAdministratorScripts.IsServerAdministrator()
        {
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                string username = this.Scripts.GetCurrentDbUser();
                string sql1 = "select role.name from sys.server_role_members join sys.server_principals as role on sys.server_role_members.role_principal_id = role.principal_id join sys.server_principals as member on sys.server_role_members.member_principal_id = member.principal_id where role.name = 'sysadmin' and member.name = @param2";

                string val = "true";

                try
                {
                    // A non-empty role name means the current login is listed as a sysadmin
                    // member.
                    val = context.Database.SqlQuery<string>(sql1, new SqlParameter("@param2", username)).FirstOrDefault();

                }
                catch (SqlException se)
                {
                    // If the server_role_members view is unavailable, this counts as not sysadmin
                    // and control falls through to the second check. Any other SqlException is
                    // rethrown.
                    val = null;
                    if (se.Message != "Invalid object name 'sys.server_role_members'.")
                        throw se;
                }

                if (!string.IsNullOrWhiteSpace(val))
                    return true;

                string sql2 = @"select IS_SRVROLEMEMBER('securityadmin')";
                string sql3 = @"select IS_MEMBER('db_owner')";

                int val2 = context.Database.SqlQuery<int>(sql2, new object[0]).FirstOrDefault();
                int val3 = context.Database.SqlQuery<int>(sql3, new object[0]).FirstOrDefault();

                // Only a result of 1 from both functions counts. Any other value, such as 0, gives
                // false.
                if (val2 == 1 && val3 == 1)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// The existing roles are read before the context is opened. A role is dropped only if it
        /// both exists and appears in the given collection; names in the collection that do not
        /// exist are ignored.
        /// </summary>
        void IAdministratorScripts.DropKingdomRoles(Collection<string> roles)
        {
            IEnumerable<string> allDbRoles = this.Scripts.GetAllDbRoles();

            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                foreach (string role in allDbRoles)
                    if (roles.Contains(role))
                    {
                        // EscapeIdentifier keeps the role name inside one bracketed identifier.
                        var sql = @"DROP ROLE [" + EscapeIdentifier(role) + "]";
                        context.Database.ExecuteSqlCommand(sql, new object[0]);
                    }
            }
        }

        #region bool IAdministratorScripts.IsProjectAdministrator() {

        /// <summary>
        /// Checks the login returned by ORIGINAL_LOGIN(), not the Windows identity of the process.
        /// </summary>
        bool IAdministratorScripts.IsProjectAdministrator()
        {
            string username = this.Scripts.GetCurrentDbUser();
            return this.Scripts.IsProjectAdministrator(username);
        }

        #endregion

        #region bool IAdministratorScripts.IsProjectAdministrator(string username) {

        bool IAdministratorScripts.IsProjectAdministrator(string username)
        {
            string tksAdmin = "TksAdmin";
            // GetRoleName adds the project prefix, so this checks the project's own TksAdmin role.
            return this.Scripts.IsAssignedRole(username, tksAdmin);
        }

        #endregion

        #region bool IAdministratorScripts.IsMyself(string username) {

        bool IAdministratorScripts.IsMyself(string username)
        {
            // The comparison is ordinal and ignores case. It compares the process's Windows
            // account name, which can differ from the SQL login used by the connection.
            return string.Compare(WindowsIdentity.GetCurrent().Name, username, ASE.OrdinalIgnoreCase) == 0;
        }

        #endregion

        #region string IAdministratorScripts.GetCurrentDbUser() {

        string IAdministratorScripts.GetCurrentDbUser()
        {

            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                // ORIGINAL_LOGIN() reports the login that opened the connection, even when an
                // EXECUTE AS context is active.
                string username = context.Database.SqlQuery<string>("SELECT ORIGINAL_LOGIN()").FirstOrDefault<string>();
                return username;
            }
        }
        #endregion

        #region bool IAdministratorScripts.IsAssignedRole(string username, string roleName) {

        bool IAdministratorScripts.IsAssignedRole(string username, string roleName)
        {
            string user_role_name = this.Scripts.GetRoleName(roleName);

            // Returns a row only when the user is a direct member of the role. Membership through
            // a nested role is not found.
            string sql = "select rp.name from sys.database_role_members as rm join sys.database_principals as rp on rm.role_principal_id = rp.principal_id join sys.database_principals as mp on rm.member_principal_id = mp.principal_id where rp.name = @param1 and mp.name = @param2";
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                object[] args = { new SqlParameter("@param1", user_role_name), new SqlParameter("@param2", username) };
                var user = context.Database.SqlQuery<string>(sql, args);
                // A missing row gives null, and null maps to false.
                bool isAssigned = !string.IsNullOrWhiteSpace(user.FirstOrDefault());
                return isAssigned;
            }

        }

        #endregion

        #region bool IAdministratorScripts.IsUserExists(string username) {
        /// <summary>
        /// The user name is bracket-escaped and placed straight into ALTER ROLE, because a member
        /// name cannot be passed as a parameter.
        /// </summary>
        void AssignDbOwnerPermission(string user)
        {
            string sql = "alter role db_owner add member [" + EscapeIdentifier(user) + "]";
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                context.Database.ExecuteSqlCommand(sql);
            }
        }

        bool IAdministratorScripts.IsUserExists(string username)
        {
            string sql = "select dp.name as user_name from sys.database_principals as dp where dp.name = @param1";
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                // The user_name column fills UserLoginInfo. Any returned row means a database
                // principal with that name exists, whether it is a user or a role.
                UserLoginInfo li = context.Database.
                    SqlQuery<UserLoginInfo>(sql, new SqlParameter("@param1", username)).FirstOrDefault();
                return li != null;
            }

        }

        #endregion

        #region public void RemoveDatabaseUser(string name) {

        /// <summary>
        /// Returns silently for the built-in principals dbo, INFORMATION_SCHEMA, guest and sys
        /// (compared case-insensitively) and for names that do not exist. It drops the user only,
        /// not the server login.
        /// </summary>
        public void RemoveDatabaseUser(string name)
        {

            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {

                if (string.Compare("dbo", name, ASE.CurrentCultureIgnoreCase) == 0)
                    return;
                if (string.Compare("INFORMATION_SCHEMA", name, ASE.CurrentCultureIgnoreCase) == 0)
                    return;
                if (string.Compare("guest", name, ASE.CurrentCultureIgnoreCase) == 0)
                    return;
                if (string.Compare("sys", name, ASE.CurrentCultureIgnoreCase) == 0)
                    return;

                if (!this.Scripts.IsUserExists(name))
                    return;

                string sql = @"drop user [" + EscapeIdentifier(name) + "]";
                if (!string.IsNullOrEmpty(sql))
                    context.Database.ExecuteSqlCommand(sql);
            }
        }

        #endregion

        #region string IAdministratorScripts.GetRoleName(string role) {

        /// <summary>
        /// With TksPrepend "X1" and role "TksAdmin", the result is "TX1_TksAdmin". With a blank
        /// prefix, the role name is returned unchanged.
        /// </summary>
        string IAdministratorScripts.GetRoleName(string role)
        {
            if (string.IsNullOrWhiteSpace(this.Accessor.TksPrepend))
                return role;
            return "T" + this.Accessor.TksPrepend + "_" + role;
        }

        #endregion

        #region bool IAdministratorScripts.InitializeNonAdminRoles(List<TablePermission> tablePermissions, string role) {

        /// <summary>
        /// Builds one batch and runs it as a single command. The batch creates the role, grants
        /// fixed access to the security tables, then for each table revokes everything and applies
        /// the grants and denies taken from its AccessRights bitmask. A SqlException from any
        /// statement propagates. Otherwise the method returns true.
        /// </summary>
        bool IAdministratorScripts.InitializeNonAdminRoles(List<TablePermission> tablePermissions, string role)
        {

            string user_role_name = this.Scripts.GetRoleName(role);
            string quoted_role_name = "[" + EscapeIdentifier(user_role_name) + "]";

            // db_owner owns the new role.
            string sql1 = @"CREATE ROLE " + quoted_role_name + " AUTHORIZATION [db_owner] \n  ";

            string sql2 = @"GRANT SELECT ON OBJECT::" + this.GetTableName("T__LoginName") + " TO " + quoted_role_name + "  \n  ";
            // AuthorPermission is the only security table the role may also write to. The others
            // are read-only.
            sql2 += @"GRANT SELECT, UPDATE, INSERT, DELETE ON OBJECT::" + this.GetTableName("T__AuthorPermission") + " TO " + quoted_role_name + "  \n  ";
            sql2 += @"GRANT SELECT ON OBJECT::" + this.GetTableName("T__SecurityState") + " TO " + quoted_role_name + "  \n  ";
            sql2 += @"GRANT SELECT ON OBJECT::" + this.GetTableName("T__TableNameEntry") + " TO " + quoted_role_name + "  \n  ";
            sql2 += @"GRANT SELECT ON OBJECT::" + this.GetTableName("T__TablePermission") + " TO " + quoted_role_name + "  \n  ";
            sql2 += @"GRANT SELECT ON OBJECT::" + this.GetTableName("T__RoleName") + " TO " + quoted_role_name + "  \n  ";

            sql1 += sql2;

            foreach (TablePermission tablePermission in tablePermissions)
            {
                // T_Project is always used as given, without the dbo schema or project prefix.
                // Every other table name goes through GetTableName.
                string tableName = string.Compare(tablePermission.TableNameEntry.TableName, "T_Project", ASE.CurrentCultureIgnoreCase) == 0 ? tablePermission.TableNameEntry.TableName : this.GetTableName(tablePermission.TableNameEntry.TableName);
                string grantAccessRights = this.GetGrantAccessRights(tablePermission.AccessRights);
                string denyAccessRights = this.GetDenyAccessRights(tablePermission.AccessRights);

                // All listed permissions are revoked first, so the grant and deny that follow
                // decide the role's access to this table.
                string r_sql = @"REVOKE SELECT, REFERENCES, INSERT, DELETE, UPDATE, VIEW DEFINITION, ALTER, TAKE OWNERSHIP, CONTROL ON OBJECT::" + tableName + " TO " + quoted_role_name + " \n  ";
                sql1 += r_sql;

                if (!string.IsNullOrWhiteSpace(grantAccessRights))
                {

                    string g_sql = @"GRANT " + grantAccessRights + " ON OBJECT::" + tableName + " TO " + quoted_role_name + " \n  ";

                    // Removes the trailing comma left by the rights list. For bitmask 6, "GRANT
                    // UPDATE, SELECT,  ON ..." becomes "GRANT  UPDATE, SELECT ON ...". When no bit
                    // is set, the list is only a space and the grant is skipped.
                    g_sql = g_sql.Replace(",  ON", " ON");
                    sql1 += g_sql;

                }

                if (!string.IsNullOrWhiteSpace(denyAccessRights))
                {
                    // TAKE OWNERSHIP is denied together with every operation whose bit is clear.
                    // For bitmask 15, the deny list is only a space and no DENY is emitted.
                    string d_sql = @"DENY TAKE OWNERSHIP, " + denyAccessRights + " ON OBJECT::" + tableName + " TO " + quoted_role_name + " \n  ";
                    d_sql = d_sql.Replace(",  ON", " ON");
                    d_sql = d_sql.Replace(",   ON", " ON");
                    sql1 += d_sql;

                }

            }

            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                context.Database.ExecuteSqlCommand(sql1);
            }
            return true;
        }

        #endregion

        #region
        /// <summary>
        /// Bit 8 maps to DELETE, 4 to UPDATE, 2 to SELECT and 1 to INSERT. Each right is followed
        /// by ", " and the list starts with a space. For example, 6 gives " " + UPDATE + ", " +
        /// SELECT + ", ". Bits above 8 are ignored.
        /// </summary>
        private string GetGrantAccessRights(int accessRight)
        {
            string grantRights = " ";

            int D = (accessRight & 8);
            int U = (accessRight & 4);
            int S = (accessRight & 2);
            int I = (accessRight & 1);

            if (D == 8)
                grantRights += AccessRights.DELETE + ", ";
            if (U == 4)
                grantRights += AccessRights.UPDATE + ", ";
            if (S == 2)
                grantRights += AccessRights.SELECT + ", ";
            if (I == 1)
                grantRights += AccessRights.INSERT + ", ";

            return grantRights;
        }

        /// <summary>
        /// Mirror image of GetGrantAccessRights: it lists the rights whose bits are clear. For 6,
        /// it lists DELETE and INSERT. For 0, it lists all four.
        /// </summary>
        private string GetDenyAccessRights(int accessRight)
        {

            string denyRights = " ";
            int D = (accessRight & 8);
            int U = (accessRight & 4);
            int S = (accessRight & 2);
            int I = (accessRight & 1);

            if (D == 0)
                denyRights += AccessRights.DELETE + ", ";
            if (U == 0)
                denyRights += AccessRights.UPDATE + ", ";
            if (S == 0)
                denyRights += AccessRights.SELECT + ", ";
            if (I == 0)
                denyRights += AccessRights.INSERT + ", ";


            return denyRights;
        }
        #endregion

        private string GetTableName(string tableName)
        {
            // For TksPrepend "X1", "T__RoleName" becomes "dbo.TX1_T__RoleName". With a blank
            // prefix, it becomes "dbo.T__RoleName".
            return "dbo." + (!string.IsNullOrWhiteSpace(this.Accessor.TksPrepend) ? "T" + this.Accessor.TksPrepend + "_" : "") + tableName;
        }

        private static string EscapeIdentifier(string name)
        {
            // Doubling ']' keeps a bracket-quoted name as one identifier. For example, "a]b" is
            // written "[a]]b]". Null passes through as null.
            return name == null ? null : name.Replace("]", "]]");
        }

        #region bool IAdministratorScripts.InitializeTksAdminRole() {

        /// <summary>
        /// Creates the project admin role and makes it a member of db_owner. It then denies inserts
        /// and deletes on SecurityState, and all writes on RoleName, TableNameEntry and
        /// TablePermission. The four statements run as one batch.
        /// </summary>
        bool IAdministratorScripts.InitializeTksAdminRole()
        {
            string user_role_name = this.Scripts.GetRoleName("TksAdmin");
            string sql = @"CREATE ROLE [" + user_role_name + "] AUTHORIZATION [db_owner] \n ";
            sql += @"ALTER ROLE [db_owner] ADD MEMBER [" + user_role_name + "] \n ";
            sql += @"DENY INSERT, DELETE ON OBJECT::" + this.GetTableName("T__SecurityState") + " TO [" + user_role_name + "] \n ";
            sql += @"DENY INSERT, UPDATE, DELETE ON OBJECT::" + this.GetTableName("T__RoleName") + " TO [" + user_role_name + "] \n ";
            sql += @"DENY INSERT, UPDATE, DELETE ON OBJECT::" + this.GetTableName("T__TableNameEntry") + " TO [" + user_role_name + "] \n ";
            sql += @"DENY INSERT, UPDATE, DELETE ON OBJECT::" + this.GetTableName("T__TablePermission") + " TO [" + user_role_name + "] \n ";
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                context.Database.ExecuteSqlCommand(sql);
            }
            return true;
        }
        #endregion

        #region IEnumerable<string> IAdministratorScripts.GetAllDbRoles() {

        IEnumerable<string> IAdministratorScripts.GetAllDbRoles()
        {
            // Type 'R' selects database roles only.
            string sql = "select name from sys.database_principals where type = 'R'";
            object[] args = new object[0];
            if (!string.IsNullOrWhiteSpace(this.Prepend))
            {
                // The LIKE pattern is "T" + Prepend + "_%". Inside this pattern, the literal "_"
                // also matches any single character.
                sql += " and name like @param1";
                args = new object[] { new SqlParameter("@param1", "T" + Prepend + "_%") };
            }
            using (SecurityContext context = Accessor.GetContext())
            {
                // The list is fully read before the context is disposed, so callers can enumerate
                // it afterwards.
                var list = context.Database.SqlQuery<string>(sql, args).ToList<string>();
                return list;
            }
        }
        #endregion

        private bool RevokeAllPermissionsFromUser(string username)
        {

            // Refused unless the caller is a project or server administrator, or when the user is
            // missing. Either case returns false without touching permissions.
            if (!this.Scripts.IsProjectAdministrator() && !this.Scripts.IsServerAdministrator())
                return false;

            if (!this.Scripts.IsUserExists(username))
                return false;


            // Lists object-level permissions granted directly to the principal, with schema,
            // object name and permission name.
            string sql = "select sys.schemas.name as schema_name, sys.objects.name, sys.database_permissions.permission_name from sys.database_permissions left outer join sys.objects on sys.database_permissions.major_id = sys.objects.object_id left outer join sys.schemas on sys.objects.schema_id = sys.schemas.schema_id left outer join sys.database_principals on sys.database_permissions.grantee_principal_id = sys.database_principals.principal_id where sys.database_principals.name = @param1 and sys.objects.name is not null";


            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                var list = context.Database.SqlQuery<DatabasePermissionInfo>(sql, new SqlParameter("@param1", username)).ToList<DatabasePermissionInfo>();

                foreach (DatabasePermissionInfo rec in list)
                {
                    if (rec.Permission != null)
                    {
                        if (rec.Item == null)
                        {
                            // With no object name, the permission is revoked at database level.
                            string revoke = "REVOKE " + rec.Permission + " FROM [" + EscapeIdentifier(username) + "]";
                            context.Database.ExecuteSqlCommand(revoke);
                        }
                        else
                        {
                            // Each revoke runs as its own command on the same context, so a
                            // failure partway through leaves the earlier revokes in effect.
                            string revoke = "REVOKE " + rec.Permission + " ON OBJECT::" + rec.Schema + "." + rec.Item + " FROM [" + EscapeIdentifier(username) + "]";
                            context.Database.ExecuteSqlCommand(revoke);
                        }
                    }
                }
            }

            return true;
        }

        private bool RevokeAllRolesFromUser(string username)
        {

            if (!this.Scripts.IsProjectAdministrator() && !this.Scripts.IsServerAdministrator())
                return false;

            if (!this.Scripts.IsUserExists(username))
                return false;

            // Only user-defined roles (is_fixed_role = 0) are listed, so fixed roles such as
            // db_owner are kept.
            string sql = "SELECT dp.name from sys.sysusers as us right join sys.database_role_members as rm on us.uid = rm.member_principal_id join sys.database_principals as dp on rm.role_principal_id = dp.principal_id where us.name = @param1 and dp.is_fixed_role = 0 and dp.type = 'R'";

            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                var list = context.Database.SqlQuery<string>(sql, new SqlParameter("@param1", username)).ToList<string>();

                foreach (string rec in list)
                {
                    // When the target is the current Windows user, roles ending in "TksAdmin" are
                    // kept, so the caller keeps its own admin membership.
                    if (this.Scripts.IsMyself(username) && rec.EndsWith("TksAdmin"))
                        continue;
                    string revoke = "alter role [" + EscapeIdentifier(rec) + "] drop member [" + EscapeIdentifier(username) + "]";
                    context.Database.ExecuteSqlCommand(revoke);
                }

            }
            return true;
        }


        #region void IAdministratorScripts.AddUser(string username) {

        /// <summary>
        /// Ensures that a Windows login and a database user exist for the name and are mapped to
        /// each other. If a SqlException occurs, it undoes only what this call created and then
        /// rethrows.
        /// </summary>
        void IAdministratorScripts.AddUser(string username)
        {
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {

                SqlParameter param1 = new SqlParameter("@param1", username);

                string sql = "select dp.name from sys.sysusers as us join sys.database_principals as dp on us.uid = dp.principal_id where us.name = @param1";
                // A null result means no database user of that name exists yet.
                string val1 = context.Database.SqlQuery<string>(sql, param1).FirstOrDefault<string>();


                SqlParameter param2 = new SqlParameter("@param2", username);

                string sql2 = "select name from sys.server_principals where name = @param2";
                // A null result means no server login of that name exists yet.
                string val2 = context.Database.SqlQuery<string>(sql2, param2).FirstOrDefault();

                bool loginFlag = false;
                bool userFlag = false;
                try
                {
                    if (val2 == null)
                    {
                        // Only Windows logins are created here, so the name must be a Windows
                        // account or group.
                        string login = "create login [" + EscapeIdentifier(username) + "] from WINDOWS";
                        context.Database.ExecuteSqlCommand(login);
                        loginFlag = true;
                    }

                    if (val1 == null)
                    {
                        string userSql = @"create user [" + EscapeIdentifier(username) + "]";
                        context.Database.ExecuteSqlCommand(userSql);
                        userFlag = true;
                    }

                    // Runs even when both objects already existed, re-linking the user to the
                    // login of the same name.
                    string mapUser = @"alter user [" + EscapeIdentifier(username) + "] with login=[" + EscapeIdentifier(username) + "]";
                    context.Database.ExecuteSqlCommand(mapUser);
                }
                catch (SqlException)
                {
                    // The cleanup runs in reverse order of creation: the user is dropped before
                    // the login. The flags restrict cleanup to objects this call created.
                    if (userFlag)
                        context.Database.ExecuteSqlCommand(@"drop user [" + EscapeIdentifier(username) + "]");
                    if (loginFlag)
                        context.Database.ExecuteSqlCommand(@"drop login [" + EscapeIdentifier(username) + "]");
                    throw;
                }
            }
        }
        #endregion

        #region bool IAdministratorScripts.AssignRole(string username, string role) {

        /// <summary>
        /// Returns false only when the administrator check fails. Otherwise it clears the user's
        /// earlier access and adds the user to the prefixed role.
        /// </summary>
        bool IAdministratorScripts.AssignRole(string username, string role)
        {
            if (!this.Scripts.IsProjectAdministrator() && !this.Scripts.IsServerAdministrator())
                return false;

            // With no prefix, or with exactly one T_Project row, all of the user's object
            // permissions and user-defined role memberships are cleared. Otherwise only this
            // project's named roles are removed, so access to other projects stays.
            if (this.IsSingleDbProject() || this.IsMultiDbWithOneProject())
            {
                this.RevokeAllPermissionsFromUser(username);
                this.RevokeAllRolesFromUser(username);
            }
            else
            {
                this.RemoveKingdomRoleMembershipsFromUser(username);
            }

            string user_role_name = this.Scripts.GetRoleName(role);
            string sql = "alter role [" + EscapeIdentifier(user_role_name) + "] add member [" + EscapeIdentifier(username) + "]";

            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                context.Database.ExecuteSqlCommand(sql);
            }
            return true;
        }


        #endregion

        #region bool IAdministratorScripts.AssignAdministratorPrivilege(string username, bool set) {

        bool IAdministratorScripts.AssignAdministratorPrivilege(string username, bool @set)
        {

            // Adding and removal are both refused unless the caller is a server or project
            // administrator.
            if (!this.Scripts.IsServerAdministrator() && !this.Scripts.IsProjectAdministrator())
                return false;

            string user_role_name = this.Scripts.GetRoleName("TksAdmin");

            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                // Adding puts the user in the project TksAdmin role and in the securityadmin
                // server role. Removing drops only the TksAdmin membership; securityadmin is kept.
                if (@set)
                {
                    string sql = "alter role [" + EscapeIdentifier(user_role_name) + "] add member [" + EscapeIdentifier(username) + "]";
                    context.Database.ExecuteSqlCommand(sql);
                    string sql2 = "ALTER SERVER ROLE [securityadmin] ADD MEMBER [" + EscapeIdentifier(username) + "]";
                    context.Database.ExecuteSqlCommand(sql2);
                }
                else
                {
                    string sql = "alter role [" + EscapeIdentifier(user_role_name) + "] drop member [" + EscapeIdentifier(username) + "]";
                    context.Database.ExecuteSqlCommand(sql);
                }
            }
            return true;
        }

        #endregion



        bool IAdministratorScripts.IsValidEdition()
        {
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                string sql = "SELECT @@version";
                // @@version returns one row. The predicate keeps it only if it mentions "Express
                // Edition".
                string txt = context.Database.SqlQuery<string>(sql).FirstOrDefault<string>(v => v.Contains("Express Edition"));
                // Returns true for any edition except Express.
                return string.IsNullOrWhiteSpace(txt);
            }
        }



        /// <summary>
        /// userType is used as a LIKE character class. For example, "SU" becomes "[SU]" and matches
        /// principals of type S or U. The current login is skipped. Built-in and missing names are
        /// filtered again by RemoveDatabaseUser.
        /// </summary>
        public void RemoveUsers(string userType)
        {
            string currentUser;
            List<string> lst;
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {

                string sql0 = "SELECT ORIGINAL_LOGIN()";

                currentUser = context.Database.SqlQuery<string>(sql0).FirstOrDefault<string>();

                string sql = "select name from sys.database_principals where type like @param1";

                lst = context.Database.SqlQuery<string>(sql, new SqlParameter("@param1", "[" + userType + "]")).ToList<string>();
            }
            foreach (string user in lst)
            {
                if (string.Compare(currentUser, user, StringComparison.CurrentCultureIgnoreCase) != 0)
                    this.RemoveDatabaseUser(user);
            }
        }


        public void RemoveKingdomRoleMembershipsFromAllUsers()
        {
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {

                // '[GSU]' matches Windows groups, SQL users and Windows users, so roles are left
                // out.
                string sql = "select name from sys.database_principals where type like '[GSU]'";

                IEnumerable<string> lst = context.Database.SqlQuery<string>(sql).ToList<string>();
                foreach (string user in lst)
                {
                    this.RemoveKingdomRoleMembershipsFromUser(user);
                }
            }
        }

        /// <summary>
        /// Removes the user from whichever of the named project roles exist, in one batch. The user
        /// is not removed from TksAdmin when the user is the current login. Built-in principals are
        /// skipped.
        /// </summary>
        public void RemoveKingdomRoleMembershipsFromUser(string user)
        {
            string rolePrepend = String.IsNullOrEmpty(this.Accessor.TksPrepend) ? "" : "T" + this.Accessor.TksPrepend + "_";
            // StartsWith with an empty prefix matches every role, so no role is filtered out.
            List<string> dbRoles = this.Scripts.GetAllDbRoles().Where(r => r.StartsWith(rolePrepend)).ToList();
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {

                string sql0 = "SELECT ORIGINAL_LOGIN()";
                string currentUser = context.Database.SqlQuery<string>(sql0).FirstOrDefault<string>();

                if (string.Compare("dbo", user, StringComparison.CurrentCultureIgnoreCase) == 0)
                    return;
                if (string.Compare("INFORMATION_SCHEMA", user, StringComparison.CurrentCultureIgnoreCase) == 0)
                    return;
                if (string.Compare("guest", user, StringComparison.CurrentCultureIgnoreCase) == 0)
                    return;
                if (string.Compare("sys", user, StringComparison.CurrentCultureIgnoreCase) == 0)
                    return;

                string sql = "";
                // Each role is checked against dbRoles, so ALTER ROLE is never issued for a role
                // that does not exist.
                if (dbRoles.Contains(rolePrepend + "BasicAccess"))
                {
                    sql = sql + "ALTER ROLE " + rolePrepend + "BasicAccess DROP MEMBER [" + EscapeIdentifier(user) + "] \n ";
                }
                if (dbRoles.Contains(rolePrepend + "FullAccess"))
                {

                    sql = sql + "ALTER ROLE " + rolePrepend + "FullAccess DROP MEMBER [" + EscapeIdentifier(user) + "] \n ";
                }
                if (dbRoles.Contains(rolePrepend + "Geologist"))
                {
                    sql = sql + "ALTER ROLE " + rolePrepend + "Geologist DROP MEMBER [" + EscapeIdentifier(user) + "] \n ";
                }
                if (dbRoles.Contains(rolePrepend + "Geophysicist"))
                {
                    sql = sql + "ALTER ROLE " + rolePrepend + "Geophysicist DROP MEMBER [" + EscapeIdentifier(user) + "] \n ";
                }
                if (dbRoles.Contains(rolePrepend + "Geoscientist"))
                {
                    sql = sql + "ALTER ROLE " + rolePrepend + "Geoscientist DROP MEMBER [" + EscapeIdentifier(user) + "] \n ";
                }
                if (dbRoles.Contains(rolePrepend + "Geosteerer"))
                {
                    sql = sql + "ALTER ROLE " + rolePrepend + "Geosteerer DROP MEMBER [" + EscapeIdentifier(user) + "] \n ";
                }
                if (dbRoles.Contains(rolePrepend + "TksAdmin") &&
                    (string.Compare(currentUser, user, StringComparison.CurrentCultureIgnoreCase) != 0))
                {
                    sql = sql + "ALTER ROLE " + rolePrepend + "TksAdmin DROP MEMBER [" + EscapeIdentifier(user) + "] \n ";
                }

                // Runs only when at least one DROP MEMBER statement was built.
                if (!string.IsNullOrWhiteSpace(sql))
                    context.Database.ExecuteSqlCommand(sql);
            }
        }

        public bool IsSingleDbProject()
        {
            // A blank TksPrepend means tables and roles are not prefixed.
            return string.IsNullOrEmpty(this.Accessor.TksPrepend);
        }

        public bool IsMultiDbWithOneProject()
        {
            using (SecurityContext context = new SecurityContext(this.Accessor.EfConnection))
            {
                // Reads the unprefixed T_Project table. Only a count of exactly 1 returns true;
                // zero or several rows give false.
                int count = context.Database.SqlQuery<int>("SELECT COUNT(*) FROM T_Project", new object[0]).FirstOrDefault<int>();
                return count == 1;
            }
        }
    }
}

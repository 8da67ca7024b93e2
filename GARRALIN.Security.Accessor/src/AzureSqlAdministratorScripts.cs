/*
 * Manages database users, role memberships and object permissions on an Azure SQL database by
 * running raw SQL through Entity Framework contexts. Most methods open their own SecurityContext
 * on Accessor.EfConnection, read catalog views such as sys.database_principals and
 * sys.database_role_members, and then build ALTER ROLE, CREATE USER, GRANT, DENY or REVOKE
 * statements. Interface members call one another through the Scripts field, which points back at
 * this instance, so the explicitly implemented members can be reached. Several changing operations
 * first require the current user, taken from UserPrincipal.Current, to be a project or server
 * administrator. Names put into DDL go through QuoteIdentifier, while values in catalog queries
 * are bound as SqlParameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Data.SqlClient;
using SecurityContext = GARRALIN.Security.Data.SecurityContext;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Security;
using GARRALIN.Security.Data;
using GARRALIN.Security.Entities;

namespace GARRALIN.Security.Accessor {
  internal class AzureSqlAdministratorScripts : IAdministratorScripts {
    /// <summary>
    /// Self-reference typed as the interface; calls made through it reach the explicit interface
    /// implementations, which cannot be called by plain name on this class.
    /// </summary>
    internal IAdministratorScripts Scripts;
    /// <summary>
    /// Supplies EfConnection, TksPrepend and GetContext, which every query below depends on.
    /// </summary>
    internal SecurityAccessor Accessor;

    /// <summary>
    /// Both fields are set here, so Scripts is ready before any interface method calls through it.
    /// </summary>
    internal AzureSqlAdministratorScripts(SecurityAccessor accessor, string prepend) {
      Accessor = accessor;
      Scripts = this;
    }

    #region ================================================================= Public methods

    #region Query methods

    /// <summary>
    /// Uses the current user's principal name and delegates to the username overload, which checks
    /// membership in the TksAdmin role.
    /// </summary>
    bool IAdministratorScripts.IsProjectAdministrator() {
      var username = UserPrincipal.Current.UserPrincipalName;
      return Scripts.IsProjectAdministrator(username);
    }

    /// <summary>
    /// Compares with OrdinalIgnoreCase, so principal names that differ only in letter case count as
    /// the same user.
    /// </summary>
    bool IAdministratorScripts.IsMyself(string username) {
      return String.Compare(UserPrincipal.Current.UserPrincipalName, username, StringComparison.OrdinalIgnoreCase) == 0;
    }

    bool IAdministratorScripts.IsUserExists(string username) {
      var param1 = new SqlParameter("@param1", username);
      var sql = "select dp.name from sys.sysusers as us join sys.database_principals as dp " +
        "on us.uid = dp.principal_id " +
        "where us.name = @param1";

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        var result = context.Database.SqlQuery<string>(sql, param1).FirstOrDefault();
        return result != null;
      }
    }

    public bool IsValidEdition() {
      using (var context = new SecurityContext(Accessor.EfConnection)) {
        var result = context.Database.SqlQuery<string>("SELECT @@version").FirstOrDefault(v => v.Contains("Express Edition"));
        return string.IsNullOrWhiteSpace(result);
      }
    }

    /// <summary>
    /// GetRoleName returns the role unchanged in this class. A non-blank role name coming back
    /// means the user is a direct member of that role.
    /// </summary>
    bool IAdministratorScripts.IsAssignedRole(string username, string roleName) {
      var role = Scripts.GetRoleName(roleName);
      #region SQL
      var sql =
       "select rp.name from sys.database_role_members as rm join sys.database_principals as rp on rm.role_principal_id = rp.principal_id "
        + "join sys.database_principals as mp on rm.member_principal_id = mp.principal_id where rp.name = @param1 and mp.name = @param2";
      #endregion

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        var result = context.Database.SqlQuery<string>(sql, new SqlParameter("@param1", role), new SqlParameter("@param2", username)).FirstOrDefault();
        return !String.IsNullOrWhiteSpace(result);
      }
    }

    /// <summary>
    /// The project administrator role has the fixed name TksAdmin.
    /// </summary>
    bool IAdministratorScripts.IsProjectAdministrator(string username) {
      var role = "TksAdmin";
      return Scripts.IsAssignedRole(username, role);
    }

    /// <summary>
    /// Only a single-database project (empty TksPrepend) can have a server administrator. First()
    /// throws if SecurityStates has no rows.
    /// </summary>
    bool IAdministratorScripts.IsServerAdministrator() {
      if (!IsSingleDbProject()) {
        return false;
      }
      using (var context = new SecurityContext(Accessor.EfConnection)) {
        var username = UserPrincipal.Current.UserPrincipalName;
        var securityState = context.SecurityStates.First();

        // With security off, membership in db_owner decides. With security on, the project
        // administrator check decides instead.
        if (!securityState.IsSecurityOn) {
          #region SQL
          var sql = "select IS_ROLEMEMBER('db_owner', @param1)";
          #endregion

          // IS_ROLEMEMBER returns NULL for an unknown principal, hence int?. A null username is
          // sent as SQL NULL through DBNull.Value.
          var result = context.Database.SqlQuery<int?>(sql, new SqlParameter("@param1", (object)username ?? DBNull.Value)).FirstOrDefault();
          return result != null && result.Value == 1;
        }
        return Scripts.IsProjectAdministrator();
      }
    }

    /// <summary>
    /// A null or empty prepend marks a single-database project.
    /// </summary>
    public bool IsSingleDbProject() {
      return String.IsNullOrEmpty(Accessor.TksPrepend);
    }

    /// <summary>
    /// True only when T_Project holds exactly one row; zero or several rows give false.
    /// </summary>
    public bool IsMultiDbWithOneProject() {
      using (var context = new SecurityContext(Accessor.EfConnection)) {
        var result = context.Database.SqlQuery<int>("SELECT COUNT(*) FROM T_Project").FirstOrDefault();
        return result == 1;
      }
    }
    #endregion

    /// <summary>
    /// Callers who are neither project nor server administrator get a SecurityException. FROM
    /// EXTERNAL PROVIDER creates a contained database user tied to a Microsoft Entra identity. An
    /// existing user is left as is, so a repeated call does nothing.
    /// </summary>
    void IAdministratorScripts.AddUser(string username) {
      if (!Scripts.IsProjectAdministrator() && !Scripts.IsServerAdministrator()) {
        throw new SecurityException("Current user not allowed to add users");
      }
      if (!Scripts.IsUserExists(username)) {
        using (var context = new SecurityContext(Accessor.EfConnection)) {
          bool userCreated = false;

          try {
            var sql = "create user " + QuoteIdentifier(username) + " from external provider";
            context.Database.ExecuteSqlCommand(sql);
            userCreated = true;
          }
          catch (SqlException) {
            if (userCreated) {
              context.Database.ExecuteSqlCommand("drop user " + QuoteIdentifier(username));
            }
            // The SqlException is rethrown unchanged, so the caller sees the original failure.
            throw;
          }
        }
      }
    }
    /// <summary>
    /// Replaces the user's access rather than adding to it. Direct object permissions are revoked
    /// first, then every user-defined role membership is dropped, and only then is the user added
    /// to the one requested role. Running the revocations after the add would strip the new
    /// membership. Returns false with nothing changed when the caller is not an administrator.
    /// </summary>
    bool IAdministratorScripts.AssignRole(string username, string role) {
      if (!Scripts.IsProjectAdministrator() && !Scripts.IsServerAdministrator()) {
        return false;
      }

      this.RevokeAllPermissionsFromUser(username);
      this.RevokeAllRolesFromUser(username);

      var roleName = Scripts.GetRoleName(role);

      var sql = "alter role " + QuoteIdentifier(roleName) + " add member " + QuoteIdentifier(username);

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        context.Database.ExecuteSqlCommand(sql);
      }

      return true;
    }

    /// <summary>
    /// Adds the user to TksAdmin when set is true and drops them from it when false, leaving other
    /// roles untouched. Returns false without changes for non-administrators.
    /// </summary>
    bool IAdministratorScripts.AssignAdministratorPrivilege(string username, bool set) {
      if (!Scripts.IsServerAdministrator() && !Scripts.IsProjectAdministrator()) {
        return false;
      }

      var roleName = "TksAdmin";

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        if (set) {
          #region SQL

          var sql = "alter role " + roleName + " add member " + QuoteIdentifier(username);
          #endregion

          context.Database.ExecuteSqlCommand(sql);
        }
        else {
          #region SQL 

          var sql = "alter role " + roleName + " drop member " + QuoteIdentifier(username);
          #endregion

          context.Database.ExecuteSqlCommand(sql);
        }
      }
      return true;
    }

    /// <summary>
    /// userType holds principal type codes that are wrapped in brackets for LIKE; for example "SU"
    /// becomes "[SU]" and matches type 'S' or 'U'. The login reported by ORIGINAL_LOGIN() is
    /// skipped, using a case-insensitive current-culture comparison.
    /// </summary>
    public void RemoveUsers(string userType) {
      string currentUser;
      List<string> usersToDrop; //can't drop yourself ;)

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        #region SQL

        var sql = "SELECT ORIGINAL_LOGIN()";
        currentUser = context.Database.SqlQuery<string>(sql).FirstOrDefault();

        sql = "select name from sys.database_principals where type like @param1";
        #endregion
        usersToDrop = context.Database.SqlQuery<string>(sql, new SqlParameter("@param1", "[" + userType + "]")).ToList();
      }

      // Each remaining name goes through RemoveDatabaseUser, which also skips built-in principals
      // and absent users.
      foreach (var username in usersToDrop) {
        if (String.Compare(currentUser, username, StringComparison.CurrentCultureIgnoreCase) != 0) {
          Scripts.RemoveDatabaseUser(username);
        }
      }
    }

    /// <summary>
    /// The built-in principals dbo, INFORMATION_SCHEMA, guest and sys are never dropped. A user who
    /// does not exist returns quietly, and an empty name issues no command.
    /// </summary>
    void IAdministratorScripts.RemoveDatabaseUser(string username) {
      using (var context = new SecurityContext(Accessor.EfConnection)) {

        if (String.Compare("dbo", username, StringComparison.CurrentCultureIgnoreCase) == 0) {
          return;
        }
        if (String.Compare("INFORMATION_SCHEMA", username, StringComparison.CurrentCultureIgnoreCase) == 0) {
          return;
        }
        if (String.Compare("guest", username, StringComparison.CurrentCultureIgnoreCase) == 0) {
          return;
        }
        if (String.Compare("sys", username, StringComparison.CurrentCultureIgnoreCase) == 0) {
          return;
        }
        if (!Scripts.IsUserExists(username)) {
          return;
        }
        #region SQL
        var sql = "drop user " + QuoteIdentifier(username);
        #endregion
        if (!String.IsNullOrEmpty(username)) {
          context.Database.ExecuteSqlCommand(sql);
        }
      }
    }

    /// <summary>
    /// Type codes G, S and U select group, SQL user and Windows user principals. Each one has its
    /// memberships removed in turn.
    /// </summary>
    public void RemoveKingdomRoleMembershipsFromAllUsers() {
      using (var context = new SecurityContext(Accessor.EfConnection)) {
        #region SQL
        var sql = "select name from sys.database_principals where type like '[GSU]'";
        #endregion
        var users = context.Database.SqlQuery<string>(sql).ToList();

        foreach (var user in users) {
          RemoveKingdomRoleMembershipsFromUser(user);
        }
      }
    }

    /// <summary>
    /// The role prefix is "T" + TksPrepend + "_", so a prepend of "ABC" targets roles such as
    /// TABC_Geologist. With an empty prepend the prefix is "", and StartsWith("") keeps every role.
    /// </summary>
    public void RemoveKingdomRoleMembershipsFromUser(string user) {
      var rolePrepend = String.IsNullOrEmpty(Accessor.TksPrepend) ? "" : "T" + Accessor.TksPrepend + "_";

      var tkRoles = Scripts.GetAllDbRoles().Where(r => r.StartsWith(rolePrepend)).ToList();

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        #region SQL

        var sql = "SELECT ORIGINAL_LOGIN()";
        var currentUserLoginName = context.Database.SqlQuery<string>(sql).FirstOrDefault();

        // Built-in principals are skipped, as in RemoveDatabaseUser.
        if (String.Compare("dbo", user, StringComparison.CurrentCultureIgnoreCase) == 0) {
          return;
        }

        if (String.Compare("INFORMATION_SCHEMA", user, StringComparison.CurrentCultureIgnoreCase) == 0) {
          return;
        }

        if (String.Compare("guest", user, StringComparison.CurrentCultureIgnoreCase) == 0) {
          return;
        }

        if (String.Compare("sys", user, StringComparison.CurrentCultureIgnoreCase) == 0) {
          return;
        }
        // A DROP MEMBER line is added only for role names that exist in the database, so a missing
        // role causes no error. All lines run as one batch. Role names are placed unquoted and the
        // user is bracket-quoted.
        var quotedUser = QuoteIdentifier(user);
        string roleDropScripts = "";
        if (tkRoles.Contains(rolePrepend + "BasicAccess")) {
          roleDropScripts += "ALTER ROLE " + rolePrepend + "BasicAccess DROP MEMBER " + quotedUser + " \n ";
        }

        if (tkRoles.Contains(rolePrepend + "FullAccess")) {
          roleDropScripts += "ALTER ROLE " + rolePrepend + "FullAccess DROP MEMBER " + quotedUser + " \n ";
        }

        if (tkRoles.Contains(rolePrepend + "Geologist")) {
          roleDropScripts += "ALTER ROLE " + rolePrepend + "Geologist DROP MEMBER " + quotedUser + " \n ";
        }

        if (tkRoles.Contains(rolePrepend + "Geophysicist")) {
          roleDropScripts += "ALTER ROLE " + rolePrepend + "Geophysicist DROP MEMBER " + quotedUser + " \n ";
        }

        if (tkRoles.Contains(rolePrepend + "Geoscientist")) {
          roleDropScripts += "ALTER ROLE " + rolePrepend + "Geoscientist DROP MEMBER " + quotedUser + " \n ";
        }

        if (tkRoles.Contains(rolePrepend + "Geosteerer")) {
          roleDropScripts += "ALTER ROLE " + rolePrepend + "Geosteerer DROP MEMBER " + quotedUser + " \n ";
        }

        // TksAdmin membership is kept when the user matches the caller's ORIGINAL_LOGIN(), so the
        // caller keeps administrator rights.
        if (tkRoles.Contains(rolePrepend + "TksAdmin") && String.Compare(currentUserLoginName, user, StringComparison.CurrentCultureIgnoreCase) != 0) {
          roleDropScripts += "ALTER ROLE " + rolePrepend + "TksAdmin DROP MEMBER " + quotedUser + " \n ";
        }
        #endregion

        // If no listed role exists, the batch is empty and nothing is executed.
        if (!string.IsNullOrWhiteSpace(roleDropScripts)) {
          context.Database.ExecuteSqlCommand(roleDropScripts);
        }
      }
    }

    /// <summary>
    /// ORIGINAL_LOGIN() returns the login that opened the connection, even when a different
    /// security context has been taken on since.
    /// </summary>
    public string GetCurrentDbUser() {
      using (var context = new SecurityContext(Accessor.EfConnection)) {
        var sql = "SELECT ORIGINAL_LOGIN()";
        return context.Database.SqlQuery<string>(sql).FirstOrDefault();
      }
    }


    /// <summary>
    /// The mapping is an identity here, so callers' role names pass through unchanged.
    /// </summary>
    string IAdministratorScripts.GetRoleName(string role) {
      return role;
    }

    /// <summary>
    /// Type 'R' returns both fixed and user-defined database roles. ToList runs the query before
    /// the context is disposed, so the returned list stays usable.
    /// </summary>
    IEnumerable<string> IAdministratorScripts.GetAllDbRoles() {
      #region SQL
      var sql = "select name from sys.database_principals where type = 'R'";
      #endregion
      using (var context = Accessor.GetContext()) {
        var roles = context.Database.SqlQuery<string>(sql).ToList();
        return roles;
      }
    }

  /// <summary>
  /// Builds one batch that creates the role owned by db_owner and grants read access to the
  /// security tables. It also gives full read and write access to T__AuthorPermission. For each
  /// TablePermission it then resets the role's rights on that table and applies the grants and
  /// denies derived from AccessRights. Table names go in unquoted, and the method returns true once
  /// the batch has run.
  /// </summary>
  public bool InitializeNonAdminRoles(List<TablePermission> tablePermissions, string role)
    {
      var roleName = QuoteIdentifier(role);

      #region SQL Revoke and Create
      var sqlRevokeAndCreate = 
        "CREATE ROLE " + roleName + " AUTHORIZATION [db_owner] \n  ";
      var sqlGeneral =
        "GRANT SELECT ON OBJECT::dbo.T__LoginName TO " + roleName + "  \n  " +
        "GRANT SELECT, UPDATE, INSERT, DELETE ON OBJECT::dbo.T__AuthorPermission TO " + roleName + "  \n  " +
        "GRANT SELECT ON OBJECT::dbo.T__SecurityState TO " + roleName + "  \n  " +
        "GRANT SELECT ON OBJECT::dbo.T__TableNameEntry TO " + roleName + "  \n  " +
        "GRANT SELECT ON OBJECT::dbo.T__TablePermission TO " + roleName + "  \n  " +
        "GRANT SELECT ON OBJECT::dbo.T__RoleName TO " + roleName + "  \n  ";
      #endregion
      sqlRevokeAndCreate += sqlGeneral;

      foreach (var tablePermission in tablePermissions) {
        #region SQL table specific
        var tableName = tablePermission.TableNameEntry.TableName;
        var grants = SqlAdministratorScriptsHelper.GetGrantAccessRights(tablePermission.AccessRights);
        var denies = SqlAdministratorScriptsHelper.GetDenyAccessRights(tablePermission.AccessRights);

        // REVOKE first clears both earlier grants and earlier denies for this role on the table,
        // so only the rights added below remain.
        var sqlREVOKE = "REVOKE SELECT, REFERENCES, INSERT, DELETE, UPDATE, VIEW DEFINITION, ALTER, TAKE OWNERSHIP, CONTROL ON OBJECT::" + tableName + " TO " + roleName + " \n  ";
        sqlRevokeAndCreate += sqlREVOKE;

        if (!string.IsNullOrWhiteSpace(grants)) {
          var sqlGrants = "GRANT " + grants + " ON OBJECT::" + tableName + " TO " + roleName + " \n  ";
          // If the helper's list ends in a comma and spaces, this Replace removes it so the
          // statement reads "... ON OBJECT::".
          sqlGrants = sqlGrants.Replace(",  ON", " ON");
          sqlRevokeAndCreate += sqlGrants;
        }
        if (!string.IsNullOrWhiteSpace(denies)) {
          // Whenever any deny applies, TAKE OWNERSHIP is always denied along with it. The two
          // Replace calls strip a trailing comma followed by two or three spaces.
          var sqlDenies = "DENY TAKE OWNERSHIP, " + denies + " ON OBJECT::" + tableName + " TO " + roleName + " \n  ";
          sqlDenies = sqlDenies.Replace(",  ON", " ON");
          sqlDenies = sqlDenies.Replace(",   ON", " ON");
          sqlRevokeAndCreate += sqlDenies;
        }
        #endregion
      }

      using (var context = new SecurityContext(Accessor.EfConnection)) {
          context.Database.ExecuteSqlCommand(sqlRevokeAndCreate);
      }

      return true;
    }

    /// <summary>
    /// Creates TksAdmin owned by db_accessadmin and nests it in db_accessadmin and
    /// db_securityadmin. It denies changes to the security configuration tables and grants full
    /// access to T__AuthorPermission and T__LoginName. On T__SecurityState it grants SELECT and
    /// UPDATE, while INSERT and DELETE stay denied, since DENY outranks GRANT.
    /// </summary>
    bool IAdministratorScripts.InitializeTksAdminRole() {
      var roleName = Scripts.GetRoleName("TksAdmin");

      #region SQL
      var sql =
        "CREATE ROLE [" + roleName + "] AUTHORIZATION [db_accessadmin] \n " +
        "ALTER ROLE [db_accessadmin] ADD MEMBER [" + roleName + "] \n " +
        "ALTER ROLE [db_securityadmin] ADD MEMBER [" + roleName + "] \n " +
        "ALTER ROLE [db_accessadmin] ADD MEMBER [" + roleName + "] \n " +
        "ALTER ROLE [db_securityadmin] ADD MEMBER [" + roleName + "] \n " +
        "DENY INSERT, DELETE ON OBJECT::dbo.T__SecurityState TO [" + roleName + "] \n " +
        "DENY INSERT, UPDATE, DELETE ON OBJECT::dbo.T__RoleName TO [" + roleName + "] \n " +
        "DENY INSERT, UPDATE, DELETE ON OBJECT::dbo.T__TableNameEntry TO [" + roleName + "] \n " +
        "DENY INSERT, UPDATE, DELETE ON OBJECT::dbo.T__TablePermission TO [" + roleName + "] \n " +

        "GRANT SELECT, UPDATE, INSERT, DELETE ON OBJECT::dbo.T__AuthorPermission TO [" + roleName + "]  \n  " +
        "GRANT SELECT, UPDATE, INSERT, DELETE ON OBJECT::dbo.T__LoginName TO [" + roleName + "]  \n  " +
        "GRANT SELECT, UPDATE ON OBJECT::dbo.T__SecurityState TO [" + roleName + "]  \n  ";
      #endregion

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        context.Database.ExecuteSqlCommand(sql);
      }
      return true;
    }

    /// <summary>
    /// Drops only roles that are both in the given list and present in the database, so absent
    /// names cause no error. SQL Server refuses to drop a role that still has members.
    /// </summary>
    void IAdministratorScripts.DropKingdomRoles(Collection<string> roles) {
      var allRoles = Scripts.GetAllDbRoles();
      using (var context = new SecurityContext(Accessor.EfConnection)) {
        foreach (var role in allRoles) {
          if (roles.Contains(role)) {
            var sql = "DROP ROLE " + QuoteIdentifier(role);
            context.Database.ExecuteSqlCommand(sql);
          }
        }
      }
    }
    #endregion

    #region ================================================================= Non Interface Methods

    /// <summary>
    /// Lists object-level permissions granted directly to the user and revokes each one by
    /// schema-qualified object name. Schema and object names are inserted unquoted. Returns false
    /// when the caller is not an administrator or the user does not exist.
    /// </summary>
    internal bool RevokeAllPermissionsFromUser(string username) {
      if ((!Scripts.IsProjectAdministrator() && !Scripts.IsServerAdministrator()) || !Scripts.IsUserExists(username)) {
        return false;
      }

      var sql =
        "select sys.schemas.name as [Schema], sys.objects.name as [Item], sys.database_permissions.permission_name as [Permission] from sys.database_permissions " +
        "left outer join sys.objects on sys.database_permissions.major_id = sys.objects.object_id " +
        "left outer join sys.schemas on sys.objects.schema_id = sys.schemas.schema_id " +
        "left outer join sys.database_principals on sys.database_permissions.grantee_principal_id = sys.database_principals.principal_id " +
        "where sys.database_principals.name = @param1 and sys.objects.name is not null";

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        var permissions = context.Database.SqlQuery<DatabasePermissionInfo>(sql, new SqlParameter("@param1", username)).ToList();
        foreach (var permission in permissions) {
          // Rows without a permission name are skipped.
          if (permission.Permission == null) {
            continue;
          }
          if (permission.Item == null) {
            var unGrant = "REVOKE " + permission.Permission + " FROM " + QuoteIdentifier(username);
            context.Database.ExecuteSqlCommand(unGrant);
          }
          else {
            var unGrant = "REVOKE " + permission.Permission + " ON OBJECT::" + permission.Schema + "." + permission.Item + " FROM " + QuoteIdentifier(username);
            context.Database.ExecuteSqlCommand(unGrant);
          }
        }
      }
      return true;
    }

    /// <summary>
    /// Only user-defined roles are removed (is_fixed_role = 0), so fixed roles such as db_owner
    /// keep the user. The guard matches RevokeAllPermissionsFromUser.
    /// </summary>
    internal bool RevokeAllRolesFromUser(string username) {
      if ((!Scripts.IsProjectAdministrator() && !Scripts.IsServerAdministrator()) || !Scripts.IsUserExists(username)) {
        return false;
      }

      var sql =
        "SELECT dp.name "
        + "from sys.sysusers as us "
        + "right join sys.database_role_members as rm on us.uid = rm.member_principal_id "
        + "join sys.database_principals as dp on rm.role_principal_id = dp.principal_id where us.name = @param1 "
        + "and dp.is_fixed_role = 0 and dp.type = 'R'";

      using (var context = new SecurityContext(Accessor.EfConnection)) {
        var roles = context.Database.SqlQuery<string>(sql, new SqlParameter("@param1", username)).ToList();
        foreach (var role in roles) {
          var dropRole = "alter role " + QuoteIdentifier(role) + " drop member " + QuoteIdentifier(username);
          context.Database.ExecuteSqlCommand(dropRole);
        }
      }
      return true;
    }

    /// <summary>
    /// Wraps the name in brackets and doubles any ']', so "a]b" becomes "[a]]b]" and null becomes
    /// "[]".
    /// </summary>
    private static string QuoteIdentifier(string name) {
      return "[" + (name ?? "").Replace("]", "]]") + "]";
    }
    #endregion
  }

  /// <summary>
  /// Row shape for the permission query; Entity Framework maps the Schema, Item and Permission
  /// columns to these properties by name.
  /// </summary>
  internal class DatabasePermissionInfo {
    public string Schema { get; set; }
    public string Item { get; set; }
    public string Permission { get; set; }
  }
}

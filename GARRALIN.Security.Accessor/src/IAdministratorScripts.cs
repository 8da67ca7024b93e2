namespace GARRALIN.Security.Accessor
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using GARRALIN.Security.Entities;

    /// <summary>
    /// Access rights for a databse
    /// </summary>
    internal enum AccessRights
    {
        /// <summary>
        /// Delete access right
        /// </summary>
        DELETE = 8,

        /// <summary>
        /// Update access right
        /// </summary>
        UPDATE = 4,

        /// <summary>
        /// Select acces right
        /// </summary>
        SELECT = 2,

        /// <summary>
        /// Insert access right
        /// </summary>
        INSERT = 1
    }

    /// <summary>
    ///  Defines security data accessor interface
    /// </summary>
    internal interface IAdministratorScripts
    {
        /// <summary>
        /// Acl the specified db.
        /// </summary>
        /// <returns>
        /// Return privilege for the user
        /// </returns>
        bool IsProjectAdministrator();

        /// <summary>
        /// Determines whether the specified username is current user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>
        /// Return true if current user is same as username otherwise false.
        /// </returns>
        bool IsMyself(string username);

        /// <summary>
        /// Check if user exist
        /// </summary>
        /// <param name="username">user name</param>
        /// <returns>True if there is a username otherwise false.</returns>
        bool IsUserExists(string username);

        /// <summary>
        /// Recognizes the specified db connection.
        /// </summary>
        /// <returns> if it is valid return true otherwise false. </returns>
        bool IsValidEdition();

        /// <summary>
        /// Determnes whether the user is assigned to the specified SQL role.
        /// </summary>
        /// <param name="username">The name of the user.</param>
        /// <param name="roleName">Name of the role.</param>
        /// <returns>
        /// Return true if user is assigned to role.
        /// </returns>
        bool IsAssignedRole(string username, string roleName);

        /// <summary>
        /// Determines whether the project administrator.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>
        /// Return ture if user has administrator privileges otherwise false.
        /// </returns>
        bool IsProjectAdministrator(string username);

        /// <summary>
        /// if current user is a project administrator or not.
        /// </summary>
        /// <returns>True if there exist a administrator.</returns>
        bool IsServerAdministrator();

        /// <summary>
        /// Ises the single db project.
        /// </summary>
        /// <returns>
        ///  if project is single user return true otherwise false.
        /// </returns>
        bool IsSingleDbProject();

        /// <summary>
        /// Determines whether the Multi db project contains only one project.
        /// </summary>
        /// <returns>
        /// Return true if exactly one project found otherwise false.
        /// </returns>
        bool IsMultiDbWithOneProject();

        /// <summary>
        /// Adds the user.
        /// </summary>
        /// <param name="username">The username.</param>
        void AddUser(string username);

        /// <summary>
        /// Assign database role
        /// </summary>
        /// <param name="username">User name</param>
        /// <param name="role">Role name</param>
        /// <returns>if role is exist return true otherwise false.</returns>
        bool AssignRole(string username, string role);

        /// <summary>
        /// Assigns the administrator privilege.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="set">if set to <c>true</c> [set].</param>
        /// <returns>
        /// Returns true if admin privilege.
        /// </returns>
        bool AssignAdministratorPrivilege(string username, bool set);

        /// <summary>
        /// Deletes the users from Multi db Project.
        /// </summary>
        /// <param name="userType">Type of the user.</param>
        void RemoveUsers(string userType);

        /// <summary>
        /// Deletes the database user.
        /// </summary>
        /// <param name="username">The username.</param>
        void RemoveDatabaseUser(string username);

        /// <summary>
        /// remove old objects remaining from 7.6
        /// </summary>
        void RemoveKingdomRoleMembershipsFromAllUsers();

        /// <summary>
        /// remove old objects remaining from 7.6
        /// </summary>
        /// <param name="user">user</param>
        void RemoveKingdomRoleMembershipsFromUser(string user);

        /// <summary>
        /// Gets the current db user.
        /// </summary>
        /// <returns>
        /// Return database name.
        /// </returns>
        string GetCurrentDbUser();

        /// <summary>
        /// Gets the name of the role.
        /// </summary>
        /// <param name="role">The role.</param>
        /// <returns>
        /// Role with prefix associated with it
        /// </returns>
        string GetRoleName(string role);

        /// <summary>
        /// Gets all user-defined roles
        /// </summary>
        /// <returns>return able strings for all user defined roles.</returns>
        IEnumerable<string> GetAllDbRoles();

        /// <summary>
        /// Creates the specified 'Role' in the database and grants appropriate permissions to the 'Role'.
        /// </summary>
        /// <param name="tablePermissions">The table permissions.</param>
        /// <param name="role">The role.</param>
        /// <returns>Returns true if role initialized.</returns>
        bool InitializeNonAdminRoles(List<TablePermission> tablePermissions, string role);

        /// <summary>
        /// Creates the 'KingdomTksAdministrator' role in the database and grants appropriate permissions to the role.
        /// </summary>
        /// <returns> True if the role is TksAdmin role. </returns>
        bool InitializeTksAdminRole();

        /// <summary>
        /// Drops the existing kingdom roles from the database
        /// </summary>
        /// <param name="roles">The roles.</param>
        void DropKingdomRoles(Collection<string> roles);
    }
}

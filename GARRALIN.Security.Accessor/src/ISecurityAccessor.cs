namespace GARRALIN.Security.Accessor
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using GARRALIN.Security.Entities;
    using Callemex.Configuration;
    using Callemex.DirectoryServices;

    /// <summary>
    /// Database roles
    /// </summary>
    public enum SecurityBuiltInRoles
    {
        /// <summary>
        /// FullAccess role
        /// </summary>
        FullAccess,

        /// <summary>
        /// Geoscientist role
        /// </summary>
        Geoscientist,

        /// <summary>
        /// Geologist role
        /// </summary>
        Geologist,

        /// <summary>
        /// Geophysicist role
        /// </summary>
        Geophysicist,

        /// <summary>
        /// Geosteerer role
        /// </summary>
        Geosteerer
    }

    /// <summary>
    /// Interface definition for the accessor.
    /// </summary>
    public interface ISecurityAccessor
    {
        /// <summary>
        /// Finds all Directory Services (AD or LDAP) users whos username contains the given substring.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>
        /// The list of active directory users.
        /// </returns>
        ICollection<DirectoryPrincipal> ActiveDirectorySearchUsers(string username);

        /// <summary>
        /// Finds all Directory Services (AD or LDAP) groups whos name contains the given substring.
        /// </summary>
        /// <param name="groupName">Name of the group.</param>
        /// <returns>
        /// The list of active directory groups.
        /// </returns>
        ICollection<DirectoryPrincipal> ActiveDirectorySearchGroups(string groupName);

        /// <summary>
        /// Gets the members for the AD group.
        /// </summary>
        /// <param name="groupName">group's name</param>
        /// <returns>all members of group.</returns>
        ICollection<DirectoryPrincipal> GetGroupMembers(string groupName);

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <returns>Returns the user login collection.</returns>
        Collection<UserLoginName> GetAllProjectUsers();

        /// <summary>
        /// Gets all author permissions.
        /// </summary>
        /// <returns> returns all permissions </returns>
        Collection<AuthorPermission> GetAllAuthorPermissions();

        /// <summary>
        /// Gets all roles.
        /// </summary>
        /// <returns>A collection security role name.</returns>
        Collection<SecurityRoleName> GetAllRoles();

        /// <summary>
        /// Undoes the security settings.
        /// </summary>
        void UndoSecuritySettings();

        /// <summary>
        /// Adds the specified objects.
        /// </summary>
        /// <typeparam name="TType">Type of the entity.</typeparam>
        /// <param name="objects">List of objects.</param>
        void Add<TType>(params TType[] objects) where TType : class, ISecurityEntity;

        /// <summary>
        /// Deletes the specified objects.
        /// </summary>
        /// <typeparam name="TType">Type of the enttiy object.</typeparam>
        /// <param name="objects">List of objects.</param>
        void Delete<TType>(params TType[] objects) where TType : class, ISecurityEntity;

        /// <summary>
        /// Deletes the authors based on their IDs.
        /// </summary>
        /// <typeparam name="TType">The type of the t type.</typeparam>
        /// <param name="ids">The list of IDs.</param>
        void Delete<TType>(IEnumerable<int> ids) where TType : class, ISecurityEntity;

        /// <summary>
        /// Removes the security for user.
        /// </summary>
        /// <param name="username">name</param>
        void RemoveSecurityForUser(string username);

        /// <summary>
        /// Assigns the specified role to the user.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <param name="newRole">The role.</param>
        /// <param name="isAdmin">if set to <c>true</c> [set is Admin].</param>
        /// <returns>if assigned return true otherwise false.</returns>
        bool AssignRole(string username, string newRole, bool isAdmin);

        /// <summary>
        /// Adds the database user.
        /// </summary>
        /// <param name="username">The username.</param>
        void AddDatabaseUser(string username);

        /// <summary>
        /// Sets the specified new state.
        /// </summary>
        /// <param name="newState">if set to <c>true</c> [new state].</param>
        /// <param name="persistSettings">if set to <c>true</c> [save to database].</param>
        /// <returns>if setting persisted return true otherwise false.</returns>
        bool SetSecurity(bool newState, bool persistSettings);

        /// <summary>
        /// Determines whether the database is  built on ORACLE.
        /// </summary>
        /// <returns> True if the database is ORACLE,otherwise false. </returns>
        bool IsOracle();

        /// <summary>
        /// Determines whether the current user have proper privilege to administrate or not
        /// </summary>
        /// <returns>Returns true if current user have privilege.</returns>
        bool CheckPrivilege();

        /// <summary>
        /// Returns the details of the user login name if exists
        /// </summary>
        /// <returns> returns admin if exist otherwise null</returns>
        UserLoginName UserWithAccess();

        /// <summary>
        /// Gets the database type.
        /// </summary>
        ProviderType GetDatabaseType();
    }
}

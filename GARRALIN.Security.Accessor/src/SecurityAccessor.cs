/*
 * Hands out one cached accessor per project path, through which callers turn database security on
 * or off, manage roles, users and author permissions, and search the directory. GetAccessor builds
 * or reuses an accessor from a static dictionary keyed by TksPath and gives it a fresh
 * SecurityContext. Connection details fixed at build time (EF connection string, provider type,
 * current user, provider-specific AdministratorScripts) are then shared by every method. Most data
 * methods open their own short-lived SecurityContext, save and dispose it, while database-level
 * grants go through AdministratorScripts. SetSecurity drives the main flow: it checks stored state
 * and privileges, creates missing roles, strips or restores user access, then records the new
 * state.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Security;
using Callemex;
using Callemex.Configuration;
using Callemex.DirectoryServices;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Security.Accessor.Properties;
using GARRALIN.Security.Data;
using GARRALIN.Security.Entities;
using SecurityContext = GARRALIN.Security.Data.SecurityContext;
using SecurityState = GARRALIN.Security.Entities.SecurityState;

namespace GARRALIN.Security.Accessor
{
    /// <summary>
    /// Accessor for Security and Administration tasks
    /// </summary>
    public class SecurityAccessor: ISecurityAccessor, IDisposable
    {
        /// <summary>
        /// Provider-specific script runner chosen in GetNewAccessor; every privilege, role and user
        /// change on the database goes through it.
        /// </summary>
        internal IAdministratorScripts AdministratorScripts { get; set; }

        /// <summary>
        /// Long-lived context used only by SaveChanges; GetAccessor replaces it with a new one on
        /// every call.
        /// </summary>
        internal SecurityContext Context;

        /// <summary>
        /// Cache key for this accessor; Dispose uses it to drop the instance from ConnectionCache.
        /// </summary>
        internal string TksPath = string.Empty;
        /// <summary>
        /// Project prefix, passed to the AdministratorScripts constructor at build time.
        /// </summary>
        internal string TksPrepend = string.Empty;
        /// <summary>
        /// Connection string from DatabaseUtils.BuildConnection, reused by every SecurityContext
        /// this class opens.
        /// </summary>
        internal string EfConnection = string.Empty;
        /// <summary>
        /// Name of the admin role, mapped through GetRoleName when checking for it and appended to
        /// the roles dropped by UndoSecuritySettings.
        /// </summary>
        internal const string SecurityAdmin = "TksAdmin";

        /// <summary>
        /// Static and shared across all callers, keyed by TksPath; entries live until
        /// ReleaseAccessor or Dispose removes them.
        /// </summary>
        internal static Dictionary<string,SecurityAccessor> ConnectionCache = new Dictionary<string, SecurityAccessor>();

        /// <summary>
        /// Identity read at build time: a Windows account name for SqlDb and Oracle, a user
        /// principal name for SqlAzure.
        /// </summary>
        internal string CurrentUser;
        internal bool _isOracle;
        internal ProviderType DatabaseType;

        /// <summary>
        /// Public constructor to abuse - NEVER USE!!!
        /// </summary>
        public SecurityAccessor()
        {
        }

        /// <summary>
        /// Make sure to use this constructor (and you'll need to eventually force a startup to remove when done)
        /// </summary>
        /// <param name="connectionParams"></param>
        /// <param name="forceAdAuthentication"></param>
        /// <returns></returns>
        public static SecurityAccessor GetAccessor(BuildConnectionParameters connectionParams, bool forceAdAuthentication = false)
        {
            // Only SqlAzure entries are checked against the requested authentication mode; for
            // other providers a cached accessor is returned as is, whatever parameters are passed.
            if (ConnectionCache.ContainsKey(connectionParams.TksPath) && connectionParams.DatabaseType == ProviderType.SqlAzure)
            {
                var securityAccessor = ConnectionCache[connectionParams.TksPath];
                // Rebuilds when the cached connection string does not match the request: it
                // contains "Authentication" but a log-on name was given without forcing AD, or it
                // contains "User ID" while AD is forced. For example, a cached entry built with
                // "Authentication" plus a call with DbLogOnName set and forceAdAuthentication
                // false drops the entry and rebuilds it with the log-on name.
                if ((!forceAdAuthentication &&
                    securityAccessor.EfConnection.Contains("Authentication") &&
                    !string.IsNullOrEmpty(connectionParams.DbLogOnName) && !string.IsNullOrWhiteSpace(connectionParams.DbLogOnName)) ||
                    (forceAdAuthentication &&
                    securityAccessor.EfConnection.Contains("User ID")))
                {
                    ConnectionCache.Remove(connectionParams.TksPath);
                    var buildAccessor = GetNewAccessor(connectionParams, forceAdAuthentication);
                    ConnectionCache.Add(connectionParams.TksPath, buildAccessor);
                }
            }
            else if(!ConnectionCache.ContainsKey(connectionParams.TksPath))
            {
                var buildAccessor = GetNewAccessor(connectionParams, forceAdAuthentication);
                ConnectionCache.Add(connectionParams.TksPath, buildAccessor);
            }
            // Every call, cached or new, gets a new Context, so callers sharing an accessor also
            // share the latest context.
            var securityCache = ConnectionCache[connectionParams.TksPath];
            securityCache.Context = securityCache.GetContext();
            return securityCache;
        }

        private static SecurityAccessor GetNewAccessor(BuildConnectionParameters connectionParams,
            bool adAuthentication = false)
        {
            // Sets only the connection-derived fields; the switch below picks the script runner
            // and how CurrentUser is read.
            var buildAccessor = new SecurityAccessor { TksPath = connectionParams.TksPath };

            buildAccessor.TksPrepend = connectionParams.Prepend;
            buildAccessor.EfConnection = DatabaseUtils.BuildConnection(connectionParams, adAuthentication);
            buildAccessor._isOracle = connectionParams.IsOracle;
            buildAccessor.DatabaseType = connectionParams.DatabaseType;

            switch (connectionParams.DatabaseType)
            {
                case ProviderType.SqlDb:
                    buildAccessor.AdministratorScripts = new SqlAdministratorScripts(buildAccessor,
                        connectionParams.Prepend);
                    buildAccessor.CurrentUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    break;
                case ProviderType.Oracle:
                    buildAccessor.AdministratorScripts = new OracleAdministratorScripts(buildAccessor,
                        connectionParams.Prepend,
                        connectionParams.SchemaName);
                    buildAccessor.CurrentUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;
                    break;
                case ProviderType.SqlAzure:
                    buildAccessor.AdministratorScripts = new AzureSqlAdministratorScripts(buildAccessor,
                        connectionParams.Prepend);
                    buildAccessor.CurrentUser = System.DirectoryServices.AccountManagement.UserPrincipal.Current.UserPrincipalName;
                    break;
                default:
                    // Any provider other than SqlDb, Oracle or SqlAzure fails here, before
                    // anything is cached.
                    throw new ArgumentOutOfRangeException();
            }
            
            return buildAccessor;
        }

        /// <summary>
        /// Is the database on Oracle
        /// </summary>
        /// <returns></returns>
        public bool IsOracle()
        {
            return _isOracle;
        }
        /// <summary>
        /// Database type
        /// </summary>
        /// <returns></returns>
        public ProviderType GetDatabaseType()
        {
            return DatabaseType;
        }

        /// <summary>
        /// Server Administrator Check
        /// </summary>
        /// <returns></returns>
        public bool CheckPrivilege()
        {
            // Asks the database through AdministratorScripts; it ignores the stored IsAdmin flags.
            return AdministratorScripts.IsServerAdministrator();
        }

        /// <summary>
        /// Get the path this instance was built with
        /// </summary>
        /// <returns></returns>
        public string CurrentTksPath()
        {
            return TksPath;
        }

        /// <summary>
        /// Possibly have stale connection information you can remove via this method
        /// </summary>
        /// <param name="tksPath"></param>
        public static void ReleaseAccessor(string tksPath)
        {
            // Removing a path that is not cached does nothing; the next GetAccessor for that path
            // builds a new accessor.
            if (ConnectionCache.ContainsKey(tksPath))
            {
                ConnectionCache.Remove(tksPath);
            }
        }

        /// <summary>
        /// The context
        /// </summary>
        /// <returns></returns>
        public SecurityContext GetContext()
        {
            // Each call returns a new context that the caller owns and must dispose.
            return new SecurityContext(EfConnection);
        }

        /// <summary>
        /// Add objects in a object context
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <param name="objects"></param>
        public void Add<TType>(params TType[] objects) where TType : class, ISecurityEntity
        {
            // Entities with a positive Id are treated as existing rows: all of them are marked
            // Modified and saved in one context.
            var withIds = objects.Where(e => e.Id > 0).ToList();
            if (withIds.Any())
            {
                using (var context = new SecurityContext(EfConnection))
                {
                    foreach (var project in withIds)
                    {
                        context.Entry(project).State = EntityState.Modified;
                    }
                    context.SaveChanges();
                }
            }
            // The rest are the entities whose Id matches none of the updated ones. Each is
            // inserted in its own context and saved, so a failure partway leaves the earlier
            // inserts in place.
            var noIds = objects.Where(c1 => withIds.Select(c2 => c2.Id).Contains(c1.Id) == false);
            IList<TType> withOutIds = noIds as IList<TType> ?? noIds.ToList();
            if (withOutIds.Any())
            {
                foreach (var project in withOutIds)
                {
                    using (var context = new SecurityContext(EfConnection))
                    {
                        context.Set<TType>().Add(project);
                        context.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Delete from context
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <param name="objects"></param>
        public void Delete<TType>(params TType[] objects) where TType : class, ISecurityEntity
        {
            // Objects with Id zero or below are ignored. The Id list is lazy and is turned into an
            // IN query inside the context below.
            var objectWithIds = objects.Where(e => e.Id > 0).Select(e => e.Id);
            using (var context = new SecurityContext(EfConnection))
            {
                var entity = context.Set<TType>().Where(e => objectWithIds.Contains(e.Id));
                // With no matching rows, SaveChanges still runs but has nothing to write.
                if (entity.Any())
                {
                    context.Set<TType>().RemoveRange(entity);
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Delete ids from context
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <param name="ids"></param>
        public void Delete<TType>(IEnumerable<int> ids) where TType : class, ISecurityEntity
        {
            using (var context = new SecurityContext(EfConnection))
            {
                // Ids with no stored row are skipped; an empty list removes nothing.
                var entity = context.Set<TType>().Where(e => ids.Contains(e.Id));
                context.Set<TType>().RemoveRange(entity);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Save Changes
        /// </summary>
        public void SaveChanges()
        {
            // Saves the shared Context, then swaps in a fresh one so later work does not see
            // entities tracked by the old one.
            Context.SaveChanges();
            Context.Dispose();
            Context = GetContext();
        }

        /// <summary>
        /// Is user an administrator (database)
        /// </summary>
        /// <returns></returns>
        public bool IsAdministrator()
        {
            // With security on, admin rights come from the project-level check; with it off, only
            // server administrators count.
            if (IsSecurityOn())
            {
                return AdministratorScripts.IsProjectAdministrator();
            }
            return AdministratorScripts.IsServerAdministrator();
        }

        /// <summary>
        /// Is security turned on
        /// </summary>
        /// <returns></returns>
        public bool IsSecurityOn()
        {
            using (var context = new SecurityContext(EfConnection))
            {
                var state = context.Set<SecurityState>().FirstOrDefault();
                // No SecurityState row counts as security off.
                return state != null && state.IsSecurityOn;
            }
        }

        /// <summary>
        /// Get all active directory authors
        /// </summary>
        /// <returns></returns>
        public Collection<Author> GetAllAuthors()
        {
            using (var context = GetContext())
            {
                // The collection is materialised before the context is disposed, so callers can
                // use it afterwards.
                return context.Get<Author>().ToCollection();
            }
        }

        /// <summary>
        /// Get all active directory users
        /// </summary>
        /// <returns></returns>
        public Collection<UserLoginName> GetAllProjectUsers()
        {
            using (var context = GetContext())
            {
                var results = context.Get<UserLoginName>();
                return results.ToCollection();
            }
        }

        /// <summary>
        /// Include author permissions
        /// </summary>
        /// <returns></returns>
        public Collection<AuthorPermission> GetAllAuthorPermissions()
        {
            using (var context = GetContext())
            {
                return context.Get<AuthorPermission>().ToCollection<AuthorPermission>();
            }
        }

        /// <summary>
        /// Put any other role in place and set admin setting
        /// </summary>
        /// <param name="username"></param>
        /// <param name="newRole"></param>
        /// <param name="isAdmin"></param>
        /// <returns></returns>
        public bool AssignRole(string username, string newRole, bool isAdmin)
        {
            using (var context = GetContext())
            {
                // Checks only that the role exists in the stored role names; the database grant
                // and admin privilege below run after this context is closed.
                var roleName = context.Get<SecurityRoleName, SecurityRoleName>(new SecurityRoleName(),
                    r => r, r => r.RoleName == newRole).FirstOrDefault();
                if (roleName == null)
                {
                    // An unknown role stops the call before any database change is made.
                    throw new SecurityException(Resources.MustSelectExistingRole);
                }
            }
            AdministratorScripts.AssignRole(username, newRole);
            AdministratorScripts.AssignAdministratorPrivilege(username, isAdmin);
            return true;
        }

        /// <summary>
        /// Turns on or off security
        /// </summary>
        /// <param name="newState"></param>
        /// <param name="persistSettings"></param>
        /// <returns></returns>
        public bool SetSecurity(bool newState, bool persistSettings)
        {
            bool previousSecurityState;
            using (var context = GetContext())
            {
                // First throws if the SecurityState table is empty. If the state already matches,
                // the call returns early with no privilege check or changes.
                var state = context.Get<SecurityState>().First();
                if (state.IsSecurityOn == newState)
                {
                    return newState;
                }
                previousSecurityState = state.IsSecurityOn;
            }
            // Only server administrators may change state; this check runs after the no-op case
            // above.
            if (!AdministratorScripts.IsServerAdministrator())
            {
                throw new SecurityException(Resources.NotAdministrator);
            }

            if (newState)
            {
                // is current user an administrator (turning on security)
                // what is current user login
                var userName = "";
                if (CurrentUser.Contains('\\'))
                {
                    userName = CurrentUser.Split('\\').Last();
                }
                else if(CurrentUser.Contains('@'))
                {
                    userName = CurrentUser.Split('@').First();
                }
                else
                {
                    throw new SecurityException("Unable to confirm user " + userName);
                }

                // The first directory hit with a non-blank account name is taken as the confirmed
                // user; without one, security is not turned on.
                var domainUser = ActiveDirectorySearchUsers(userName)
                    .FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.AccountName));
                
                if (domainUser == null)
                {
                    throw new SecurityException("Unable to confirm user " + userName);
                }
                // Without persisted settings, every stored author permission and project user is
                // deleted before the database is locked down.
                if (persistSettings == false)
                {
                    using (var context = GetContext())
                    {
                        var clean = context.Get<AuthorPermission>().Select(s => s.Id).ToList();
                        // Delete opens its own context. The ids above are read through the outer
                        // context first, which stays open until this block ends.
                        Delete<AuthorPermission>(clean);
                        var clean1 = context.Get<UserLoginName>().Select(s => s.Id).ToList();
                        Delete<UserLoginName>(clean1);
                    }
                }
                // Roles are created and existing access is stripped before stored users are
                // re-granted, so the re-grant below starts from a cleaned database.
                TurnOnDatabaseSecurity();
                if (persistSettings)
                {
                    ApplyExistingSecuritySettingsToDatabase();
                }
                // Case-insensitive match on the full CurrentUser string. If no row exists, one is
                // built from the directory display name and email.
                var user = GetAllProjectUsers().FirstOrDefault(a => String.Compare(a.LoginName, CurrentUser, StringComparison.CurrentCultureIgnoreCase) == 0);
                if (user == null)
                {
                    user = new UserLoginName { LoginName = CurrentUser, FullName = domainUser.DisplayName, Email = domainUser.EmailAddress };
                }
                user.IsAdmin = true;
                // The current user is always saved as admin with access to all authors, so whoever
                // turns security on keeps access.
                user.RoleId = 1005;
                user.HasPermissionToAllAuthors = true;
                // A new user has no Id, so Add inserts it; an existing one is updated.
                Add(user);
                using (var context = GetContext())
                {
                    // Loaded again in a new context because the earlier context was disposed. A
                    // missing row here throws after the database changes above have already run.
                    var state =context.Get<SecurityState>().FirstOrDefault();
                    if (state == null)
                    {
                        throw new SecurityException(Resources.SecurityStateNotSetup);
                    }
                    state.IsSecurityOn = true;
                    Add(state);
                }

            }
            else
            {
                using (var context = GetContext())
                {
                    // The same wipe as when turning on, done before the stored flag is cleared and
                    // the database roles are removed.
                    if (persistSettings == false)
                    {
                        var clean = context.Get<AuthorPermission>().Select(s => s.Id).ToList();
                        Delete<AuthorPermission>(clean);
                        var clean1 = context.Get<UserLoginName>().Select(s => s.Id).ToList();
                        Delete<UserLoginName>(clean1);
                    }
                    var state = context.Get<SecurityState>().First();
                    state.IsSecurityOn = false;
                    Add(state);
                }

                // The flag is saved first, then database access is changed.
                TurnOffDatabaseSecurity();
            }
            // Returns the state before the change, so true means security had been on.
            return previousSecurityState;
        }

        /// <summary>
        /// Get to find a user
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public ICollection<DirectoryPrincipal> ActiveDirectorySearchUsers(string username)
        {
            var directoryService = new DirectoryService();
            return directoryService.SearchUsers(username);
        }

        /// <summary>
        /// Get to find active directory group
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public ICollection<DirectoryPrincipal> ActiveDirectorySearchGroups(string groupName)
        {
            var directoryService = new DirectoryService();
            var results = directoryService.SearchGroups(groupName);
            foreach (var directoryPrincipal in results)
            {
                // Every group result is tagged as a Group before being returned.
                directoryPrincipal.PrincipalType = PrincipalType.Group;
            }
            return results;
        }

        /// <summary>
        /// Get the active directory group members
        /// </summary>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public ICollection<DirectoryPrincipal> GetGroupMembers(string groupName)
        {
            var directoryService = new DirectoryService();
            // The second argument is passed as false to the directory service.
            return directoryService.GetGroupMembers(groupName, false);
        }


        /// <summary>
        /// Returns false without any change when asked to change the current user, and true when
        /// the stored flag already matches.
        /// </summary>
        internal bool SetAdministrator(string username, bool set = true)
        {
            //Cannot remove ourselves as administrators.
            if (string.CompareOrdinal(username, CurrentUser) == 0)
            {
                return false;
            }
            using (var context = GetContext())
            {
                // The lookup compares login names exactly, unlike the case-insensitive matches
                // used elsewhere in this class.
                var user = context.Get<UserLoginName>().FirstOrDefault(a => a.LoginName == username);
                if (user.IsAdmin == set)
                {
                    return true;
                }
                // The stored flag is saved through Add before the database privilege below is
                // applied.
                user.IsAdmin = set;
                Add(user);
            }
            AdministratorScripts.AssignAdministratorPrivilege(username, set);
            return true;
        }

        /// <summary>
        /// Get the connect params to manually create an accessor
        /// </summary>
        /// <param name="tksPath"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static BuildConnectionParameters GetConnectionParams(string tksPath, string username, string password)
        {
            // First parse reads the project prefix through ProjectModel. A second, fresh parse
            // builds the SecurityModel parameters returned to the caller.
            var prependParms = ConnectionParser.Parse(tksPath);
            prependParms.ModelName = "ProjectModel";
            prependParms.DbLogOnName = username;
            prependParms.DbPassword = password;
            var prepend = "";
            if (prependParms.IsOracle)
            {
                // The Oracle driver must be loaded before the first Oracle context opens.
                OdpUtil.LoadOracleDriver();
            }
            using (var projectContext = new ProjectContext(DatabaseUtils.BuildConnection(prependParms, false)))
            {
                // First throws if no project row matches the path's ProjectGuid.
                var prependable = projectContext.Set<GARRALIN.Security.Entities.Project>().Where(
                    p => p.ProjectGUID == prependParms.ProjectGuid).Select(p => p.Prepend).First();
                if (!String.IsNullOrWhiteSpace(prependable))
                {
                    // Drops the first character of the stored prefix: "XAB" becomes "AB". A blank
                    // prefix leaves Prepend empty.
                    prepend = prependable.Substring(1);
                }
            }
            var buildConnectionParameters = ConnectionParser.Parse(tksPath);
            buildConnectionParameters.Prepend = prepend;
            buildConnectionParameters.ModelName = "SecurityModel";
            buildConnectionParameters.DbLogOnName = username;
            buildConnectionParameters.DbPassword = password;
            return buildConnectionParameters;
        }

        /// <summary>
        /// Same two-step parse as the public overload, but without log-on name or password.
        /// </summary>
        private static BuildConnectionParameters GetConnectionParams(string tksPath)
        {
            var prependParms = ConnectionParser.Parse(tksPath);
            prependParms.ModelName = "ProjectModel";
            var prepend = "";
            if (prependParms.IsOracle)
            {
                OdpUtil.LoadOracleDriver();
            }
            using (var projectContext = new ProjectContext(DatabaseUtils.BuildConnection(prependParms, false)))
            {
                var prependable = projectContext.Set<GARRALIN.Security.Entities.Project>().Where(
                    p => p.ProjectGUID == prependParms.ProjectGuid).Select(p => p.Prepend).First();
                if (!string.IsNullOrWhiteSpace(prependable))
                {
                    prepend = prependable.Substring(1);
                }
            }
            var buildConnectionParameters = ConnectionParser.Parse(tksPath);
            buildConnectionParameters.Prepend = prepend;
            buildConnectionParameters.ModelName = "SecurityModel";
            return buildConnectionParameters;
        }

        private void TurnOnDatabaseSecurity()
        {
            // Roles must exist before users are removed and the current user is granted FullAccess
            // below.
            InitializeRoles();

            if (DatabaseType == ProviderType.SqlAzure)
            {
                // On SqlAzure users are removed by one fixed argument; otherwise the argument
                // depends on the project layout, and multi-project databases only lose role
                // memberships.
                AdministratorScripts.RemoveUsers("GSUE");
            }
            else
            {
                if (AdministratorScripts.IsSingleDbProject() || AdministratorScripts.IsMultiDbWithOneProject())
                {
                    AdministratorScripts.RemoveUsers("GSU");
                }
                else
                {
                    AdministratorScripts.RemoveKingdomRoleMembershipsFromAllUsers();
                } 
            }
            // The current user is re-added with FullAccess and admin privilege so the caller keeps
            // access after everyone else is removed.
            AdministratorScripts.AddUser(CurrentUser);
            AdministratorScripts.AssignRole(CurrentUser, "FullAccess");
            AdministratorScripts.AssignAdministratorPrivilege(CurrentUser, true);
        }

        private void TurnOffDatabaseSecurity()
        {
            // Mirrors TurnOnDatabaseSecurity's branches with different RemoveUsers arguments;
            // roles are not dropped here.
            if (DatabaseType == ProviderType.SqlAzure)
            {
                AdministratorScripts.RemoveUsers("E");
            }
            else
            {
                if (AdministratorScripts.IsSingleDbProject() || AdministratorScripts.IsMultiDbWithOneProject())
                {
                    AdministratorScripts.RemoveUsers("U");
                }
                else
                {
                    AdministratorScripts.RemoveKingdomRoleMembershipsFromAllUsers();
                } 
            }
        }

        private void InitializeRoles()
        {
            // Reads the database's role names once; each stored role is compared after mapping
            // through GetRoleName.
            var databases = AdministratorScripts.GetAllDbRoles();
            using (var context = GetContext())
            {
                foreach (var role in GetAllRoles())
                {
                    // Only roles missing from the database are created, from their stored table
                    // permissions, so repeated calls skip roles that already exist.
                    if (!databases.Contains(AdministratorScripts.GetRoleName(role.RoleName)))
                    {
                        var permissions =
                            context.Get<TablePermission>().Where(p => p.RoleId == role.Id).ToList();
                        AdministratorScripts.InitializeNonAdminRoles(permissions, role.RoleName);
                    }
                }
            }
            // The admin role is checked against the same list read at the start.
            var roleToUse = AdministratorScripts.GetRoleName(SecurityAdmin);
            if (!databases.Contains(roleToUse))
            {
                InitializeTksAdminRole();
            }
        }

        private void InitializeTksAdminRole()
        {
            AdministratorScripts.InitializeTksAdminRole();
        }

        /// <summary>
        /// This may only work locally
        /// </summary>
        /// <param name="username"></param>
        public void RemoveSecurityForUser(string username)
        {
            // Single-database projects and multi-database setups with one project drop the
            // database user. Otherwise only the user's role memberships are removed.
            if (AdministratorScripts.IsSingleDbProject() || AdministratorScripts.IsMultiDbWithOneProject())
            {
                AdministratorScripts.RemoveDatabaseUser(username);
            }
            else
            {
                AdministratorScripts.RemoveKingdomRoleMembershipsFromUser(username);
            }
        }

        #region IDisposable

        // To detect redundant calls
        private bool _disposedValue;

        /// <summary>
        /// Disposing releases this accessor's cache entry so the next GetAccessor for the path
        /// builds a new one. The Context field is not disposed here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    ReleaseAccessor(TksPath);
                }
            }
            // Set on every call, so a second Dispose does nothing.
            _disposedValue = true;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion

        #region mimic private properties and methods without exposing them through an interface

        /// <summary>
        /// Wrapper for property
        /// </summary>
        /// <returns></returns>
        public Collection<SecurityRoleName> GetAllRoles()
        {
            using (var context = GetContext())
            {
                return context.Get<SecurityRoleName>().ToCollection();
            }
        }

        /// <summary>
        /// Wrapper for method
        /// </summary>
        /// <param name="user"></param>
        /// <param name="roleId"></param>
        /// <param name="isAdmin"></param>
        public void UpdateDatabaseUser(String user, int roleId, bool isAdmin)
        {
            // Looks up the role name by Id, then grants the role and sets the admin privilege on
            // the database; stored rows are not changed.
            AdministratorScripts.AssignRole(user, GetAllRoles().FirstOrDefault(a => a.Id == roleId).RoleName);
            AdministratorScripts.AssignAdministratorPrivilege(user, isAdmin);
        }

        /// <summary>
        /// Wrapper for method
        /// </summary>
        /// <param name="username"></param>
        public void AddDatabaseUser(string username)
        {
            AdministratorScripts.AddUser(username);
        }

        /// <summary>
        /// Wrapper for method
        /// </summary>
        public void UndoSecuritySettings()
        {
            // TksAdmin is added to the stored role names so it is dropped along with them.
            // Memberships are removed before the roles are dropped.
            var roles = GetAllRoles().Select(r => r.RoleName).ToCollection();
            roles.Add(SecurityAdmin);
            AdministratorScripts.RemoveKingdomRoleMembershipsFromAllUsers();
            AdministratorScripts.DropKingdomRoles(roles);
        }

        private void ApplyExistingSecuritySettingsToDatabase()
        {
            var roles = GetAllRoles();
            var removeUsers = new List<UserLoginName>();
            var changeUsers = new List<UserLoginName>();
            // Re-grants database access to every stored user except the current one, who is
            // handled by SetSecurity.
            foreach (var user in GetAllProjectUsers().Where(a => String.Compare(a.LoginName, CurrentUser, StringComparison.CurrentCultureIgnoreCase) != 0))
            {
                var role = roles.FirstOrDefault(r => r.Id == user.RoleId);
                var loginName = user.LoginName.Split('\\').Last();
                // Searches by the part after the last backslash, then matches the full stored
                // login against UserPrincipalName on SqlAzure and AccountName otherwise.
                var findUser = ActiveDirectorySearchUsers(loginName).FirstOrDefault(a => String.Compare(DatabaseType == ProviderType.SqlAzure ? a.UserPrincipalName : a.AccountName, user.LoginName, StringComparison.CurrentCultureIgnoreCase) == 0);
                var added = false;
                var joined = "";
                // A grant runs only when both the stored role and the directory account are found.
                if (role != null && findUser != null)
                {
                    joined = DatabaseType == ProviderType.SqlAzure ? findUser.UserPrincipalName : findUser.AccountName;
                    try
                    {
                        AddDatabaseUser(joined);
                        added = true;
                        AssignRole(joined, role.RoleName, user.IsAdmin);
                    }
                    catch (Exception)
                    {
                        // If the user was already added when a later step threw, the database user
                        // is removed again; the stored row is then scheduled for deletion.
                        if (added)
                        {
                            RemoveSecurityForUser(joined);
                        }
                        removeUsers.Add(user);
                    }
                }
                // Stored users that the directory search cannot match are deleted.
                if (findUser == null)
                {
                    removeUsers.Add(user);
                }
                else
                {
                    // If no grant ran, joined is still empty and the stored login name is kept.
                    if (!string.IsNullOrEmpty(joined) && string.Compare(joined, loginName, StringComparison.CurrentCultureIgnoreCase) != 0)
                    {
                        user.LoginName = joined;
                        changeUsers.Add(user);
                    }
                }
            }
            if (removeUsers.Any())
            {
                // Deletes run before updates, all through Delete and Add, which use their own
                // contexts.
                Delete<UserLoginName>(removeUsers.Select(a => a.Id));
            }
            if (changeUsers.Any())
            {
                // These rows have Ids, so Add saves them as updates.
                Add<UserLoginName>(changeUsers.ToArray());
            }

        }

        /// <summary>
        /// Find the current user among the project users
        /// </summary>
        /// <returns></returns>
        public UserLoginName UserWithAccess()
        {
            // Case-insensitive match of CurrentUser against stored login names; returns null when
            // the user has no row.
            var loginName = CurrentUser;
            return
                GetAllProjectUsers()
                    .FirstOrDefault(a => String.Compare(loginName, a.LoginName, StringComparison.CurrentCultureIgnoreCase) == 0);
        }
        #endregion
    }
}

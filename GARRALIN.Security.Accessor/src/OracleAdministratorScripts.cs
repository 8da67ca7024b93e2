/*
 * Implements IAdministratorScripts for Oracle on top of a SecurityAccessor's Entity Framework
 * context. The full constructor makes sure the schema owns a T_PROJECT object and records its
 * object_id. Administrator and membership checks query the UserLoginName entity against the
 * current Windows identity. Interface members call each other through the Scripts field, which
 * only the full constructor sets to this; after the one-argument constructor, Scripts and Accessor
 * stay null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity.Core;
using System.Linq;
using System.Security;
using System.Security.Principal;
using Callemex;

namespace GARRALIN.Security.Accessor
{
    internal class OracleAdministratorScripts : IAdministratorScripts
    {
        internal string Prepend;
        internal string SchemaName;
        /// <summary>
        /// object_id of the schema's T_PROJECT object, stored as text.
        /// </summary>
        internal string SchemaCode;
        internal SecurityAccessor Accessor;
        /// <summary>
        /// Lets the explicitly implemented interface members call one another.
        /// </summary>
        internal IAdministratorScripts Scripts;

        internal OracleAdministratorScripts( string prepend)
        {
            Prepend = prepend;
        }

        internal OracleAdministratorScripts(SecurityAccessor accessor, string prepend, string schemaName)
        {
            if (accessor == null)
                throw new ArgumentNullException("SecurityAccessor");

            // A missing Context is created from the accessor's EfConnection, which changes the
            // accessor that was passed in.
            if (accessor.Context == null)
                accessor.Context = new Data.SecurityContext(accessor.EfConnection);

            Accessor = accessor;
            // Looks for T_PROJECT owned by the upper-cased schema. No row gives 0 through
            // FirstOrDefault and a SecurityException, and a null schemaName throws on
            // ToUpperInvariant.
            string sql =
                 @"select object_id from all_objects where owner = :param1 and object_name = :param2";
            var objectId =
                Accessor.Context.Database.SqlQuery<int>(sql,
                        OracleParameterBuilder.BuildParameter(":param1",
                            schemaName.ToUpperInvariant()), OracleParameterBuilder.BuildParameter(":param2", "T_PROJECT"))
                    .FirstOrDefault();

            if (objectId == 0)
                throw new SecurityException("Database schema not specified.");

            SchemaCode = objectId.ToString();

            Prepend = prepend;
            SchemaName = schemaName;
            Scripts = this;
        }

        /// <summary>
        /// Returns true when there is no SecurityState row or security is off. Otherwise, if any
        /// login rows exist, it returns true only when the current Windows user is a login with
        /// IsAdministrator "Y". With no login rows at all it returns false.
        /// </summary>
        private bool IsServerAdministrator()
        {
            using (var context = Accessor.GetContext())
            {
                var securityState = context.Get<Entities.SecurityState>().FirstOrDefault();
                if (securityState == null || !securityState.IsSecurityOn)
                    return true; // no login and security is turned off
            }

            // this is Active Directory version
            var currentUser = WindowsIdentity.GetCurrent().Name;

            using (var context = Accessor.GetContext())
            {
                if (context.Get<Entities.UserLoginName>().Any())
                    return context.Get(new Entities.UserLoginName(),
                        u => u.IsAdministrator == "Y" && u.LoginName == currentUser).FirstOrDefault() != null;
            }

            return false; // user can be granted access later instead of deleted drop from database
        }
        

        /// <summary>
        /// Reads the Oracle session's current_user through sys_context.
        /// </summary>
        string IAdministratorScripts.GetCurrentDbUser()
        {
            return Accessor.Context.Database
            .SqlQuery<string>(
                "select sys_context('userenv', 'current_user') current_user from dual")
                .FirstOrDefault();
        }

        void IAdministratorScripts.AddUser(string username)
        {
        }

        string IAdministratorScripts.GetRoleName(string roleName)
        {
            return string.Empty;
        }

        public bool IsSingleDbProject()
        {
            return false;
        }

        public bool IsMultiDbWithOneProject()
        {
            return false;
        }

        /// <summary>
        /// Returns false when the caller is not a project administrator or the target is the
        /// caller; otherwise true. The set argument is not read.
        /// </summary>
        bool IAdministratorScripts.AssignAdministratorPrivilege(string username, bool set)
        {
            if (!Scripts.IsProjectAdministrator() || Scripts.IsMyself(username))
                return false;

            return true;
        }
        /// <summary>
        /// A user that doesn't exist yet is passed to AddUser before true is returned; the role
        /// argument is not read.
        /// </summary>
        bool IAdministratorScripts.AssignRole(string username, string role)
        {
            if (!Scripts.IsProjectAdministrator())
                return false;

            if (!Scripts.IsUserExists(username))
                Scripts.AddUser(username);

            return true;
        }

        /// <summary>
        /// The result depends only on username: true when that login exists with IsAdministrator
        /// "Y".
        /// </summary>
        bool IAdministratorScripts.IsAssignedRole(string username, string roleName)
        {
            using (var context = Accessor.GetContext())
            {
                return context.Get(new Entities.UserLoginName(),
                    u => u.IsAdministrator == "Y" && u.LoginName == username)
                    .FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// Gives "T&lt;prepend&gt;_" unless the table is T_PROJECT (compared case-insensitively) or
        /// Prepend is blank. With Prepend "A1" and SchemaName "SEC", GetTableName("T__LoginName")
        /// gives "SEC.TA1_T__LoginName".
        /// </summary>
        private string TableNamePrepend(string tableName)
        {
            if ((String.Compare(tableName, "T_PROJECT", StringComparison.OrdinalIgnoreCase)) != 0 && !String.IsNullOrWhiteSpace(Prepend))
            {
                return "T" + Prepend + '_';
            }

            return "";
        }

        private string GetTableName(string tableName)
        {
            return SchemaName + "." + TableNamePrepend(tableName) + tableName;
        }
        
        /// <summary>
        /// Returns the six security tables as schema-qualified, prefixed names.
        /// </summary>
        private IEnumerable<string> SecurityTableNames()
        {
            var list = new List<string>();

            var securityTableNames = new List<string>();
            securityTableNames.Add("T__AuthorPermission");
            securityTableNames.Add("T__LoginName");
            securityTableNames.Add("T__RoleName");
            securityTableNames.Add("T__SecurityState");
            securityTableNames.Add("T__TableNameEntry");
            securityTableNames.Add("T__TablePermission");

            foreach (var securityTableName in securityTableNames)
            {
                list.Add(GetTableName(securityTableName));
            }

            return list;
        }

        bool IAdministratorScripts.InitializeNonAdminRoles(List<Entities.TablePermission> tablePermissions, string role)
        {
            return true;
        }

        /// <summary>
        /// Each stored role name goes through Scripts.GetRoleName, which in this class returns an
        /// empty string for every role.
        /// </summary>
        IEnumerable<string> IAdministratorScripts.GetAllDbRoles()
        {
            using (var context = Accessor.GetContext())
            {
                return context.Get<Entities.SecurityRoleName>()
                    .Select(r => Scripts.GetRoleName(r.RoleName)).ToCollection();
            }
        }

        bool IAdministratorScripts.InitializeTksAdminRole()
        {
            return true;
        }

        private string GetDenyAccessRights(int accessRight)
        {
            return " ";
        }

        private string GetGrantAccessRights(int accessRight)
        {
            return " ";
        }

        bool IAdministratorScripts.IsMyself(string username)
        {
            return String.Compare(WindowsIdentity.GetCurrent().Name, username, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Looks up the database session user and passes it to the overload below.
        /// </summary>
        bool IAdministratorScripts.IsProjectAdministrator()
        {
            var username = Scripts.GetCurrentDbUser();
            return Scripts.IsProjectAdministrator(username);
        }

        bool IAdministratorScripts.IsServerAdministrator()
        {
            return IsServerAdministrator();
        }

        /// <summary>
        /// Checks the current Windows identity, not the username argument, through IsAssignedRole
        /// with "TksAdmin".
        /// </summary>
        bool IAdministratorScripts.IsProjectAdministrator(string username)
        {
            var currentUser = WindowsIdentity.GetCurrent().Name;

            return Scripts.IsAssignedRole(currentUser, "TksAdmin");
        }

        bool IAdministratorScripts.IsUserExists(string username)
        {
            using (var context = Accessor.GetContext())
            {
                return context.Get(new Entities.UserLoginName(),
                    u => u.LoginName == username).FirstOrDefault() !=
                       null;
            }
        }

        /// <summary>
        /// True when some product row mentions Enterprise together with 10g, 11g or 12c. Any
        /// exception, such as missing rights on the view, yields false.
        /// </summary>
        bool IAdministratorScripts.IsValidEdition()
        {
            string sql =
                 @"select product from product_component_version where product like :param1 and (product like :param2 or product like :param3 or product like :param4)";

            try
            {
                var product = Accessor.Context.Database.SqlQuery<string>(sql,
                         OracleParameterBuilder.BuildParameter(":param1", "%Enterprise%"), OracleParameterBuilder.BuildParameter(":param2", "%10g%"), OracleParameterBuilder.BuildParameter(":param3", "%11g%"), OracleParameterBuilder.BuildParameter(":param4", "%12c%"))
                    .FirstOrDefault();

                if (!String.IsNullOrWhiteSpace(product))
                    return true;
            }
            catch (Exception)
            {
            }

            return false;
        }

        void IAdministratorScripts.RemoveUsers(string userType)
        {
        }

        void IAdministratorScripts.RemoveDatabaseUser(string username)
        {
        }

        /// <summary>
        /// Returns false when the caller is not a project administrator or the user is unknown,
        /// otherwise true.
        /// </summary>
        private bool RevokeAllRolesAndPrivsFromUser(string username)
        {
            if (!Scripts.IsProjectAdministrator())
                return false;

            if (!Scripts.IsUserExists(username))
                return false;

            return true;
        }

        /// <summary>
        /// The name is bound as a parameter and checked by dbms_assert.simple_sql_name before it is
        /// joined into the dynamic GRANT; an invalid name makes Oracle raise an error.
        /// </summary>
        private void AssignDbOwnerPermission(string user)
        {
            // Ref: https://blogs.oracle.com/SomeDbTips/entry/privileges_granted_by_connect_and
            // The CONNECT and RESOURCE privileges still exist in version 12, mostly for backwards compatibility. However Oracle recommands not to use the roles as they are subject to change in future releases. If your application depends on CONNECT and RESOURCE, you'll have to include them explicitly.
            Accessor.Context.Database.ExecuteSqlCommand(
                "begin execute immediate 'grant connect to ' || dbms_assert.simple_sql_name(:param1); end;",
                OracleParameterBuilder.BuildParameter(":param1", user));

        }

        void IAdministratorScripts.RemoveKingdomRoleMembershipsFromAllUsers()
        {
        }

        void IAdministratorScripts.RemoveKingdomRoleMembershipsFromUser(string user)
        {
        }

        void IAdministratorScripts.DropKingdomRoles(Collection<string> roles)
        {
        }
    }
}

/*
 * Looks up users and groups in the current machine's domain through
 * System.DirectoryServices.AccountManagement and turns each hit into a DirectoryPrincipal. Every
 * method opens its own PrincipalContext and disposes it before returning, so no state is shared
 * between calls. The searches match the start of the account name, and group membership can follow
 * nested groups.
 */
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Linq;

namespace Callemex.DirectoryServices
{
    /// <summary>
    /// Searches the domain of the current machine for users and groups whose account name starts
    /// with the given text.
    /// </summary>
    public class DirectoryService
    {
        public ICollection<DirectoryPrincipal> SearchUsers(string userName)
        {
            using (var context = new PrincipalContext(ContextType.Domain))
            using (var searcher = new PrincipalSearcher(new UserPrincipal(context) { SamAccountName = userName + "*" }))
            {
                // ToList runs the search and copies the results while the context and searcher are
                // still open inside the using blocks.
                return searcher.FindAll().Select(p => ToDirectoryPrincipal(p, PrincipalType.User)).ToList();
            }
        }

        public ICollection<DirectoryPrincipal> SearchGroups(string groupName)
        {
            using (var context = new PrincipalContext(ContextType.Domain))
            using (var searcher = new PrincipalSearcher(new GroupPrincipal(context) { SamAccountName = groupName + "*" }))
            {
                return searcher.FindAll().Select(p => ToDirectoryPrincipal(p, PrincipalType.Group)).ToList();
            }
        }

        /// <summary>
        /// The members of a group; recursive also takes the members of nested groups. An unknown
        /// group has no members.
        /// </summary>
        public ICollection<DirectoryPrincipal> GetGroupMembers(string groupName, bool recursive)
        {
            using (var context = new PrincipalContext(ContextType.Domain))
            using (var group = GroupPrincipal.FindByIdentity(context, groupName))
            {
                // FindByIdentity gives null for a group it cannot find, which ends here as an
                // empty list.
                if (group == null)
                {
                    return new List<DirectoryPrincipal>();
                }

                // Any member that is not a GroupPrincipal, including a computer, is labelled User.
                return group.GetMembers(recursive)
                    .Select(p => ToDirectoryPrincipal(p, p is GroupPrincipal ? PrincipalType.Group : PrincipalType.User))
                    .ToList();
            }
        }

        private static DirectoryPrincipal ToDirectoryPrincipal(Principal principal, PrincipalType type)
        {
            var user = principal as UserPrincipal;
            return new DirectoryPrincipal
            {
                AccountName = principal.Context.Name.Split('.').First().ToUpperInvariant() + "\\" + principal.SamAccountName,
                UserPrincipalName = principal.UserPrincipalName,
                DisplayName = principal.DisplayName,
                EmailAddress = user != null ? user.EmailAddress : null,
                PrincipalType = type
            };
        }
    }
}

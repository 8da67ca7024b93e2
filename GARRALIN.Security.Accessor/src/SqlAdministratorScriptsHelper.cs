/*
 * Turns a four-bit access mask into text lists of permission names for grant and deny SQL.
 * GetGrantAccessRights names the bits that are set, and GetDenyAccessRights names those that are
 * clear, so for one mask the two lists together name each of the four rights exactly once.
 */
namespace GARRALIN.Security.Accessor
{
    /// <summary>
    /// This is SqlAdministratorScriptsHelper for the <see cref="SqlAdministratorScripts"/> 
    /// </summary>
    public static class SqlAdministratorScriptsHelper
    {
        /// <summary>
        /// Gets the grant access rights.
        /// </summary>
        /// <param name="accessRight">The access right.</param>
        /// <returns>
        /// Returns the sql for this grant access.
        /// </returns>
        public static string GetGrantAccessRights(int accessRight)
        {
            // The string starts with a space, and every right appended adds its enum name plus ",
            // ", so any non-empty list ends in ", ". A mask of 0 returns just " ".
            string result = " ";

            // The bits are DELETE 8, UPDATE 4, SELECT 2 and INSERT 1, and any higher bits are
            // ignored. For 6, 6&4=4 and 6&2=2 match, which gives " UPDATE, SELECT, ".
            int andDelete = accessRight & (int)AccessRights.DELETE;
            int andUpdate = accessRight & (int)AccessRights.UPDATE;
            int andSelect = accessRight & (int)AccessRights.SELECT;
            int andInsert = accessRight & (int)AccessRights.INSERT;

            if (andDelete == (int)AccessRights.DELETE)
            {
                result += AccessRights.DELETE.ToString() + ", ";
            }

            if (andUpdate == (int)AccessRights.UPDATE)
            {
                result += AccessRights.UPDATE.ToString() + ", ";
            }

            if (andSelect == (int)AccessRights.SELECT)
            {
                result += AccessRights.SELECT.ToString() + ", ";
            }

            if (andInsert == (int)AccessRights.INSERT)
            {
                result += AccessRights.INSERT.ToString() + ", ";
            }

            return result;
        }

        /// <summary>
        /// Gets the deny access rights.
        /// </summary>
        /// <param name="accessRight">The access right.</param>
        /// <returns> Deny access rights </returns>
        public static string GetDenyAccessRights(int accessRight)
        {
            // A right is named here when its bit is clear. For 6 this gives " DELETE, INSERT, ",
            // for 15 it stays " ", and for 0 all four rights are listed.
            string result = " ";

            int andDelete = accessRight & (int)AccessRights.DELETE;
            int andUpdate = accessRight & (int)AccessRights.UPDATE;
            int andSelect = accessRight & (int)AccessRights.SELECT;
            int andInsert = accessRight & (int)AccessRights.INSERT;

            if (andDelete == 0)
            {
                result += AccessRights.DELETE.ToString() + ", ";
            }

            if (andUpdate == 0)
            {
                result += AccessRights.UPDATE.ToString() + ", ";
            }

            if (andSelect == 0)
            {
                result += AccessRights.SELECT.ToString() + ", ";
            }

            if (andInsert == 0)
            {
                result += AccessRights.INSERT.ToString() + ", ";
            }

            return result;
        }
    }
}

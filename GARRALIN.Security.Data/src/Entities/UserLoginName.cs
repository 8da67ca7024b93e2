namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// A project user: login, role and administrator flag (table T__LoginName).
    /// </summary>
    public class UserLoginName : ISecurityEntity
    {
        public int Id { get; set; }
        public string LoginName { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public int RoleId { get; set; }
        public bool IsAdmin { get; set; }
        public bool HasPermissionToAllAuthors { get; set; }

        /// <summary>
        /// The administrator flag as Oracle stores it, "Y" or "N"; it is mapped only in the model
        /// converted for Oracle.
        /// </summary>
        public string IsAdministrator { get; set; }
    }
}

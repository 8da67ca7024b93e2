namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// A security role, built in or custom (table T__RoleName).
    /// </summary>
    public class SecurityRoleName : ISecurityEntity
    {
        public int Id { get; set; }
        public string RoleName { get; set; }
        public bool IsCustom { get; set; }
    }
}

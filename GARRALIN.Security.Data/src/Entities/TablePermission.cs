namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// The access rights (a sum of the AccessRights bits) that a role has on one table
    /// (table T__TablePermission).
    /// </summary>
    public class TablePermission : ISecurityEntity
    {
        public int Id { get; set; }
        public int RoleId { get; set; }
        public int TableNameEntryId { get; set; }
        public int AccessRights { get; set; }
        public virtual TableNameEntry TableNameEntry { get; set; }
    }
}

namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// A user's right to an author's data (table T__AuthorPermission).
    /// </summary>
    public class AuthorPermission : ISecurityEntity
    {
        public int Id { get; set; }
        public int LoginNameId { get; set; }
        public int AuthorId { get; set; }
        public bool ReadOnly { get; set; }
    }
}

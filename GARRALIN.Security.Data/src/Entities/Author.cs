namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// A Kingdom author (table T_Author).
    /// </summary>
    public class Author : ISecurityEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}

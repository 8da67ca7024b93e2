namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// A project of the database, with its table prefix (table T_Project).
    /// </summary>
    public class Project : ISecurityEntity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ProjectGUID { get; set; }
        public string Prepend { get; set; }
    }
}

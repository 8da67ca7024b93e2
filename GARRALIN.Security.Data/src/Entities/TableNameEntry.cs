namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// A project table that role permissions refer to (table T__TableNameEntry).
    /// </summary>
    public class TableNameEntry : ISecurityEntity
    {
        public int Id { get; set; }
        public string TableName { get; set; }
    }
}

namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// An entity of the security model: every row is found by its integer Id.
    /// </summary>
    public interface ISecurityEntity
    {
        int Id { get; set; }
    }
}

namespace GARRALIN.Security.Entities
{
    /// <summary>
    /// The one row that says whether project security is on (table T__SecurityState).
    /// </summary>
    public class SecurityState : ISecurityEntity
    {
        public int Id { get; set; }
        public bool IsSecurityOn { get; set; }
    }
}

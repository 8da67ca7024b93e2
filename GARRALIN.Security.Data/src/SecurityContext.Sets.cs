using System.Data.Entity;
using GARRALIN.Security.Entities;

namespace GARRALIN.Security.Data
{
    /// <summary>
    /// The sets of the security model (SecurityModel.csdl) that callers reach by name.
    /// </summary>
    public partial class SecurityContext
    {
        public virtual DbSet<SecurityState> SecurityStates { get; set; }
    }
}

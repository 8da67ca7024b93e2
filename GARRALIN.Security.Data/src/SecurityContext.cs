/*
 * Partial Entity Framework context opened with a given connection string or the "SecurityContext"
 * config entry, which also exposes its own assembly.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Reflection;

namespace GARRALIN.Security.Data
{
    public partial class SecurityContext : DbContext
    {
        public SecurityContext(string conn)
            : base(conn)
        {
        }

        internal static Assembly GetExecutingAssembly()
        {
            // Yields the assembly containing SecurityContext, since this call runs there.
            return Assembly.GetExecutingAssembly();
        }
        public SecurityContext()
            : base("name=SecurityContext")
        {
        }


        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Refuses Code First model building, as in ProjectContext.
            throw new UnintentionalCodeFirstException();
        }
    }
}

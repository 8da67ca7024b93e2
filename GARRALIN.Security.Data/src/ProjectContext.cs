/*
 * Entity Framework context opened with a given connection string or the configured
 * "ProjectContext" entry; building its model from code is refused.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace GARRALIN.Security.Data
{
    internal class ProjectContext : DbContext
    {
        public ProjectContext(string entityConnection)
            : base(entityConnection)
        {
        }

        public ProjectContext()
            : base("name=ProjectContext")
        {
        }


        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Fails on any Code First model build, so the model must come from the connection
            // instead.
            throw new UnintentionalCodeFirstException();
        }
    }
}

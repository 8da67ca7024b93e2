using Callemex.Configuration;
using Callemex.Data;
using Callemex.Data.Objects;

namespace Callemex.Entities.Data
{
    /// <summary>
    /// Interface for interacting with a Common database.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    internal interface ICommonContext : IObjectContext
    {
        string ConnectionString { get; }

        void DeleteObject(object entity);

        /// <summary>
        /// Gets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value><c>true</c> if this instance is disposed; otherwise, <c>false</c>.</value>
        bool IsDisposed { get; }

        /// <summary>
        /// Gets the table prefix.
        /// </summary>
        /// <value>The table prefix.</value>
        string TablePrefix { get; }

        /// <summary>
        /// Gets the type of the provider.
        /// </summary>
        /// <value>The type of the provider.</value>
        ProviderType ProviderType { get; }

        /// <summary>
        /// Gets the simple connection string.
        /// </summary>
        /// <value>The simple connection string.</value>
        string SimpleConnectionString { get; }

        /// <summary>
        /// Sets the next ID.
        /// </summary>
        /// <param name="entity">The entity.</param>
        void SetNextID(CallemexEntity entity);

        /// <summary>
        /// Reserve the next range of ids.
        /// </summary>
        /// <param name="entity">Data Entity</param>
        /// <param name="idCount">Number of Ids to get.</param>
        void ReserveRangeOfIds(CallemexEntity entity, int idCount);

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        ICommonContext Clone();

        System.Data.Objects.IObjectSet<Author> Authors { get; }

        System.Data.Objects.IObjectSet<TableName> TableNames { get; }

        System.Data.Objects.IObjectSet<Permission> Permissions { get; }
    }
}

using System;
using IxteVio.Security;
using IxteVio.Metamodel;

namespace IxteVio.Data
{
    /// <summary>
    /// A DataKey provides access to a specified entity through a specified Data Source.
    /// </summary>
    public interface IDataKey : IComparable<IDataKey>
    {
        IDataSourceDefinition DataSource
        {
            get;
        }

        IEntityDefinition Entity
        {
            get;
        }

        /// <summary>
        /// These attributes, together with Entity, DataSource and Project, identify one stored
        /// record.
        /// </summary>
        IAttributeDefinition[] KeyAttributes
        {
            get;
        }

        IProjectDefinition Project
        {
            get;
        }

        /// <summary>
        /// Tells whether this key can address the given entity definition.
        /// </summary>
        bool IsKeyFor(IEntityDefinition entityDef);
        /// <summary>
        /// String form is what IDataService.ParseDataKeyString reads back.
        /// </summary>
        string ToString();
    }
}

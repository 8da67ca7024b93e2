/*
 * Describes one data source type by its name, provider, version and description. It gives the
 * type's capabilities and source model, and the data sources defined for it. Boolean flags say
 * whether those sources support projects, public or private use, and credentials that may be
 * optional or required.
 */
using System;
using IxteVio.Metamodel;
using IxteVio.Security;

namespace IxteVio.Data
{
    /// <summary>
    /// This is the non-generic IComparable, so CompareTo receives an object.
    /// </summary>
    public interface IDataSourceTypeDefinition : IComparable
    {
        IDataSourceCapabilities DataSourceCapabilities
        {
            get; 
        }

        String[] DataSourceNames
        {
            get;
        }

        IDataSourceDefinition[] DataSources
        {
            get;
        }

        String Description
        {
            get;
        }

        String Name
        {
            get;
        }

        String ProviderName
        {
            get;
        }

        Boolean SupportsProjects
        {
            get;
        }

        Boolean SupportsPublicDataSources
        {
            get;
        }

        Boolean SupportsPrivateDataSources
        {
            get;
        }

        Boolean DataSourceMayHaveCredentials
        {
            get;
        }

        Boolean DataSourceMayHaveRequiredCredentials
        {
            get;
        }

        Boolean ProjectMayHaveCredentials
        {
            get;
        }

        Boolean ProjectMayHaveRequiredCredentials
        {
            get;
        }

        IModel SourceModel
        {
            get;
        }

        String Version
        {
            get;
        }

        IDataSourceDefinition GetDataSource(String dataSourceName);

        /// <summary>
        /// These overloads take a principal, in contrast to the DataSources and DataSourceNames
        /// properties, which take no argument.
        /// </summary>
        IDataSourceDefinition[] GetDataSources(IGalriniaPrincipal principal);

        String[] GetDataSourceNames(IGalriniaPrincipal principal);
    }
}

using System;
using IxteVio.Security;

namespace IxteVio.Data
{
    /// <summary>
    /// An IDataSourceManager is used to describe and explore Data Source configurations.
    /// </summary>
    /// <remarks>
    /// An IDataSourceManager comes from the IDataService, as obtained from the service provider.
    /// </remarks>
    public interface IDataSourceManager
    {
        /// <summary>
        /// Principal given to IDataService.GetDataSourceManager. Ownership of created private
        /// sources goes to it.
        /// </summary>
        IGalriniaPrincipal Owner
        {
            get;
        }

        /// <summary>
        /// Gets a list of metadata for a Data Source type that associated with a, possibly non-existing, Data Source.
        /// </summary>
        /// <param name="dsType">Data Source Type</param>
        /// <returns>Configuration metadata information for a Data Source.</returns>
        IParameterMetadata[] GetDataSourceConfigurationMetadata(IDataSourceTypeDefinition dsType);

        /// <summary>
        /// Gets a list of metadata for a Project type that is associated with a, possibly non-existing, Data Source.
        /// </summary>
        /// <param name="dataSource">DataSourceDefinition providing the DataSourceType</param>
        /// <returns>Configuration metadata information for the Project of a Data Source.</returns>
        IParameterMetadata[] GetProjectConfigurationMetadata(IDataSourceDefinition dataSource);

        /// <summary>
        /// Defines a new Data Source to the persistent configuration settings.
        /// </summary>
        /// <remarks>
        /// A copy of the input metadata are stored and will not reflect any external changes.
        ///
        /// The settings for the Data Source are validated before the effective write operation and therefore
        /// may throw if persistent is true.
        /// 
        /// If the name, description, and supported platforms are identical to the input, the
        /// same Data Source definition is returned.
        /// </remarks>
        /// <param name="dsType">The DataSourceType associated with the Data Source</param>
        /// <param name="name">Name of the Data Source</param>
        /// <param name="description">Description of the Data Source.</param>
        /// <param name="supportedPlatforms">A list of supported platform types</param>
        /// <param name="isPrivate">indicates that this is a private data source. Only the owner (connection's principal)
        /// will have access to it.</param>
        /// <param name="parameters">Data Source parameters</param>
        /// <returns>A new definition of the Data Source including any assigned meta data.</returns>
        IDataSourceDefinition ConfigureDataSource(IDataSourceTypeDefinition dsType, string name,
            string description, HostOperatingSystem[] supportedPlatforms, bool isPrivate, IParameter[] parameters);

        /// <summary>
        /// Defines a new Project that is associated with specified Data Source.
        /// </summary>
        /// <remarks>
        /// A copy of the input metadata are stored and will not reflect any external changes.
        ///
        /// The settings for the Project are validated before the write operation.

        /// Note: the setting of a new Project has no relevance unless the creator ownes
        /// the parent DataSource.
        ///
        /// If the name and description are identical to the input, the same Project definition is returned.
        /// </remarks>
        /// <param name="dataSource">The Data Source in which the Project is defined.</param>
        /// <param name="name">Name of the Project</param>
        /// <param name="description">Description of the Project.</param>
        /// <param name="parameters">Data Source parameters</param>
        /// <returns>A new definition of the Data Source including any assigned meta data.</returns>
        IProjectDefinition ConfigureProject(IDataSourceDefinition dataSource, string name, string description, IParameter[] parameters);

        /// <summary>
        /// Alters an existing Data Source with new configuration settings.
        /// </summary>
        /// <remarks>
        /// A copy of the input metadata are stored and will not reflect any external changes.
        ///
        /// The name may not be changed.
        ///
        /// The settings for the Data Source are validated before the effective write operation and therefore
        /// may throw if persistent is true.
        ///  
        /// If the name, description, and supported platforms are identical to the input, the
        /// same Data Source definition is returned.
        /// </remarks>
        /// <param name="dataSource">definition of the original Data Source</param>
        /// <param name="name">(ignored) the name will not be modified.</param>
        /// <param name="description">Description of the Data Source.</param>
        /// <param name="supportedPlatforms">A list of supported platform types</param>
        /// <param name="parameters">Data Source parameters</param>
        /// <returns>A new definition of the Data Source including any assigned meta data.</returns>
        IDataSourceDefinition ModifyDataSource(IDataSourceDefinition dataSource, string name,
            string description, HostOperatingSystem[] supportedPlatforms, IParameter[] parameters);

        /// <summary>
        /// Alters an existing Project that is associated with specified Data Source.
        /// </summary>
        /// <remarks>
        /// Note: the name may not be changed.
        ///
        /// The settings for the Project are validated before the write operation.
        /// 
        /// If the name and description are identical to the input, the same Project definition is returned.
        /// </remarks>
        /// <param name="project">The original Project definition</param>
        /// <param name="name">The Project name (ignored).</param>
        /// <param name="description">The Project's description.</param>
        /// <param name="parameters">Data Source parameters</param>
        /// <returns>A new definition of the Project including any assigned meta data.</returns>
        IProjectDefinition ModifyProject(IProjectDefinition project, string name, string description, IParameter[] parameters);

        /// <summary>
        /// Removes a specified Data Source from the persistent configuration settings.
        /// The Data Source must exist.
        /// </summary>
        /// <remarks>
        /// Any Projects defined for the Source will also be removed.
        /// </remarks>
        /// <param name="dataSource">Data Source to remove</param>
        void RemoveDataSource(IDataSourceDefinition dataSource);

        /// <summary>
        /// Removes a Project from the persistent configuration.
        /// </summary>
        /// <param name="project">The original Project definition</param>
        void RemoveProject(IProjectDefinition project);

        /// <summary>
        /// Builds a parameter typed by metadata. value is the string form, interpreted per
        /// metadata.Type.
        /// </summary>
        IParameter CreateParameter(IParameterMetadata metadata, string value);
    }
}

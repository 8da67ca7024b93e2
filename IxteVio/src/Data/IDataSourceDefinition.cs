using System;
using IxteVio.Security;

namespace IxteVio.Data
{
    /// <summary>
    /// A data source definition instance encapsulates the location and other parameters used to specify Exchange access 
    /// to a resource manager.
    /// </summary>
    /// <remarks>
    /// Implementations of this interface are immutable.
    /// </remarks>

    public interface IDataSourceDefinition : IComparable<IDataSourceDefinition>, ISecureResource
    {
        #region Properties

        String Name
        {
            get;
        }

        String Description
        {
            get;
        }

        /// <summary>
        /// True means only Owner may use it, as set by ConfigureDataSource's isPrivate.
        /// </summary>
        Boolean Private
        {
            get;
        }

        IGalriniaPrincipal Owner
        {
            get;
        }

        /// <summary>
        /// The type of data source.
        /// </summary>
        IDataSourceTypeDefinition DataSourceType
        {
            get;
        }

        /// <summary>
        /// An array of parameter values that should be passed to DataService.getDataSourceConnection().  An array of
        /// length 0 indicates that the methods getConnection() should be called with no arguments.
        /// </summary>
        IParameter[] DataSourceParameters
        {
            get;
        }

        /// <summary>
        /// Array containing the names of all Projects associated with this DataSource.
        /// </summary>
        String[] ProjectNames
        {
            get;
        }

        /// <summary>
        /// Array containing all Projects associated with this DataSource.
        /// </summary>
        IProjectDefinition[] Projects
        {
            get;
        }

        /// <summary>
        /// Host platforms on which this data source may be used.
        /// </summary>
        HostOperatingSystem[] SupportedPlatforms
        {
            get; 
        }
        #endregion

        #region Methods
        /// <summary>
        /// Looks one entry up by name from DataSourceParameters.
        /// </summary>
        IParameter GetDataSourceParameter(string paramName);

        /// <summary>
        /// Principal-filtered form of ProjectNames. The result can be shorter than the unfiltered
        /// list.
        /// </summary>
        String[] GetProjectNames(IGalriniaPrincipal principal);

        IProjectDefinition[] GetProjects(IGalriniaPrincipal principal);

        /// <summary>
        /// Lookup by name within this data source.
        /// </summary>
        IProjectDefinition GetProject(String projectName);
        #endregion

    }
}

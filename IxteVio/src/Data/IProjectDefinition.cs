using System;
using IxteVio.Security;

namespace IxteVio.Data
{
    /// <summary>
    /// A Project instance is the containing set of data from which DataKeys are generated.
    /// </summary>
    public interface IProjectDefinition : IComparable<IProjectDefinition>, ISecureResource
    {
        #region Properties
        /// <summary>
        /// Name is fixed after creation. ModifyProject ignores a new one.
        /// </summary>
        String Name
        {
            get;
        }

        String Description
        {
            get;
        }

        IDataSourceDefinition DataSource
        {
            get; 
        }

        /// <summary>
        /// Project-level settings, separate from the parent's DataSourceParameters.
        /// </summary>
        IParameter[] ProjectParameters
        {
            get;
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Looks one entry up by name from ProjectParameters.
        /// </summary>
        IParameter GetProjectParameter(string paramName);
        #endregion
    }
}

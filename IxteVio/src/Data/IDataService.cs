using System;
using System.Collections.Generic;
using IxteVio.Metamodel;
using IxteVio.Security;
using IxteVio.Carto;
using IxteVio.Unit;
using IxteVio.Data.Bulk;
using IxteVio.Data.Spatial;

namespace IxteVio.Data
{
    /// <summary>
    /// Root service: data source type discovery, connections, key parsing and factories for
    /// queries, geometry and bulk arrays.
    /// </summary>
    public interface IDataService
    {
        #region Properties

        IDataSourceTypeDefinition[] DataSourceTypes
        {
            get;
        }

        IBulkAccessFactory BulkAccessFactory
        {
            get;
        }

        IGeometryFactory GeometryFactory
        {
            get;
        }

        IQueryFactory QueryFactory
        {
            get;
        }
        #endregion

        #region DataSourceType Accessors

        /// <summary>
        /// Returns an array because the same name may match more than one data source, for example
        /// under different types.
        /// </summary>
        IDataSourceDefinition[] GetDataSources(string dataSourceName);

        /// <summary>
        /// All three parts are needed because a type is identified by name, version and provider
        /// together.
        /// </summary>
        IDataSourceTypeDefinition GetDataSourceType(String dsTypeName, String dsTypeVersion, String providerName);

        IDataSourceTypeDefinition[] GetDataSourceTypes(IModel model);
        
        /// <summary>
        /// Lists the types of data sources that are associated with a specified entity.
        /// </summary>
        IDataSourceTypeDefinition[] GetDataSourceTypes(IEntityDefinition entity);
        #endregion

        #region Connection Factory

        /// <summary>
        /// Connection is bound to both what to query (scope) and how (principal, model, units, CRS
        /// in context).
        /// </summary>
        GalriniaDbConnection GetGalriniaConnection(IQueryScope scope, IQueryContext context);
        #endregion

        #region Data Keys

        
        /// <summary>
        /// Returns the DataKey described by the input string.
        /// </summary>
        /// <param name="model">The source model of the DataKey.</param>
        /// <param name="keyString">A Data Key as a string.</param>
        /// <returns>The Data Key represented as a string.</returns>
        /// <exception cref="GalriniaException">Error creating a DataKey</exception>
        IDataKey ParseDataKeyString(IModel model, string keyString);

        /// <summary>
        /// Returns the DataKey described by the input string.
        /// </summary>
        /// <param name="principal">the principal for which the parse is attempted.
        /// If null, uses the connection's principal.</param>
        /// <param name="model">The source model of the DataKey.</param>
        /// <param name="keyString">A Data Key as a string.</param>
        /// <returns>The Data Key represented as a string.</returns>
        /// <exception cref="GalriniaException">Error creating a DataKey</exception>
        IDataKey ParseDataKeyString(IGalriniaPrincipal principal, IModel model, string keyString);

        
        /// <summary>
        /// Returns an array of DataKeys from strings
        /// </summary>
        /// <param name="model">The source model of the DataKey.</param>
        /// <param name="keyStrings">A Data Key as a string.</param>
        /// <param name="badKeys">If null, an GalriniaException is thrown upon an error.
        /// If not null, invalid DataKeys are removed from the returned array and 
        /// their associated keyStrings added to badKeys.</param>
        /// <returns>The Data Key represented as a string.</returns>
        /// <exception cref="GalriniaException">Error creating a DataKey</exception>
        IDataKey[] ParseDataKeyStrings(IModel model, string[] keyStrings, IList<string> badKeys);

        /// <summary>
        /// Returns an array of DataKeys from strings
        /// </summary>
        /// <param name="principal">the principal for which the parse is attempted.
        /// If null, uses the connection's principal.</param>
        /// <param name="model">The source model of the DataKey.</param>
        /// <param name="keyStrings">A Data Key as a string.</param>
        /// <param name="badKeys">If null, an GalriniaException is thrown upon an error.
        /// If not null, invalid DataKeys are removed from the returned array and 
        /// their associated keyStrings added to badKeys.</param>
        /// <returns>The Data Key represented as a string.</returns>
        /// <exception cref="GalriniaException">Error creating a DataKey</exception>
        IDataKey[] ParseDataKeyStrings(IGalriniaPrincipal principal, IModel model, string[] keyStrings, IList<string> badKeys);

        /// <summary>
        /// Splits a key string into parts without needing a model, unlike ParseDataKeyString.
        /// </summary>
        IDataKeyContent GetKeyStringContent(string keyString);
        
        /// <summary>
        /// badKeys follows the same rule as ParseDataKeyStrings: strings that fail are collected
        /// there instead of failing the whole call.
        /// </summary>
        IDataKeyContent[] GetKeyStringContent(string[] keyStrings, IList<string> badKeys);
        #endregion

        /// <summary>
        /// Manager is bound to owner. Private sources it configures belong to that principal.
        /// </summary>
        IDataSourceManager GetDataSourceManager(IGalriniaPrincipal owner);
    }
}

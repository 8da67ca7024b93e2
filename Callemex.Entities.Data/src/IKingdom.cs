using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Callemex.Collections;
using Callemex.Configuration;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;
using Callemex.Entities.Files;
using Callemex.Geometry;
using Callemex.PreferredTDList;
using Callemex.ServiceModel.Contracts.Service;
using Callemex.ServiceModel.Dto;

namespace Callemex
{
    /// <summary>
    /// Interface for interacting with Project database/Kingdom project.  Use IProject.GetKingdom() to instantiate a valid instance.
    /// </summary>
    public interface IKingdom : IDisposable
    {
        /// <summary>
        /// Gets the boreholes by dynamic query.
        /// </summary>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="predicate">The predicate.</param>
        /// <param name="projection">The projection.</param>
        /// <returns></returns>
        IEnumerable<TResult> GetBoreholesByDynamicQuery<TResult>(string predicate, string projection);

        /// <summary>Gets well ids by user name.</summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="visibleOnly">The visible only flag.</param>
        /// <returns>Returns a sequence of well ids for the given author.</returns>
        IEnumerable<int> GetBoreholeIds(string predicate, bool visibleOnly = false);

        /// <summary>Gets well ids by well ids.</summary>
        /// <param name="wellIds">The well Ids.</param>
        /// <returns>Returns a sequence of well ids for the given wells.</returns>
        IEnumerable<int> GetBoreholeIds(IEnumerable<int> wellIds);

        /// <summary>
        ///     Add a PreferredTDList to the data context for insert.
        /// </summary>
        /// <param name="preferredTDList">The PreferredTDList to add to the data context.</param>
        void AddObject(BoreholeTDList preferredTDList);

        /// <summary>
        /// Saves the micro seismic query.
        /// </summary>
        /// <param name="queryTemplate">The query template.</param>
        void SaveMicroSeismicQuery(QueryTemplate queryTemplate);

        /// <summary>
        /// Gets all micro seismic queries.
        /// </summary>
        /// <returns></returns>
        Collection<QueryTemplate> GetAllMicroSeismicQueries();

        /// <summary>
        /// Gets the micro seismic queries by name.
        /// </summary>
        /// <param name="queryName">Name of the query.</param>
        /// <returns></returns>
        Collection<QueryTemplate> GetMicroSeismicQueriesByName(string queryName);

        /// <summary>
        /// Saves the micro seismic pointset data.
        /// </summary>
        /// <param name="pointset">The pointset.</param>
        /// <returns></returns>
        string SaveMicroSeismicPointsetData(EventPointSet pointset);

        /// <summary>
        /// Gets all micro seismic points sets.
        /// </summary>
        /// <returns></returns>
        Collection<EventPointSet> GetAllMicroSeismicPointsSets();

        /// <summary>
        /// Gets a MicroSeismic PointSet by the name given
        /// </summary>
        /// <param name="pointsetName"></param>
        /// <returns></returns>
        EventPointSet GetMicroSeismicPointsetByName(string pointsetName);

        /// <summary>
        /// Deletes the micro seismic objects by name.
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        /// <param name="objectName">Name of the object.</param>
        /// <returns></returns>
        bool DeleteMicroSeismicObjectsByName(MicroSeismicObjectType objectType, string objectName);

        /// <summary>
        /// Deletes all micro seismic objects.
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        /// <returns></returns>
        bool DeleteAllMicroSeismicObjects(MicroSeismicObjectType objectType);

        /// <summary>
        /// Gets the micro seismic pointset names.
        /// </summary>
        /// <returns></returns>
        Collection<string> GetMicroSeismicPointsetNames();

        /// <summary>
        /// Exports the event point data of the named event pointset to the given file and returns a
        /// string. The subset name narrows the export to one subset of that pointset. The shape of
        /// the returned string is left to the implementation.
        /// </summary>
        string ExcelExportEventPointData(string fileName, string eventPointsetName, string subsetName);

        /// <summary>
        /// Gets the attribute names of the named event pointset as a mutable collection. Callers
        /// may change the returned collection, so reuse of a shared instance is not implied.
        /// </summary>
        Collection<string> GetAttributeNames(string eventPointsetName);

        /// <summary>
        /// Gets the number of data rows in the named event pointset and subset. Use it to size the
        /// paging in GetDataRows. For example, 250 rows with a page size of 100 gives three pages,
        /// starting at indexes 0, 100 and 200.
        /// </summary>
        int GetDataRowCount(string eventPointsetName, string subsetName);

        /// <summary>
        /// Gets one page of data rows from the named event pointset and subset. The startIndex is
        /// the first row to return and pageSize is the most rows to return. The valid range of
        /// startIndex follows from GetDataRowCount, and the last page may hold fewer than pageSize
        /// rows.
        /// </summary>
        Collection<EventPointRow> GetDataRows(string eventPointsetName, string subsetName, int startIndex, int pageSize);

        /// <summary>
        /// Saves the given event pointset. This is a separate path from
        /// SaveMicroSeismicPointsetData, which also takes an EventPointSet but returns a string.
        /// </summary>
        void SaveEventPointset(EventPointSet eventPointset);

        /// <summary>
        /// All event pointsets, as a collection. The property form does not say whether each read
        /// queries the database again.
        /// </summary>
        Collection<EventPointSet> EventPointSets { get; }

        /// <summary>
        /// The names of the event pointsets, as a collection. GetEventPointset and
        /// DeleteEventPointset take one of these names.
        /// </summary>
        Collection<string> EventPointsetNames { get; }

        /// <summary>
        /// Gets the event pointset with the given name. The result when no pointset has that name
        /// is left to the implementation.
        /// </summary>
        EventPointSet GetEventPointset(string eventPointsetName);

        /// <summary>
        /// Deletes the event pointset with the given name. Unlike DeleteMicroSeismicObjectsByName,
        /// it reports no success flag.
        /// </summary>
        void DeleteEventPointset(string eventPointsetName);

        /// <summary>
        ///     Gets a list of items representing volume sets.
        /// </summary>
        /// <returns>
        ///     A list of items representing volume sets.
        /// </returns>
        CallemexListItem GetVolumeList();

        /// <summary>
        ///     Gets an CallemexListItem representing the micro seismic point set list.
        /// </summary>
        /// <returns>
        ///     An CallemexListItem with a list of the micro seismic point set names.
        /// </returns>
        CallemexListItem MicroSeismicPointsetList { get; }

        /// <summary>
        /// Turns the logging of performance data on or off for this context.
        /// </summary>
        bool LogPerformance { get; set; }

        /// <summary>
        /// Gets the project.
        /// </summary>
        IProject Project { get; }

        /// <summary>
        ///     Determines if the IKingdom instance has been disposed.
        /// </summary>
        bool IsDisposed { get; }

        /// <summary>
        /// Gets or sets a value indicating whether changes are saved in bulk.
        /// </summary>
        bool BulkSave { get; set; }

        /// <summary>
        /// Gets the results of the bulk save.
        /// </summary>
        ICollection<BulkSaveResult> BulkSaveResult { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the context is in data loading mode.
        /// </summary>
        bool DataLoadingMode { get; set; }

        /// <summary>
        /// Gets the entities that have errors.
        /// </summary>
        IEnumerable<ICallemexEntity> EntitiesWithError { get; }

        /// <summary>
        /// Gets the entities that have warnings.
        /// </summary>
        IEnumerable<ICallemexEntity> EntitiesWithWarning { get; }

        /// <summary>
        /// Gets the ids of the visible wells.
        /// </summary>
        Collection<int> VisibleWellIds { get; }

        /// <summary>
        ///     Add an object to the Kingdom context.
        /// </summary>
        /// <param name="entity">The data object to add to the context.</param>
        void AddObject(ICallemexEntity entity);

        /// <summary>
        /// Add a collection of objects to the Kingdom context.
        /// </summary>
        /// <param name="entityCollection">The collection of objects to add to the context.</param>
        void AddObjects(IEnumerable<ICallemexEntity> entityCollection);

        /// <summary>
        /// Delete an object and its dependents from the Kingdom context.
        /// </summary>
        /// <param name="entity">The object to delete from the context.</param>
        void DeleteObject(ICallemexEntity entity);

        /// <summary>
        /// Delete a collection of objects and their dependents from the Kingdom context.
        /// </summary>
        /// <param name="entityCollection">The data objects to delete from the context.</param>
        void DeleteObjects(IEnumerable<ICallemexEntity> entityCollection);

        /// <summary>
        /// Detach an object from the context and its descendants.  This should be used after saving changes in order to remove
        ///     old references.
        /// </summary>
        /// <param name="entity">The object to detach from the context.</param>
        void Detach(ICallemexEntity entity);

        /// <summary>
        ///     Save changes to the database.  This is analogous to and MUST be done in order to commit
        ///     any changes made to objects retrieved with this context.
        /// </summary>
        void SaveChanges();

        /// <summary>
        /// Resolves the ids of the given entities by their natural keys.
        /// </summary>
        /// <param name="entityList">The entities.</param>
        void GetIdByNaturalKey(IEnumerable<CallemexEntity> entityList);

        /// <summary>
        /// Delete a Well and its dependents from the Project.
        /// </summary>
        /// <param name="wellId">The unique identifier for a well that is to be deleted.</param>
        void DeleteWellById(int wellId);

        /// <summary>
        /// Get a data object by type and unique identifier.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the object.</typeparam>
        /// <param name="id">The unique identifier of the desired object.</param>
        /// <returns>The Data.Objects type object with the given unique identifier.</returns>
        /// <exception cref="KingdomCommonServicesException">No database object in context that corresponds to typeof(TType) and with ID == id.</exception>
        TType Get<TType>(int id) where TType : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects of specific type and projection with the given identifiers.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the objects.</typeparam>
        /// <typeparam name="TResult">The projection type.</typeparam>
        /// <param name="entityTypeSpecifier">The value used to specify the entity type.</param>
        /// <param name="ids">The unique identifiers of the desired objects.</param>
        /// <param name="projection">The projection which converts records in result set to the desired type.</param>
        /// <param name="visibleOnly">The flag that indicates if the desired entities should be visible.</param>
        /// <returns>A collection of data objects of specific type and projection with the given identifiers.</returns>
        IEnumerable<TResult> Get<TType, TResult>(TType entityTypeSpecifier, IEnumerable<int> ids, Expression<Func<TType, TResult>> projection, bool visibleOnly) where TType : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects by type and identifiers.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the objects.</typeparam>
        /// <param name="ids">The unique identifiers of the desired objects.</param>
        /// <returns>A collection of data objects with the given unique identifiers.</returns>
        IEnumerable<TType> Get<TType>(IEnumerable<int> ids) where TType : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects by type that match supplied criteria.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the objects.</typeparam>
        /// <param name="predicate">The criteria with which to check for data objects.</param>
        /// <param name="visibleOnly">The flag that indicates if the desired entities should be visible.</param>
        /// <returns>A collection of data objects that match the supplied criteria.</returns>
        IEnumerable<TType> Get<TType>(Expression<Func<TType, bool>> predicate, bool visibleOnly = false) where TType : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects by type that match supplied criteria and from a specific subset.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the objects.</typeparam>
        /// <param name="predicate">The criteria with which to check for data objects.</param>
        /// <param name="subsetName">The subset from which to get the desired entities.</param>
        /// <returns>A collection of data objects that match the supplied criteria from a specific subset.</returns>
        IEnumerable<TType> Get<TType>(Expression<Func<TType, bool>> predicate, string subsetName) where TType : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects of specific type and projection that match supplied criteria and from a specific
        /// subset.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the objects.</typeparam>
        /// <typeparam name="TResult">The projection type.</typeparam>
        /// <param name="entityTypeSpecifier">The value used to specify the entity type.</param>
        /// <param name="projection">The projection which converts records in result set to the desired type.</param>
        /// <param name="predicate">The criteria with which to check for data objects.</param>
        /// <param name="visibleOnly">The flag that indicates if the desired entities should be visible.</param>
        /// <returns>A collection of data objects of specific type and projection that match supplied criteria.</returns>
        /// <remarks>
        /// entityTypeSpecifier is used to specify the entity type because .GenericType() is not supported in Microsoft
        /// Entity Framework 5.
        /// </remarks>
        IEnumerable<TResult> Get<TType, TResult>(TType entityTypeSpecifier, Expression<Func<TType, TResult>> projection, Expression<Func<TType, bool>> predicate, bool visibleOnly = false) where TType : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects of specific type and projection that match supplied criteria and from a specific subset.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the objects.</typeparam>
        /// <typeparam name="TResult">The projection type.</typeparam>
        /// <param name="entityTypeSpecifier">The value used to specify the entity type.</param>
        /// <param name="projection">The projection which converts records in result set to the desired type.</param>
        /// <param name="predicate">The criteria with which to check for data objects.</param>
        /// <param name="subsetName">The subset from which to get the desired entities.</param>
        /// <returns>
        /// A collection of data objects of specific type and projection that match supplied criteria.
        /// </returns>
        /// <remarks>
        /// entityTypeSpecifier is used to specify the entity type because .GenericType() is not supported in Microsoft
        /// Entity Framework 5.
        /// </remarks>
        IEnumerable<TResult> Get<TType, TResult>(TType entityTypeSpecifier, Expression<Func<TType, TResult>> projection, Expression<Func<TType, bool>> predicate, string subsetName) where TType : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects of specific type and projection that match supplied criteria and are sorted
        /// according to the specified criteria.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the objects.</typeparam>
        /// <typeparam name="TResult">The projection type.</typeparam>
        /// <typeparam name="TKey">The sorting key type.</typeparam>
        /// <param name="entityTypeSpecifier">The value used to specify the entity type.</param>
        /// <param name="projection">The projection which converts records in result set to the desired type.</param>
        /// <param name="predicate">The criteria with which to check for data objects.</param>
        /// <param name="sortKey">The criteria with which to sort data objects.</param>
        /// <param name="ascending">A flag that indicates if the results should be in ascending order.</param>
        /// <param name="visibleOnly">The flag that indicates if the desired entities should be visible.</param>
        /// <returns>
        /// A collection of data objects of specific type and projection that match supplied criteria and are sorted according
        /// to the specified criteria.
        /// </returns>
        /// <remarks>
        /// entityTypeSpecifier is used to specify the entity type because .GenericType() is not supported in Microsoft
        /// Entity Framework 5.
        /// </remarks>
        IEnumerable<TResult> Get<TType, TResult, TKey>(TType entityTypeSpecifier, Expression<Func<TType, TResult>> projection, Expression<Func<TType, bool>> predicate, Expression<Func<TResult, TKey>> sortKey, bool ascending, bool visibleOnly)
            where TType : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects of specific type and projection that match supplied criteria.
        /// </summary>
        /// <typeparam name="TOuter">The Data.Objects type of the outer objects.</typeparam>
        /// <typeparam name="TInner">The Data.Objects type of the inner objects.</typeparam>
        /// <typeparam name="TKey">The key type.</typeparam>
        /// <typeparam name="TResult">The projection type.</typeparam>
        /// <param name="outerTypeSpecifier">The value used to specify the outer entity type.</param>
        /// <param name="innerTypeSpecifier">The value used to specify the inner entity type.</param>
        /// <param name="outerKeySelector">The function to extract the join key from each element of the first sequence.</param>
        /// <param name="innerKeySelector">The function to extract the join key from each element of the second sequence.</param>
        /// <param name="outerPredicate">The criteria with which to check for outer data objects.</param>
        /// <param name="innerPredicate">The criteria with which to check for inner data objects.</param>
        /// <param name="projection">The projection which converts records in result set to the desired type.</param>
        /// <returns>
        /// A collection of data objects of specific type and projection that match supplied criteria.
        /// </returns>
        /// <remarks>
        /// entityTypeSpecifier is used to specify the entity type because .GenericType() is not supported in Microsoft
        /// Entity Framework 5.
        /// </remarks>
        IEnumerable<TResult> Get<TOuter, TInner, TKey, TResult>(TOuter outerTypeSpecifier, TInner innerTypeSpecifier, Expression<Func<TOuter, TKey>> outerKeySelector, Expression<Func<TInner, TKey>> innerKeySelector, Expression<Func<TOuter, bool>> outerPredicate, Expression<Func<TInner, bool>> innerPredicate, Expression<Func<TOuter, TInner, TResult>> projection)
            where TOuter : class, ICallemexEntity
            where TInner : class, ICallemexEntity;

        /// <summary>
        /// Get a collection of data objects of specific type and projection based on the properties that are currently active into the oracle audit table
        /// according to the specified parameters.
        /// </summary>
        /// <typeparam name="TType">The Data.Objects type of the objects.</typeparam>
        /// <typeparam name="TResult">The projection type.</typeparam>
        /// <param name="entityTypeSpecifier">The value used to specify the entity type.</param>
        /// <param name="projection">The projection which converts records in result set to the desired type.</param>
        /// <param name="predicate">The criteria with which to check for data objects.</param>
        /// <param name="authorType">Indicates if the author Id should be the logged in project Id or the public Id</param>
        /// <param name="visibleOnly">The flag that indicates if the desired entities should be visible.</param>
        /// <returns>
        /// A collection of data objects of specific type and projection based on the properties that are currently active
        /// according to the specified parameters.
        /// </returns>
        /// <remarks>
        /// entityTypeSpecifier is used to specify the entity type because .GenericType() is not supported in Microsoft
        /// Entity Framework 5.
        /// </remarks>
        IEnumerable<TResult> Get<TType, TResult>(TType entityTypeSpecifier, Expression<Func<TType, TResult>> projection, Expression<Func<TType, bool>> predicate, AuthorType authorType, bool visibleOnly = false) where TType : class, ICallemexEntity;

        /// <summary>
        /// Gets a collection of data objects of specific type and projection based on the properties that are currently active into the oracle audit table
        /// according to the specified parameters.
        /// </summary>
        /// <typeparam name="TType">The type of entity.</typeparam>
        /// <typeparam name="TResult">The type of result object.</typeparam>
        /// <param name="entityTypeSpecifier">The value used to specify entity type.</param>
        /// <param name="projection">The projection function which converts records in result set to the type of result object.</param>
        /// <param name="predicate">The predicate function used to find records.</param>
        /// <param name="authorIds">The author id list.</param>
        /// <param name="visibleOnly">if set to <c>true</c> [visible only].</param>
        /// <returns>
        /// A collection of data objects of specific type and projection based on the properties that are currently active
        /// according to the specified parameters.
        /// </returns>
        IEnumerable<TResult> Get<TType, TResult>(TType entityTypeSpecifier, Expression<Func<TType, TResult>> projection,
            Expression<Func<TType, bool>> predicate, List<int> authorIds, bool visibleOnly = false) where TType : class, ICallemexEntity;

        /// <summary>
        /// Retrieves the from the context.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <returns></returns>
        IEnumerable<TEntity> RetrieveFromContext<TEntity>() where TEntity : class;

        /// <summary>
        /// Get a collection of all <see cref="LogAlias"/> objects and child objects with given primary keys.
        /// </summary>
        /// <param name="ids">The primary keys of <see cref="LogAlias"/> objects.</param>
        /// <returns>A collection of all <see cref="LogAlias"/> objects and child objects.</returns>
        IEnumerable<LogAlias> GetLogAliasWithChildren(IEnumerable<int> ids);

        /// <summary>
        /// Gets all <see cref="LogNameAlias"/> objects.
        /// </summary>
        /// <returns>A collection of all <see cref="LogNameAlias"/> objects.</returns>
        /// <remarks>
        ///     This method will return a sequence of <see cref="LogNameAlias" /> that are in the current project, regardless of
        ///     <see cref="LogNameAlias.AliasType" /> type and if the alias should be displayed in the Project Explorer.  This method
        ///     should only be used by MWR for preferences (.lyt/.atp) and WorkflowVariables(.ws).
        /// </remarks>
        IEnumerable<LogNameAlias> GetAllLogNameAliases();

        /// <summary>
        /// Gets all log and log alias names and ids given a list of boreholeIds.
        /// </summary>
        /// <param name="boreholeIds">The borehole ids.</param>
        /// <returns>
        /// A tuple of <see cref="LogCurveLog.LogCurveLogId" /> and they corresponding <see cref="LogCurveLog.Name" />.
        /// </returns>
        List<NameIdItem> GetLogDataNameAndId(List<int> boreholeIds);

        /// <summary>
        /// Gets the log curves given a list of borehole and alias log ids.
        /// </summary>
        /// <param name="logAliasIds">The alias log ids.</param>
        /// <param name="boreholeIds">The borehole ids.</param>
        /// <returns>
        /// A collection of <see cref="LogCurveLog.LogCurveLogId" /> objects.
        /// </returns>
        ReadOnlyCollection<int> GetAliasedLogCurveIds(ReadOnlyCollection<int> logAliasIds,
                                                      ReadOnlyCollection<int> boreholeIds);

        /// <summary>
        /// Get a collection of all <see cref="RasterLogAlias"/> objects and child objects with given primary keys.
        /// </summary>
        /// <param name="ids">The primary keys of <see cref="RasterLogAlias"/> objects.</param>
        /// <returns>A collection of all <see cref="RasterLogAlias"/> objects and child objects.</returns>
        IEnumerable<RasterLogAlias> GetRasterLogAliasWithChildren(IEnumerable<int> ids);

        /// <summary>
        /// Gets all log and raster alias (C) names and ids given a list of boreholeIds.
        /// </summary>
        /// <param name="boreholeIds">The borehole ids.</param>
        /// <returns>
        ///  A collection of unique names and IDs.
        /// </returns>
        ReadOnlyCollection<NameIdItem> GetRasterLogNameAndId(ReadOnlyCollection<int> boreholeIds);

        /// <summary>
        /// Gets the raster log curves given a list of borehole and alias log ids.
        /// </summary>
        /// <param name="logAliasIds">The alias log ids.</param>
        /// <param name="boreholeIds">The borehole ids.</param>
        /// <returns>
        /// A collection of <see cref="RasterLogCurve.RasterLogCurveId" /> objects.
        /// </returns>
        ReadOnlyCollection<int> GetAliasedRasterLogNameIds(ReadOnlyCollection<int> logAliasIds,
                                                           ReadOnlyCollection<int> boreholeIds);

        /// <summary>
        /// Gets an <see cref="IList{NameIdItem}"/> of author name-id pairs.
        /// </summary>
        /// <returns>An <see cref="IList{NameIdItem}"/> of author name-id pairs.</returns>
        /// <remarks>Internal author can not be included.</remarks>
        IList<NameIdItem> GetAuthorList();

        /// <summary>
        /// Checks if entity with specified ID exists in the database, regardless of access author.
        /// </summary>
        /// <typeparam name="TType">The type of entity.</typeparam>
        /// <param name="id">The identifier.</param>
        /// <returns>True if entity with specified ID exists in the database.</returns>
        bool EntityExists<TType>(int id) where TType : class, ICallemexEntity;

        /// <summary>
        /// Gets an <see cref="CallemexListItem"/> containing a list of wells for the current author.
        /// </summary>
        /// <returns>An <see cref="CallemexListItem"/> containing a list of wells for the current author.</returns>
        /// <remarks>All wells will be show regardless of the well's visible flag.  If there isn't a well Symbol entity for a
        /// well in this list, default values will be used.  This list may be overwritten by the current user's access rights.
        /// If the current author has not been initialized, a list corresponding to the default project author (name == "mwr_mw") will be given.
        /// The value of <see cref="CallemexListItem"/> is based on <see cref="Well.BoreholeID"/>.</remarks>
        CallemexListItem GetWellList();

        /// <summary>
        /// Gets an <see cref="CallemexListItem"/> containing a list of wells for the current author.
        /// </summary>
        /// <param name="visibleWellsOnly">Should query for only visible wells</param>
        /// <returns>An <see cref="CallemexListItem"/> containing a list of wells for the current author.</returns>
        /// <remarks>This list may be controlled by <see cref="WellSymbol.Visible"/> value.  This value is ignored if IfVisible is equal to False.
        /// All wells will be show if there isn't a well Symbol entity for a well in this list.
        /// This list may be overwritten by the current user's access rights.
        /// If the current author has not been initialized, a list corresponding to the default project author (name == "mwr_mw") will be given.
        /// The value of <see cref="CallemexListItem"/> is based on <see cref="Well.BoreholeID"/>.</remarks>
        CallemexListItem GetWellList(bool visibleWellsOnly);

        /// <summary>
        /// Gets the visible zone.
        /// </summary>
        /// <returns>List of visible zone.</returns>
        List<Zone> GetVisibleZone();

        /// <summary>
        /// Gets an <see cref="CallemexListItem"/> containing a list of borehole IDs for the current author.
        /// </summary>
        /// <returns>An <see cref="CallemexListItem"/> containing a list of borehole IDs for the current author.</returns>
        /// <remarks>
        /// If the current author has not been initialized, a list corresponding to the default project author (name == "mwr_mw") will be given.
        /// This list may be overwritten by the current user's access rights.
        /// If the current author has not been initialized, a list corresponding to the default project author (name == "mwr_mw") will be given.
        /// The value of <see cref="CallemexListItem"/> is based on <see cref="NaturalBorehole.BoreholeID"/>.
        /// </remarks>
        CallemexListItem GetBoreholeList();

        /// <summary>
        /// Gets an <see cref="CallemexListItem"/> containing a list of borehole IDs for the current author.
        /// </summary>
        /// <param name="visibleBoreholesOnly">Should query for only visible boreholes.</param>
        /// <returns>An <see cref="CallemexListItem"/> containing a list of borehole IDs for the current author.</returns>
        /// <remarks>This list may be controlled by <see cref="WellSymbol.Visible"/> value.  This value is ignored if IfVisible is equal to False.
        /// All borehole IDs will be show if there isn't a well Symbol entity for a well in this list.
        /// This list may be overwritten by the current user's access rights.
        /// If the current author has not been initialized, a list corresponding to the default project author (name == "mwr_mw") will be given.
        /// The value of <see cref="CallemexListItem"/> is based on <see cref="NaturalBorehole.BoreholeID"/>.</remarks>
        CallemexListItem GetBoreholeList(bool visibleBoreholesOnly);

        /// <summary>
        /// Loads the audit.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns></returns>
        ICallemexEntity LoadAudit(ICallemexEntity entity);

        /// <summary>
        /// Gets the borehole bottom location.
        /// </summary>
        /// <param name="boreholeId">The borehole identifier.</param>
        /// <returns>The bottom location of the specified borehole</returns>
        Point3D? GetBoreholeBottomLocation(int boreholeId);

        /// <summary>
        /// Gets the vertical bottom borehole location.
        /// </summary>
        /// <param name="boreholeId">The borehole identifier.</param>
        /// <returns>The bottom location of the specified vertical borehole</returns>
        Point3D? GetVerticalBoreholeBottomLocation(int boreholeId);

        /// <summary>
        /// Determines whether the specified borehole is deviated.
        /// </summary>
        /// <param name="id">The borehole identifier.</param>
        /// <returns>true if the specified borehole is deviated; otherwise, false.</returns>
        bool IsDeviatedBorehole(int id);

        /// <summary>
        /// Computes the production cumulative.
        /// </summary>
        /// <param name="boreholeId">The borehole Id.</param>
        /// <returns></returns>
        ProductionCumulativeTotal ComputeProductionCumulative(int boreholeId);

        /// <summary>
        /// Finds the shared log name or creates a new one if it doesn't exist.
        /// </summary>
        /// <param name="name">The name of the log name.</param>
        /// <param name="abbrev">The abbreviation of the log name.</param>
        /// <param name="typeName">Name of the type.</param>
        /// <returns>An existing log name or a brand new one.</returns>
        SharedName FindOrCreateLogName(string name, string abbrev, string typeName);

        /// <summary>
        /// Finds the shared raster log name or creates a new one if it doesn't exist. This is the
        /// raster counterpart of FindOrCreateLogName and takes the same arguments.
        /// </summary>
        SharedName FindOrCreateRasterLogName(string name, string abbrev, string typeName);

        /// <summary>
        /// Finds the fault polyline name or creates a new one if it doesn't exist. Unlike the log
        /// name methods, it takes the owning author id, so the same name may resolve per author.
        /// </summary>
        FaultPolylineName FindOrCreateFaultPolylineName(string name, string abbrev, int authorId);

        /// <summary>
        /// Converts measured depths along the given borehole to true vertical depths. The result
        /// has one value per input depth, in the same order. The borehole's survey decides the
        /// result, so a deviated borehole (see IsDeviatedBorehole) gives TVD values smaller than or
        /// equal to MD.
        /// </summary>
        ReadOnlyCollection<float> MDToTVD(int boreholeId, ReadOnlyCollection<float> depthMD);

        /// <summary>
        /// Converts measured depths along the given borehole to true vertical depths referenced to
        /// the seismic datum (see IProject.SeismicDatum). The result has one value per input depth,
        /// in input order.
        /// </summary>
        ReadOnlyCollection<float> MDToTVDSeismic(int boreholeId, ReadOnlyCollection<float> depthMD);

        /// <summary>
        /// Converts measured depths along the given borehole to subsea depths. The result has one
        /// value per input depth, in input order.
        /// </summary>
        ReadOnlyCollection<float> MDToSubsea(int boreholeId, ReadOnlyCollection<float> depthMD);

        /// <summary>
        /// Converts subsea depths to seismic-datum TVD. It takes no borehole id, because the
        /// conversion depends only on the project seismic datum and not on a well path.
        /// </summary>
        ReadOnlyCollection<float> SubseaToTVDSeismic(ReadOnlyCollection<float> subsea);

        /// <summary>
        /// Converts subsea depths to true vertical depths for the given borehole. The borehole is
        /// needed for its reference elevation. The result has one value per input depth, in input
        /// order.
        /// </summary>
        ReadOnlyCollection<float> SubseaToTVD(int boreholeId, ReadOnlyCollection<float> subsea);

        /// <summary>
        /// Finds the <see cref="Fault"/> with the specified name.
        /// </summary>
        /// <param name="faultName">The <see cref="Fault"/> name.</param>
        /// <returns>The <see cref="Fault"/> if it exists.</returns>
        Fault FindOrCreateFault(string faultName);

        /// <summary>
        /// Refreshes the desktop interpretation application so that it shows data changed through
        /// this context. RefreshTksFrom does the same but also names the application the change
        /// came from.
        /// </summary>
        void RefreshTks();

        /// <summary>
        /// Refreshes the TKS for changes from outside of TKS.
        /// </summary>
        /// <param name="application">The <see cref="DataChangedNotification.Origin" /> to specify which application changers origins.</param>
        void RefreshTksFrom(DataChangedNotification.Origin application);

        /// <summary>
        /// Gets the project time-depth pairs.
        /// </summary>
        /// <param name="timeDepthData">The time depth data.</param>
        /// <param name="boreholeId">The borehole identifier.</param>
        /// <returns></returns>
        ReadOnlyCollection<TimeDepthPair> GetProjectedTimeDepthPairs(TimeDepthData timeDepthData, int boreholeId);

        /// <summary>
        /// Gets the borehole bottom location in x and y coordinates.
        /// </summary>
        /// <param name="boreholeIds">The borehole ids.</param>
        /// <returns>Dictionary with borehole id as key and <see cref="Point3D"/> that represent borehole bottom location.  X and Y are in project coordinate system, Z is vertical depth</returns>
        Dictionary<int, Point3D> GetBoreholeBottomLocationInXY(Collection<int> boreholeIds);

        /// <summary>
        /// Gets the borehole bottom location in lat and long.
        /// </summary>
        /// <param name="bottomLocationsInXY">The bottom locations in table of X and Y.</param>
        /// <param name="projectionService">The projection service.</param>
        /// <returns>Dictionary with borehole id as key and <see cref="Point3D"/> that represent borehole bottom location.  X and Y are in project coordinate system, Z is vertical depth</returns>
        Dictionary<int, Point3D> GetBoreholeBottomLocationInLatLong(Dictionary<int, Point3D> bottomLocationsInXY, IProjectionService projectionService);

        /// <summary>
        /// Gets the visible survey updates.
        /// </summary>
        /// <returns>Ids of visible survey</returns>
        List<int> GetVisibleSurveyIds();

        /// <summary>
        /// This returns the boreholes ids usinga  sql query statement
        /// </summary>
        /// <param name="query">The reader retrieved.</param>
        /// <returns>A collection of ids.</returns>
        IEnumerable<int> GetBoreholeIdsByDirectSqlQuery(string query);

        /// <summary>
        /// Gets the names of the survey subsets. GetSurveyIdsBySubsetName takes one of these names.
        /// </summary>
        IEnumerable<string> SurveySubsetNames();

        /// <summary>
        /// Gets the survey subsets as full subset queries, not just their names.
        /// </summary>
        IEnumerable<SubsetQuery> SurveySubsets();

        /// <summary>
        /// Gets the ids of the surveys in the named survey subset. After the subset changes,
        /// TksSaveVisibleSurvey pushes the new visible state to the desktop application.
        /// </summary>
        Collection<int> GetSurveyIdsBySubsetName(string surveySubsetName);

        /// <summary>
        ///     Updates the tks survey visible status after the the Survey subset has been changed.
        /// </summary>
        void TksSaveVisibleSurvey();

        /// <summary>
        /// Reloads the alias view to use raster alias for composite for the current borehole.
        /// </summary>
        void TksReloadUseRasterLogAlias();

        /// <summary>
        /// Sets how formation tops are imported by loads that run through this context.
        /// </summary>
        FormationTopImportMode FormationTopImportSetting { get; set; }
    }
}

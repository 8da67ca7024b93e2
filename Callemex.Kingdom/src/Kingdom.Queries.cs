using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Data.Objects;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Xml.XPath;

using Callemex.Bulk;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Data;

namespace Callemex
{
    public partial class Kingdom
        : IKingdom, IDisposable, IKingdomInternal
    {
        public TType Get<TType>(int id)
            where TType : class, ICallemexEntity
        {
            // Returns null when no entity with that id is found.
            return new KingdomQueryable<TType>().ById(id).ToList<TType>(this).FirstOrDefault();
        }

        /// <summary>
        /// Gets the IEnumerable of TType for a given list of ids.
        /// </summary>
        /// <typeparam name="TType">The element type of the query expression.</typeparam>
        /// <param name="ids">CALLEMEX Entity numeric ID collection.</param>
        /// <returns>The query results.</returns>
        public IEnumerable<TType> Get<TType>(IEnumerable<int> ids)
            where TType : class, ICallemexEntity
        {
            return new KingdomQueryable<TType>().WhereIn(ids).ToList(this);
        }

        public IEnumerable<TResult> Get<TType, TResult>(
            TType entityTypeSpecifier,
            IEnumerable<int> ids,
            Expression<Func<TType, TResult>> projection,
            bool visibleOnly)
            where TType : class, ICallemexEntity
        {
            IKingdomQueryable<TType> queryable = new KingdomQueryable<TType>();
            if (visibleOnly)
            {
                queryable = queryable.VisibleOnly();
            }

            // Ids are queried in chunks of at most __defaultMaxChunkSize so that no single WhereIn
            // list grows past that size. For example, 2,500 ids with a chunk size of 1,000 give
            // three queries. The results are concatenated in chunk order, and the same visibility
            // filter applies to every chunk.
            List<List<int>> chunkedIds = BulkUtils.BreakIntoChunks(ids.ToList(), Kingdom.__defaultMaxChunkSize);
            List<TResult> selections = new List<TResult>();
            foreach (var idList in chunkedIds)
            {
                // Each chunk builds a new query from the shared queryable, so the WhereIn of one
                // chunk is not carried into the next.
                selections.AddRange(queryable.WhereIn(idList).Select(projection, this.Project.CurrentAuthor.Id).ToList(this));
            }

            return selections;
        }

        public IEnumerable<TType> Get<TType>(Expression<Func<TType, bool>> predicate, bool visibleOnly = false)
            where TType : class, ICallemexEntity
        {
            var ret = new KingdomQueryable<TType>().Where(predicate);
            if (visibleOnly)
            {
                ret = ret.VisibleOnly();
            }

            return ret.ToList(this);
        }

        /// <summary>
        /// Gets the IEnumerable of TType based on the predicate and the visibility condition.
        /// </summary>
        /// <typeparam name="TType">The element type of the query expression.</typeparam>
        /// <param name="predicate">Expression to filter the query.</param>
        /// <param name="subsetName">Name of the subset used to filter the results.</param>
        /// <returns>The query results.</returns>
        public IEnumerable<TType> Get<TType>(Expression<Func<TType, bool>> predicate, string subsetName)
            where TType : class, ICallemexEntity
        {
            var ret = new KingdomQueryable<TType>().Where(predicate);
            // A null or whitespace subset name means no subset filter is applied.
            if (!string.IsNullOrWhiteSpace(subsetName))
            {
                ret = ret.InSubset(subsetName);
            }
            // The identity projection still passes the current author id, the same as the
            // projecting overloads.
            return ret.Select(_ => _, this.Project.CurrentAuthor.Id).ToList(this);
        }

        public IEnumerable<TResult> Get<TType, TResult>(
            TType entityTypeSpecifier,
            Expression<Func<TType, TResult>> projection,
            Expression<Func<TType, bool>> predicate,
            bool visibleOnly = false)
            where TType : class, ICallemexEntity
        {
            var ret = new KingdomQueryable<TType>().Where(predicate);
            if (visibleOnly)
            {
                ret = ret.VisibleOnly();
            }

            return ret.Select(projection, this.Project.CurrentAuthor.Id).ToList(this);
        }

        public IEnumerable<TResult> Get<TType, TResult>(
            TType entityTypeSpecifier,
            Expression<Func<TType, TResult>> projection,
            Expression<Func<TType, bool>> predicate,
            string subsetName)
            where TType : class, ICallemexEntity
        {
            var ret = new KingdomQueryable<TType>().Where(predicate);
            if (!string.IsNullOrWhiteSpace(subsetName))
            {
                ret = ret.InSubset(subsetName);
            }
            return ret.Select(projection, this.Project.CurrentAuthor.Id).ToList(this);
        }

        /// <summary>
        /// Executes IEnumerable query to access kingdom data.
        /// </summary>
        /// <typeparam name="TType">The element type of the query expression.</typeparam>
        /// <typeparam name="TResult">The element type of the query results.</typeparam>
        /// <typeparam name="TKey">The type of the sortKey.</typeparam>
        /// <param name="entityTypeSpecifier">Specifies the element type of the query expression.</param>
        /// <param name="projection">Expression to select the query results.</param>
        /// <param name="predicate">Expression to filter the query.</param>
        /// <param name="sortKey">The attribute to sort by.</param>
        /// <param name="ascending">Get results in ascending order.</param>
        /// <param name="visibleOnly">Filter results to only those that are visible for the bound project.</param>
        /// <returns>The query results.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")]
        public IEnumerable<TResult> Get<TType, TResult, TKey>(
            TType entityTypeSpecifier,
            Expression<Func<TType, TResult>> projection,
            Expression<Func<TType, bool>> predicate,
            Expression<Func<TResult, TKey>> sortKey,
            bool ascending,
            bool visibleOnly)
            where TType : class, ICallemexEntity
        {
            var ret = new KingdomQueryable<TType>().Where(predicate);

            if (visibleOnly)
            {
                ret = ret.VisibleOnly();
            }

            // Sorting runs after projection, so sortKey reads TResult and not TType.
            return ascending ?
                ret.Select(projection, this.Project.CurrentAuthor.Id).OrderBy(sortKey).ToList(this) :
                ret.Select(projection, this.Project.CurrentAuthor.Id).OrderByDescending(sortKey).ToList(this);

        }

        /// <summary>
        /// Executes IEnumerable query to access kingdom data.
        /// </summary>
        /// <typeparam name="TOuter">The element type of the query expression.</typeparam>
        /// <typeparam name="TResult">The element type of the query results.</typeparam>
        /// <typeparam name="TKey">The type of the sortKey.</typeparam>
        /// <param name="outerTypeSpecifier">Specifies the element type of the query expression of outer sequence.</param>
        /// <param name="innerTypeSpecifier">Specifies the element type of the query expression of inner sequence.</param>
        /// <param name="outerKeySelector">Expression to select the query Key of outer sequence.</param>
        /// <param name="innerKeySelector">Expression to select the query Key of inner sequence.</param>
        /// <param name="outerPredicate">Expression to filter the query of outer sequence.</param>
        /// <param name="innerPredicate">Expression to filter the query of inner sequence.</param>
        /// <param name="projection">Expression to select the query results.</param>
        /// <returns>The query results.</returns>
        public IEnumerable<TResult> Get<TOuter, TInner, TKey, TResult>(
            TOuter outerTypeSpecifier,
            TInner innerTypeSpecifier,
            Expression<Func<TOuter, TKey>> outerKeySelector,
            Expression<Func<TInner, TKey>> innerKeySelector,
            Expression<Func<TOuter, bool>> outerPredicate,
            Expression<Func<TInner, bool>> innerPredicate,
            Expression<Func<TOuter, TInner, TResult>> projection)
            where TOuter : class, ICallemexEntity
            where TInner : class, ICallemexEntity
        {
            // First throws an InvalidOperationException if the context has no object set of
            // TOuter. The same applies to TInner below.
            IObjectSet<TOuter> outerSet = this.ObjectSets.OfType<IObjectSet<TOuter>>().First();

            IObjectSet<TInner> innerSet = this.ObjectSets.OfType<IObjectSet<TInner>>().First();

            // A null predicate leaves that side of the join unfiltered.
            IQueryable<TOuter> queryOuter = outerPredicate != null ?
                outerSet.Where(outerPredicate) : outerSet;

            IQueryable<TInner> queryInner = innerPredicate != null ?
                innerSet.Where(innerPredicate) : innerSet;

            return GetEntities(
                queryOuter,
                queryInner,
                outerKeySelector,
                innerKeySelector,
                projection);
        }

        /// <summary>
        /// Executes IEnumerable query to access kingdom data.
        /// </summary>
        /// <typeparam name="TType">The element type of the query expression.</typeparam>
        /// <typeparam name="TResult">The element type of the query results.</typeparam>
        /// <param name="entityTypeSpecifier">Specifies the element type of the query expression.</param>
        /// <param name="projection">Expression to select the query results.</param>
        /// <param name="predicate">Expression to filter the query.</param>
        /// <param name="authorType">Specifies what type of author of the entities to match.</param>
        /// <param name="visibleOnly">Filter results to only those that are visible for the bound project.</param>
        /// <returns>The query results.</returns>
        public IEnumerable<TResult> Get<TType, TResult>(
            TType entityTypeSpecifier,
            Expression<Func<TType, TResult>> projection,
            Expression<Func<TType, bool>> predicate,
            AuthorType authorType,
            bool visibleOnly)
            where TType : class, ICallemexEntity
        {
            IKingdomQueryable<TType> filteredSet = new KingdomQueryable<TType>();
            if (visibleOnly)
            {
                filteredSet = filteredSet.VisibleOnly();
            }

            // The visibility filter is applied before the author-type and predicate filters, and
            // all three combine.
            filteredSet = filteredSet.ForAuthorType(authorType).Where(predicate);

            // LogNameAlias is the only type made Distinct here. Other types may return repeated
            // rows if the author-type filter produces them.
            if (typeof(TType) == typeof(LogNameAlias))
            {
                filteredSet = filteredSet.Distinct();
            }

           return filteredSet.Select(projection, this.Project.CurrentAuthor.Id)
                    .ToList(this);
        }

        /// <summary>
        /// Executes IEnumerable query to access kingdom data.
        /// </summary>
        /// <typeparam name="TType">The element type of the query expression.</typeparam>
        /// <typeparam name="TResult">The element type of the query results.</typeparam>
        /// <param name="entityTypeSpecifier">Specifies the element type of the query expression.</param>
        /// <param name="projection">Expression to select the query results.</param>
        /// <param name="predicate">Expression to filter the query.</param>
        /// <param name="authorIds">Author ids of the entities to match.</param>
        /// <param name="visibleOnly">Filter results to only those that are visible for the bound project.</param>
        /// <returns>The query results.</returns>
        public IEnumerable<TResult> Get<TType, TResult>(
            TType entityTypeSpecifier,
            Expression<Func<TType, TResult>> projection,
            Expression<Func<TType, bool>> predicate,
            List<int> authorIds,
            bool visibleOnly)
            where TType : class, ICallemexEntity
        {
            IKingdomQueryable<TType> filteredSet = new KingdomQueryable<TType>();
            if (visibleOnly)
            {
                filteredSet = filteredSet.VisibleOnly();
            }

            // The author-id filter combines with visibility, so a row must pass both.
            return filteredSet.ForAuthorIds(authorIds).Where(predicate)
                    .Select(projection, this.Project.CurrentAuthor.Id)
                    .ToList(this);
        }

        public IEnumerable<TEntity> RetrieveFromContext<TEntity>()
            where TEntity : class
        {
            // Only state entries that are Added, Deleted or Modified are considered, and entries
            // that are not TEntity are left out. The query is deferred and reads the context state
            // when it is enumerated.
            return Context.GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified)
                        .Select(entity => entity as TEntity)
                        .Where(entity => entity != null);
        }

        // Only supports Log Data w/ LogNameAlias.
        internal IEnumerable<LogAlias> GetLogAlias(IEnumerable<int> ids)
        {
            // A null id list yields nothing instead of throwing.
            if (ids == null)
            {
                yield break;
            }
            foreach (int id in ids)
            {
                // Get entities for requested log type only.
                LogAlias la = null;
                // The project must have a log type named LogData.RealTimeLogTypeName. If it does
                // not, FirstOrDefault returns null and reading .Id throws a
                // NullReferenceException. The lookup runs again for every id.
                int logId = this.Project.LogTypes.FirstOrDefault(_ => _.Name.Equals(LogData.RealTimeLogTypeName)).Id;

                LogNameAlias lna = (this.Get<LogNameAlias>(_ => _.Id == id, true).FirstOrDefault()) as LogNameAlias;
                LogData ld = this.Get<LogData>(_ => _.AliasId == id && _.LogTypeId == logId, true).FirstOrDefault() as LogData;

                // Get the LogAlias.
                if (lna != null)
                {
                    la = this.Get<LogNameAlias>(lna.Id);
                }

                // Return info for ld.
                if (ld != null)
                {
                    // An alias is yielded only when visible log data of the real-time log type
                    // points at it. The value yielded can be null if the alias itself was not
                    // found.
                    yield return la;
                }
            }
        }

        /// <summary>
        /// Retrieves a LogAlias including its Children.
        /// </summary>
        /// <param name="ids">LogAlias IDs to retrieve.</param>
        /// <returns> LogAlias, LogAlias.Children and LogAlias.Children.Curves will be fully filled in.</returns>
        public IEnumerable<LogAlias> GetLogAliasWithChildren(IEnumerable<int> ids)
        {
            foreach (var id in ids)
            {
                // Filter out LogChildDisplays with deleted curves.  Unfortunately projections
                // don't work the same way in the EF so we'll have to filter it out following a query.
                var aliases = this.Get<LogNameAlias, LogAlias>(null, _ => _, m => m.Id == id, true).ToList();
                // The Get call is not materialized until ToList, so each id costs one query.
                foreach(var rval in aliases)
                {
                    // The displays are copied first so that removing entries from ChildDisplays
                    // does not change the collection being enumerated.
                    var displays = rval.ChildDisplays.ToList();
                    foreach(var display in displays)
                    {
                        var deleted = WellLog.GetDeletedCurveIds(display);
                        if(deleted.Any())
                        {
                            // A display is dropped if even one of its curves is deleted. The
                            // change is made on the returned entity and is not saved by this
                            // method.
                            rval.ChildDisplays.Remove(display);
                        }
                    }
                    yield return rval;
                }
            }
        }

        public IEnumerable<LogNameAlias> GetAllLogNameAliases()
        {
            List<LogNameAlias> names;
            if (this.Project.IsInherited)
            {
                // include inherited names, but exclude deleted ones
                var inheritedIds = this.Project.GetInheritedLogNameAliasIds();
                var deletedIds = this.Project.GetDeletedLogNameAliasIds();
                // In an inherited project, a name is kept if its author is an inherited author or
                // the current author. Ids in the project's deleted list are always excluded, even
                // when the author matches.
                names = this.Get<LogNameAlias>(_ => (inheritedIds.Contains(_.AuthorId) || _.AuthorId == this.Project.CurrentAuthor.Id)
                                      && !deletedIds.Contains(_.Id), true)
                            .ToList();
            }
            else
            {
                // just include names owned by the project
                names = this.Get<LogNameAlias>(_ => _.AuthorId == Project.CurrentAuthor.Id, true).ToList();
            }

            // The names are materialized before the first yield, so the whole query runs on the
            // first MoveNext.
            foreach (var name in names)
            {
                yield return name;
            }
        }

        internal IEnumerable<RasterLogAlias> GetRasterLogAlias(IEnumerable<int> ids)
        {
            if (ids == null)
            {
                yield break;
            }

            foreach (int id in ids)
            {
                // Get entities for requested log type only.
                RasterLogAlias rla = null;
                // The project must have a raster log type named LogData.RealTimeLogTypeName, or
                // reading .Id throws. The lookup is repeated for every id.
                int logId = this.Project.RasterLogTypes.FirstOrDefault(_ => _.Name.Equals(LogData.RealTimeLogTypeName)).Id;
                RasterLogNameAlias rlna = (this.Get<RasterLogNameAlias>(_ => _.Id == id, true).FirstOrDefault()) as RasterLogNameAlias;
                RasterLog rl = this.Get<RasterLog>(_ => _.AliasId == id && _.LogTypeId == logId, true).FirstOrDefault() as RasterLog;

                // Get the LogAlias.
                if (rlna != null)
                {
                    rla = this.Get<RasterLogNameAlias>(rlna.Id);
                }

                // Return info for rl.
                if (rl != null)
                {
                    // An alias is yielded only when a visible real-time raster log refers to it.
                    // The value yielded may be null when the alias was not found.
                    yield return rla;
                }
            }
        }

        /// <summary>
        /// Retrieves a LogAlias including its Children.
        /// </summary>
        /// <param name="ids">LogAlias IDs to retrieve.</param>
        /// <returns> LogAlias, LogAlias.Children and LogAlias.Children.Curves will be fully filled in.</returns>
        public IEnumerable<RasterLogAlias> GetRasterLogAliasWithChildren(IEnumerable<int> ids)
        {
            foreach (var id in ids)
            {
                // Filter out LogChildDisplays with deleted curves.  Unfortunately projections
                // don't work the same way in the EF so we'll have to filter it out following a query.
                var aliases = this.Get<RasterLogNameAlias, RasterLogAlias>(null, _ => _, m => m.Id == id, true).ToList();
                foreach(var rval in aliases)
                {
                    // The displays are copied so they can be removed from ChildDisplays while
                    // looping.
                    var displays = rval.ChildDisplays.ToList();
                    foreach(var display in displays)
                    {
                        var deleted = WellLog.GetDeletedCurveIds(display);
                        if(deleted.Any())
                        {
                            rval.ChildDisplays.Remove(display);
                        }
                    }

                    // Keep only RasterLogChildTrack entries, copied into concrete RasterLogChildTrack objects.
                    rval.ChildTracks = new List<RasterLogChildTrack>(from track in rval.ChildTracks
                         where track is RasterLogChildTrack
                         select new RasterLogChildTrack(track as RasterLogChildTrack));

                    yield return rval;
                }
            }
        }

        /// <summary>
        /// Gets the distinct log curve names and ids for the given boreholes.
        /// </summary>
        /// <param name="boreholeIds">Borehole ids to look up.</param>
        /// <returns>The distinct names and ids.</returns>
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public List<NameIdItem> GetLogDataNameAndId(List<int> boreholeIds)
        {
            // A null list is rejected. An empty list, by contrast, returns an empty result.
            if (boreholeIds == null)
            {
                throw new ArgumentNullException("boreholeIds");
            }

            // An empty list returns a new empty list without sending any query.
            if (0 == boreholeIds.Count)
            {
                return new List<NameIdItem>();
            }

            List<NameIdItem> tempResult = new List<NameIdItem>();

            List<List<int>> chunkedBoreholeIds = BulkUtils.BreakIntoChunks(boreholeIds, __defaultMaxChunkSize);

            foreach (var chunk in chunkedBoreholeIds)
            {
                // Distinct runs in the database only within one chunk, so a pair found in
                // boreholes from different chunks comes back more than once.
                tempResult.AddRange((from l in Context.LogDataSet.WhereIn(_ => _.BoreholeId, chunk)
                                     select new NameIdItem
                                     {
                                         Id = l.LogCurveNameId,
                                         Name = l.LogCurveName.Name,
                                     }
                                   ).Distinct().ToList()
                );
            }

            // A second Distinct, using NameIdItemComparer, removes the duplicates across chunks.
            // For example, the same curve in boreholes from chunk 1 and chunk 3 yields a single
            // item.
            return tempResult.Distinct(new NameIdItemComparer()).ToList();
        }

        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
        public ReadOnlyCollection<NameIdItem> GetRasterLogNameAndId(ReadOnlyCollection<int> boreholeIds)
        {
            if (boreholeIds == null)
            {
                throw new ArgumentNullException("boreholeIds");
            }

            // An empty collection returns an empty read-only collection without sending any query.
            if (0 == boreholeIds.Count)
            {
                return new ReadOnlyCollection<NameIdItem>(new Collection<NameIdItem>());
            }

            List<NameIdItem> tempResult = new List<NameIdItem>();

            List<List<int>> chunkedBoreholeIds = BulkUtils.BreakIntoChunks(boreholeIds.ToList(), __defaultMaxChunkSize);

            foreach (var chunk in chunkedBoreholeIds)
            {
                tempResult.AddRange((from l in Context.RasterLogTrackSet.WhereIn(_ => _.BoreholeId, chunk)
                                     select new NameIdItem
                                     {
                                         Id = l.RasterLogNameId,
                                         Name = l.RasterLogName.Name,
                                     }
                                   ).Distinct().ToList()
                );
            }

            // Duplicates across chunks are removed with NameIdItemComparer before the list is
            // wrapped as read-only.
            return new ReadOnlyCollection<NameIdItem>(tempResult.Distinct(new NameIdItemComparer()).ToList());
        }

        /// <summary>
        /// Filtering here happens in memory after all projected rows are fetched. visibleOnly takes
        /// precedence over authorIds. A null authorIds with visibleOnly false returns everything.
        /// TResult must implement ICallemexEntity in the filtered branches, or Cast throws an
        /// InvalidCastException.
        /// </summary>
        internal IEnumerable<TResult> GetEntityWithDisplayInfoSet<TType, TResult>(IQueryable<TType> filterdSet, Expression<Func<TType, TResult>> projection, List<int> authorIds, bool visibleOnly)
        {
            IQueryable<TResult> projectionSet = filterdSet.Select(projection);
            var results = new List<TResult>();
            if (visibleOnly)
            {
                results = projectionSet.AsEnumerable()
                    .Cast<ICallemexEntity>()
                    .Where(_ => this.Project.CurrentAuthor.CanSeeEntityId(_.AuthorId))
                    .Cast<TResult>().ToList();

            }
            else if (authorIds != null)
            {
                results = projectionSet.AsEnumerable()
                   .Cast<ICallemexEntity>()
                   .Where(_ => authorIds.Contains(_.AuthorId))
                   .Cast<TResult>().ToList();
            }
            else
            {
                results = projectionSet.ToList();
            }

            // The body is deferred, so nothing is queried until the caller enumerates the result.
            foreach (var val in results)
            {
                yield return val;
            }
        }

        /// <summary>
        /// visibleOnly takes precedence over authorType, and AuthorType.None returns every row. The
        /// filtering runs in memory after the projection is fetched.
        /// </summary>
        internal IEnumerable<TResult> GetEntityWithDisplayInfoSet<TType, TResult>(IQueryable<TType> filterdSet, Expression<Func<TType, TResult>> projection, AuthorType authorType, bool visibleOnly)
        {
            IQueryable<TResult> projectionSet = filterdSet.Select(projection);
            var results = new List<TResult>();
            if (visibleOnly)
            {
                results = projectionSet.AsEnumerable()
                    .Cast<ICallemexEntity>()
                    .Where(_ => this.Project.CurrentAuthor.CanSeeEntityId(_.AuthorId))
                    .Cast<TResult>().ToList();
            }
            else if (authorType != AuthorType.None)
            {
                switch (authorType)
                {
                    case AuthorType.Project:
                        results = projectionSet.AsEnumerable()
                                .Cast<ICallemexEntity>()
                                .Where(_ => this.Project.AuthorProject.Id == _.AuthorId)
                                .Cast<TResult>().ToList();
                        break;
                    case AuthorType.Company:
                        // Company matching includes the -1 and 0 authors that the default case
                        // also matches, plus the company id of the author project.
                        results = projectionSet.AsEnumerable()
                             .Cast<ICallemexEntity>()
                             .Where(_ => _.AuthorId == -1 || _.AuthorId == 0 || _.AuthorId == this.Project.AuthorProject.CompanyId)
                             .Cast<TResult>().ToList();
                        break;
                    default:
                        // Any author type other than Project or Company matches only authors -1
                        // and 0.
                        results = projectionSet.AsEnumerable()
                             .Cast<ICallemexEntity>()
                             .Where(_ => _.AuthorId == -1 || _.AuthorId == 0)
                             .Cast<TResult>().ToList();
                        break;
                }
            }
            else
            {
                results = projectionSet.ToList();
            }

            foreach (var val in results)
            {
                yield return val;
            }
        }
    }
}

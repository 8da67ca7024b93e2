/*
 * Runs entity queries against a Kingdom project database and post-processes what they return. The
 * constructor needs a logged-on project and opens a KingdomContext. The Get overloads choose a
 * filter path: a well subset, a survey subset, visible wells, visible surveys, an explicit id
 * list, or no filter. They then hand off either to GetEntities, which queries in batches of 300
 * ids and passes each item through FixupItemForGenericGet, or to GetSpecificType. FixupGenerator
 * and PerformFixup build and apply per-type fixup plans for callers. Both routes end in
 * FixupCallemexEntity, which marks an entity unchanged and fills in project paths, seismic datum,
 * display info, footage objects, grid, fault and horizon survey data, and optionally an audit
 * record. Log alias lookups are answered separately and are limited to the current author.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Objects;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;

using Callemex.ComponentModel;
using Callemex.Configuration;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Files;
using Callemex.Projection;
using Callemex.ServiceModel.Clients;

using SeismicLine2D = Callemex.Entities.SeismicLine2D;
using SeismicSurvey3D = Callemex.Entities.SeismicSurvey3D;
using SeismicType = Callemex.Entities.SeismicType;
using WellVis = Callemex.Entities.WellVis;
using WellFootage = Callemex.Entities.WellFootage;
using BoreholeFootage = Callemex.Entities.BoreholeFootage;
using BoreholeLandingFootage = Callemex.Entities.BoreholeLandingFootage;
using SeismicData3D = Callemex.Entities.SeismicData3D;
using SeismicData2D = Callemex.Entities.SeismicData2D;
using Culture = Callemex.Entities.Culture;
using DisplayInfo = Callemex.Entities.DisplayInfo;
using Grid = Callemex.Entities.Grid;
using Fault = Callemex.Entities.Fault;
using Horizon = Callemex.Entities.Horizon;
using WellPlan = Callemex.Entities.WellPlan;
using Contour = Callemex.Entities.Contour;
using FaultPolygon = Callemex.Entities.FaultPolygon;

namespace Callemex
{
    /// <summary>
    /// Holds one current KingdomContext and the owning Project, plus a cached list of visible
    /// author ids. Every query and fixup below reads through them.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class ProcessQuery : ProcessQueryBase
    {
        /// <summary>
        /// Defaults to true. When false, GetSpecificType switches an ObjectQuery result to
        /// MergeOption.NoTracking before enumeration.
        /// </summary>
        private bool _changeTrackingForRead = true;
        /// <summary>
        /// Replaced by OpenContext both at construction and on every RefreshContext call, so later
        /// queries use the newest context.
        /// </summary>
        internal KingdomContext Context { get; private set; }

        private readonly Project _project;
        /// <summary>
        /// Backing cache for VisibleAuthorIds. Null means the ids have not been loaded yet.
        /// </summary>
        private Collection<int> _VisibleAuthorIds;

        /// <summary>
        /// Loaded lazily on the first read and then reused. Assigning null through the setter makes
        /// the next read ask the data access service again.
        /// </summary>
        internal override Collection<int> VisibleAuthorIds
        {
            get
            {
                if (_VisibleAuthorIds == null)
                {
                    // The client is created for this single call and disposed right after
                    // GetVisibleAuthors returns.
                    using (var client = new TksDataAccessBase(Project.TksProcessId))
                    {
                        _VisibleAuthorIds = new Collection<int>(client.GetVisibleAuthors());
                    }
                }
                return _VisibleAuthorIds;
            }
            set
            {
                _VisibleAuthorIds = value;
            }
        }

        internal bool ChangeTrackingForRead
        {
            get { return _changeTrackingForRead; }
            set { _changeTrackingForRead = value; }
        }

        internal int Timeout { get; set; }

        /// <summary>
        /// Not cached: every read calls the data access service again. The ids come back sorted
        /// ascending on both the service path and the fallback path.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal virtual Collection<int> VisibleWellIds
        {
            get
            {
                Collection<int> wids = null;

                try
                {
                    using (var client = new TksDataAccessBase(Project.TksProcessId))
                    {
                        wids = new Collection<int>(client.GetVisibleWells().OrderBy(id => id).ToList());
                    }
                }
                catch
                {
                    // If the service call throws any exception, the fallback decodes the first
                    // WellVis row owned by the current author. When the author has no such row,
                    // the list is empty.
                    var visFirst = Context.WellVisSet.FirstOrDefault(v => v.OwningAuthorId == Project.CurrentAuthor.Id);
                    if (visFirst != null)
                    {
                        wids = new Collection<int>(ProcessQuery.GetVisibleWellList(visFirst.GetOrCreateEntity<WellVis>()));
                    }
                    else
                    {
                        wids = new Collection<int>();
                    }
                }

                // The returned list is never empty. With no visible wells the result is the single
                // value -1, so callers always receive at least one id to intersect with.
                if (wids.Count == 0)
                {
                    wids.Add(-1);
                }

                return wids;
            }
        }

        /// <summary>
        /// Walks every entry of wellVis.Values and keeps the well id when bit 0 of its mask is set,
        /// then sorts ascending. Example: wells 9, 5 and 7 with masks 3, 2 and 1 give 3&amp;1=1
        /// (keep), 2&amp;1=0 (drop), 1&amp;1=1 (keep), so the result is [7, 9]. A null wellVis
        /// gives an empty list.
        /// </summary>
        internal static List<int> GetVisibleWellList(WellVis wellVis)
        {
            var vl = new List<int>();

            if (wellVis != null)
            {
                var us = wellVis.Values;

                for (var i = 0; i < us.Count; i++)
                {
                    if (((int)us.GetMask(i) & 1) == 1)
                    {
                        vl.Add(us.GetWellId(i));
                    }
                }
                vl.Sort();
            }

            return vl;
        }

        /// <summary>
        /// Reads the survey visibility file in the current author's directory using
        /// VisibilityTemplates.All. Only a missing file is turned into an empty list; every other
        /// exception reaches the caller.
        /// </summary>
        internal List<int> GetVisibleSurveyIds()
        {
            try
            {
                var surveyData = new SurveyDataBin(Project.AuthorDirectory);
                return surveyData.GetVisibleSurveyIds(VisibilityTemplates.All);
            }
            catch (FileNotFoundException)
            {
                return new List<int>();
            }
        }

        /// <summary>
        /// Picks the first object set in the context whose type is IQueryable&lt;TPoco&gt;. First
        /// throws InvalidOperationException when no set matches.
        /// </summary>
        internal override IQueryable<TPoco> GetPocoObjectSet<TPoco>()
        {
            return Context.GetObjectSetList().OfType<IQueryable<TPoco>>().First();
        }

        internal override int CurrentAuthorId
        {
            get { return Project.CurrentAuthor.Id; }
        }

        /// <summary>
        /// Entity types that always receive FixupCallemexEntity. Entries are matched with
        /// IsAssignableFrom, so the IInternalHasDisplayInfo interface also covers every entity that
        /// implements it. FixupGenerator and FixUpForCollection both consult this list.
        /// </summary>
        private List<Type> fixupTypes = new List<Type>
                                            {
                                                typeof (WellPlan),
                                                typeof (Horizon),
                                                typeof (Grid),
                                                typeof (Fault),
                                                typeof (Contour),
                                                typeof (Culture),
                                                typeof (FaultPolygon),
                                                typeof (SeismicData3D),
                                                typeof (SeismicData2D),
                                                typeof (IInternalHasDisplayInfo),
                                                typeof (BoreholeFootage),
                                                typeof (BoreholeLandingFootage),
                                                typeof (WellFootage),
                                                typeof (SeismicLine2D),
                                                typeof (SeismicSurvey3D)
                                            };

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        protected internal ProcessQuery(Project project)
        {
            if (project.IsNull())
            {
                throw new ArgumentNullException("project");
            }

            if (!project.IsLoggedOn)
            {
                throw new InvalidOperationException(
                    global::Callemex.Properties.Resources.MustBeLoggedOnToPerformOperation);
            }

            OpenContext(project);

            IncludeAuditWithQuery = project.IncludeAuditWithQuery;
            _project = project;
        }

        internal override void RefreshContext()
        {
            // The previous context stays open: the Kingdom keeps the first one as its PocoContext.
            OpenContext(Project);
        }

        /// <summary>
        /// Builds a new KingdomContext from the project's connection string and assigns it to
        /// Context, replacing any earlier one.
        /// </summary>
        private void OpenContext(Project project)
        {
            Context = new KingdomContext(project.KingdomContextConnectionString);

            if (project.ProjectInfo.DatabaseInfo.Provider == ProviderType.Oracle)
            {
                // On Oracle, NLS_COMP=LINGUISTIC together with NLS_SORT=BINARY_CI makes string
                // comparisons and sorts in this database session case-insensitive. No session
                // commands are run for any other provider.
                Context.Database.ExecuteSqlCommand("ALTER SESSION SET NLS_COMP=LINGUISTIC");
                Context.Database.ExecuteSqlCommand("ALTER SESSION SET NLS_SORT=BINARY_CI");
            }
        }

        /// <summary>
        /// Copied from the project at construction. When true, FixupCallemexEntity loads an audit
        /// record for each entity, and FixupGenerator sets a base action for every result type.
        /// </summary>
        internal bool IncludeAuditWithQuery { get; set; }

        internal Project Project
        {
            get { return _project; }
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Console.WriteLine(System.String,System.Object,System.Object)")]
        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Console.WriteLine(System.String,System.Object)")]
        internal override IEnumerable<TResult> GetSpecificType<TType, TResult, TResultFinal>(IQueryable<TType> set, Expression<Func<TType, TResult>> projection, IList<IPostKingdomQuery<TResultFinal>> postSelectQueryables, ISplitProjection<TResultFinal> selectedKingdomQueryable)
        {
            var result = postSelectQueryables.Aggregate(set.Select(projection), (b, c) => c.Apply(b, selectedKingdomQueryable));

            // Only FormationTopPick and FaultCutPick queries get Distinct, which drops duplicate
            // projected rows.
            if (typeof(TType) == typeof(GARRALIN.Kingdom.POCO.FormationTopPick) || typeof(TType) == typeof(GARRALIN.Kingdom.POCO.FaultCutPick))
            {
                result = result.Distinct();
            }

            // objectQuery is null when the composed query is not an ObjectQuery. In that case the
            // merge option is never touched, whatever ChangeTrackingForRead says.
            var objectQuery = result as ObjectQuery;
            var mergeOption = MergeOption.PreserveChanges;

            if (!ChangeTrackingForRead)
            {
                if (objectQuery != null)
                {
                    objectQuery.MergeOption = MergeOption.NoTracking;
                    mergeOption = objectQuery.MergeOption;
                }
            }

            // FixupItems is an iterator, so the database query runs only when the caller
            // enumerates the returned sequence, after this method has already returned.
            var enumerable = FixupItems<TType, TResult>(result);

            if (!ChangeTrackingForRead && objectQuery != null)
            {
                objectQuery.MergeOption = mergeOption;
            }

            return enumerable;
        }

        /// <summary>
        /// Yields each item of the query unchanged. Because it is an iterator, execution waits
        /// until the caller enumerates.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private IEnumerable<TResult> FixupItems<TType, TResult>(IQueryable<TResult> selection)
        {
            foreach (var item in selection)
            {
                yield return item;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal override PostQueryFixup FixupGenerator<TResult>()
        {
            var postQueryFixUp = new PostQueryFixup();

            if (typeof(CallemexEntity).IsAssignableFrom(typeof(TResult)))
            {
                if (fixupTypes.Any(b => b.IsAssignableFrom(typeof(TResult))) || IncludeAuditWithQuery)
                {
                    postQueryFixUp.BaseAction = FixupCallemexEntity;
                }
            }
            else
            {
                if (IncludeAuditWithQuery)
                {
                    postQueryFixUp.BaseAction = (b) => FixupItemForGenericGet<TResult>(b);
                }
                else
                {
                    // Non-public instance properties are included, so compiler-generated anonymous
                    // types and private members are inspected as well.
                    var props = typeof(TResult).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    foreach (var prop in props)
                    {
                        if (typeof(ICollection).IsAssignableFrom(prop.PropertyType))
                        {
                            postQueryFixUp.PropertyInfoToFixUp.Add(prop, FixUpForCollection);
                        }
                        else if (fixupTypes.Any(b => b.IsAssignableFrom(prop.PropertyType)))
                        {
                            postQueryFixUp.PropertyInfoToFixUp.Add(prop, FixupCallemexEntity);
                        }
                    }
                }

            }

            return postQueryFixUp;
        }

        /// <summary>
        /// Fixes the entities held in a collection property. A null value, or a value that is not
        /// an ICollection, is ignored.
        /// </summary>
        internal void FixUpForCollection(object obj)
        {
            var coll = obj as ICollection;
            if (coll.IsNull())
            {
                return;
            }

            foreach (var element in coll)
            {
                // The walk stops at the first element that is not a CallemexEntity, so a mixed
                // collection is fixed only up to that element.
                if(!(element is CallemexEntity))
                {
                    break;
                }
                
                if (fixupTypes.Any(b => b.IsAssignableFrom(element.GetType())))
                {
                    break;
                }
                FixupCallemexEntity(element);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        internal override TResult PerformFixup<TResult>(TResult result, PostQueryFixup postQueryFixup)
        {
            try
            {
                postQueryFixup.BaseAction(result);

                if (!postQueryFixup.PropertyInfoToFixUp.Any())
                {
                    return result;
                }

                foreach (var pr in postQueryFixup.PropertyInfoToFixUp)
                {
                    pr.Value(pr.Key.GetValue(result, new object[0]));
                }
            }
            catch (Exception)
            {

            }

            return result;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "System.Console.WriteLine(System.String,System.Object)")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal override TResult FixupItemForGenericGet<TResult>(object item)
        {
            try
            {
                if (item is CallemexEntity)
                {
                    if (((CallemexEntity)item).ICallemexPocoEntity.IsNull())
                    {
                        return default(TResult);
                    }

                    this.FixupCallemexEntity(item);

                    return (TResult)item;
                }

                if (item != null && item.GetType().IsClass && !(item is string))
                {
                    this.FixupAnonymousItemForGenericGet(item);
                }

                return (TResult)item;
            }
            catch (Exception)
            {
                return default(TResult);
            }
        }

        /// <summary>
        /// Reads every instance property, including non-public ones. A collection value has its
        /// entities fixed one by one until the first non-entity element. Any other non-null value
        /// goes to FixupCallemexEntity, which ignores values that are not CallemexEntity.
        /// </summary>
        internal void FixupAnonymousItemForGenericGet(object item)
        {
            foreach (var prop in item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var value = prop.GetValue(item, null);
                if (value != null)
                {
                    var collect = value as ICollection;
                    if (collect != null)
                    {
                        foreach (var element in collect)
                        {
                            if (!(element is CallemexEntity))
                                break;
                            this.FixupCallemexEntity(element);
                        }
                    }
                    else
                    {
                        this.FixupCallemexEntity(value);
                    }
                }
            }
        }

        internal override IEnumerable<TResult> Get<TType, TResult, TResultFinal>(Expression<Func<TType, TResult>> projection, bool visibleOnly, string subsetName, IQueryable<TType> result, IList<IPostKingdomQuery<TResultFinal>> postSelectQueryables, ISplitProjection<TResultFinal> splitProjection)
        {
            // The four log alias types cannot be queried with a projection;
            // GetWithProjectionNotSupported always throws for them.
            if (typeof(Entities.LogAlias).IsAssignableFrom(typeof(TType)) || typeof(Entities.LogNameAlias).IsAssignableFrom(typeof(TType)) || typeof(Entities.RasterLogAlias).IsAssignableFrom(typeof(TType)) || typeof(Entities.RasterLogNameAlias).IsAssignableFrom(typeof(TType)))
            {
                GetWithProjectionNotSupported();
            }

            // Looks up a public static field named after the type plus "Expression", for example
            // "HorizonExpression". The field must hold an Expression<Func<TType, int>> key
            // selector. A null field means the type cannot be filtered by well or by survey.
            var wellField = typeof(QueryByWellIdExpressions).GetField(typeof(TType).Name.Split(new[] { '.' }).Last() + "Expression");
            var surveyField = typeof(QueryBySurveyIdExpressions).GetField(typeof(TType).Name.Split(new[] { '.' }).Last() + "Expression");

            // The branches are checked in this order: well subset, survey subset, visible wells,
            // visible surveys, then the unfiltered query. A subset name or visibleOnly on a type
            // with neither field falls through to GetSpecificType.
            if (!string.IsNullOrWhiteSpace(subsetName) && wellField != null)
            {
                var subsetMan = new WellSubsetManager(Project);

                var resultIds = GetResultRelationedIds(result, (Expression<Func<TType, int>>)wellField.GetValue(null));
                // Keeps only the subset wells that also appear as keys in the result query.
                // Example: subset [3, 5, 8] with result keys [5, 8, 8, 12] gives [5, 8], because
                // Intersect also removes duplicates.
                var ids = subsetMan.GetWellIdsFromSubsetName(subsetName).Intersect(resultIds).ToList();

                return GetEntities<TType, TResult, TResultFinal>(result, projection, ids, (Expression<Func<TType, int>>)wellField.GetValue(null), postSelectQueryables, splitProjection);
            }
            
            if (!string.IsNullOrWhiteSpace(subsetName) && surveyField != null)
            {
                var subsetMan = new SurveySubsetManager(Project.AuthorDirectory);
                var resultIds = GetResultRelationedIds(result, (Expression<Func<TType, int>>)surveyField.GetValue(null));

                return GetEntities<TType, TResult, TResultFinal>(result, projection, subsetMan.GetSurveyIDsBySubsetName(subsetName).Intersect(resultIds).ToList(), (Expression<Func<TType, int>>)surveyField.GetValue(null), postSelectQueryables, splitProjection);
            }
            
            if (visibleOnly && wellField != null)
            {
                CheckIfSubsetIsNullOrEmpty(subsetName);

                var resultIds = GetResultRelationedIds(result, (Expression<Func<TType, int>>)wellField.GetValue(null));

                // VisibleWellIds calls the data access service on each read, so this branch makes
                // one service call per Get.
                return GetEntities<TType, TResult, TResultFinal>(result, projection, VisibleWellIds.Intersect(resultIds).ToList(), (Expression<Func<TType, int>>)wellField.GetValue(null), postSelectQueryables, splitProjection);
            }

            if (visibleOnly && surveyField != null)
            {
                CheckIfSubsetIsNullOrEmpty(subsetName);

                var resultIds = GetResultRelationedIds(result, (Expression<Func<TType, int>>)surveyField.GetValue(null));

                // A missing survey visibility file yields no ids, so this branch then returns
                // nothing.
                return GetEntities<TType, TResult, TResultFinal>(result, projection, GetVisibleSurveyIds().Intersect(resultIds).ToList(), (Expression<Func<TType, int>>)surveyField.GetValue(null), postSelectQueryables, splitProjection);
            }

            return GetSpecificType<TType, TResult, TResultFinal>(result, projection, postSelectQueryables, splitProjection);
        }

        /// <summary>
        /// Builds the lambda x =&gt; x.Id at run time and filters by the given ids.
        /// Expression.Property throws ArgumentException if TType has no Id property. LogAlias,
        /// FormationTopPick and RasterLogAlias types skip the id filter and take the unfiltered
        /// path.
        /// </summary>
        internal override IEnumerable<TResult> Get<TType, TResult, TResultFinal>(Expression<Func<TType, TResult>> projection, List<int> ids, IQueryable<TType> result, IList<IPostKingdomQuery<TResultFinal>> postSelectQueryables, ISplitProjection<TResultFinal> splitProjection)
        {
            var param = Expression.Parameter(typeof(TType));
            var kingdomPocoIdExpression = Expression.Lambda<Func<TType, int>>(Expression.Property(param, "Id"), new ParameterExpression[] { param });

            if (typeof(Entities.LogAlias).IsAssignableFrom(typeof(TType)) || typeof(Entities.FormationTopPick).IsAssignableFrom(typeof(TType)) || typeof(Entities.RasterLogAlias).IsAssignableFrom(typeof(TType)))
            {
                return this.GetSpecificType(result, projection, postSelectQueryables, splitProjection);
            }

            return this.GetEntities(result, projection, ids, kingdomPocoIdExpression, postSelectQueryables, splitProjection);
        }

        /// <summary>
        /// result.Any() runs one query. An empty result returns an empty list; otherwise the
        /// deferred key projection is returned and runs again when the caller enumerates it, for
        /// example inside Intersect.
        /// </summary>
        private static IEnumerable<int> GetResultRelationedIds<TType>(IQueryable<TType> result, Expression<Func<TType, int>> keySelector) where TType : class
        {
            IQueryable<int> ids = null;
            if (result.Any())
            {
                ids = result.Select(keySelector);
            }

            if (!ids.IsNull())
            {
                return ids;
            }

            return new List<int>();
        }

        /// <summary>
        /// Queries in batches of 300 ids, applying the key filter, the projection and the
        /// post-select steps to each batch, then passes every item through FixupItemForGenericGet.
        /// Example: 650 ids give three queries covering indexes 0–299, 300–599 and 600–649. An
        /// empty list yields nothing. A post-select step such as a sort or a limit acts within each
        /// batch, not across the whole result.
        /// </summary>
        internal IEnumerable<TResult> GetEntities<TType, TResult, TResultFinal>(IQueryable<TType> set, Expression<Func<TType, TResult>> projection, List<int> ids, Expression<Func<TType, int>> keySelector, IList<IPostKingdomQuery<TResultFinal>> postSelectQueryables, ISplitProjection<TResultFinal> splitProjection) where TType : class
        {
            var startIndex = 0;

            while (startIndex < ids.Count)
            {
                var resultItems = postSelectQueryables.Aggregate(set.WhereIn(keySelector, ids.Skip(startIndex).Take(300)).Select(projection), (b, c) => c.Apply(b, splitProjection));

                foreach (var item in resultItems)
                {
                    yield return this.FixupItemForGenericGet<TResult>(item);
                }

                startIndex += 300;
            }
        }

        /// <summary>
        /// A null set raises ArgumentNullException and a set that is not IQueryable&lt;LogAlias&gt;
        /// raises ArgumentException. The distinct ids are loaded into memory before
        /// GetLogAlias(ids) is called.
        /// </summary>
        internal override IEnumerable<IKingdomPocoEntity> GetLogAlias<TType>(IQueryable<TType> set)
        {
            if (set == null)
            {
                throw new ArgumentNullException(global::Callemex.Properties.Resources.SetError);
            }
            IQueryable<GARRALIN.Kingdom.POCO.LogAlias> setLogAlias = set as IQueryable<GARRALIN.Kingdom.POCO.LogAlias>;

            if (setLogAlias == null)
            {
                throw new ArgumentException(global::Callemex.Entities.Properties.Resources.InvalidSetType, global::Callemex.Properties.Resources.SetError);
            }

            var ids = setLogAlias.Select(s => s.Id).Distinct().ToList();
            return GetLogAlias(ids);
        }

        /// <summary>
        /// An iterator method, so the null check on ids runs only when enumeration starts, not at
        /// the call. Selects the current author's TLogNameAliasSet rows whose LogNameId is among
        /// ids, reduces them to distinct LogNameId and author pairs, and joins SharedNameSet on
        /// that id to get the name. Each row then becomes a LogAlias whose Id is the LogNameId.
        /// </summary>
        internal IEnumerable<IKingdomPocoEntity> GetLogAlias(IEnumerable<int> ids)
        {
            if (ids == null)
            {
                throw new ArgumentNullException(global::Callemex.Properties.Resources.IdsError);
            }

            var tlas = Context.TLogNameAliasSet.Where(x => (x.OwningAuthorId == this.Project.CurrentAuthor.Id) &&
                ids.Contains(x.LogNameId.Value));

            var aliases = tlas.Select(la => new { la.LogNameId, la.OwningAuthorId }).Distinct()
                .Join(Context.SharedNameSet, la => la.LogNameId, nm => (int?)nm.Id, (la, nm) => new { nm.Name, la.LogNameId, la.OwningAuthorId });

            foreach (var row in aliases)
            {
                var alias = new GARRALIN.Kingdom.POCO.LogAlias { LogAliasName = row.Name, 
                Id = row.LogNameId.Value, OwningAuthorId = row.OwningAuthorId};

                yield return alias;
            }

        }

        /// <summary>
        /// An iterator, so its argument checks are deferred until enumeration. Keeps only rows
        /// owned by the current author and casts each one to TResult; an incompatible TResult
        /// raises InvalidCastException during enumeration.
        /// </summary>
        internal override IEnumerable<TResult> GetAliasedLogName<TType, TResult>(IQueryable<TType> set)
        {
            if (set == null)
            {
                throw new ArgumentNullException(global::Callemex.Properties.Resources.SetError);
            }
            IQueryable<GARRALIN.Kingdom.POCO.LogNameAlias> setLogNameAlias = set as IQueryable<GARRALIN.Kingdom.POCO.LogNameAlias>;

            if (setLogNameAlias == null)
            {
                throw new ArgumentException(global::Callemex.Entities.Properties.Resources.InvalidSetType, global::Callemex.Properties.Resources.SetError);
            }

            setLogNameAlias = setLogNameAlias.Where(x => x.OwningAuthorId == Project.CurrentAuthor.Id);

            foreach (object alias in setLogNameAlias)
            {
                yield return (TResult)alias;
            }
        }

        /// <summary>
        /// Same checks and flow as GetLogAlias(set), but for IQueryable&lt;RasterLogAlias&gt;.
        /// </summary>
        internal override IEnumerable<IKingdomPocoEntity> GetRasterLogAlias<TType>(IQueryable<TType> set)
        {
            if (set == null)
            {
                throw new ArgumentNullException(global::Callemex.Properties.Resources.SetError);
            }
            IQueryable<GARRALIN.Kingdom.POCO.RasterLogAlias> setLogAlias = set as IQueryable<GARRALIN.Kingdom.POCO.RasterLogAlias>;

            if (setLogAlias == null)
            {
                throw new ArgumentException(global::Callemex.Entities.Properties.Resources.InvalidSetType, global::Callemex.Properties.Resources.SetError);
            }

            var ids = setLogAlias.Select(s => s.Id).Distinct().ToList();
            return GetRasterLogAlias(ids);
        }

        /// <summary>
        /// Runs the same TLogNameAliasSet and SharedNameSet query as GetLogAlias(ids) and builds
        /// RasterLogAlias objects from the rows. The null check is deferred until enumeration.
        /// </summary>
        internal IEnumerable<IKingdomPocoEntity> GetRasterLogAlias(IEnumerable<int> ids)
        {
            if (ids == null)
            {
                throw new ArgumentNullException(global::Callemex.Properties.Resources.IdsError);
            }

            var tlras = Context.TLogNameAliasSet.Where(x => x.OwningAuthorId == this.Project.CurrentAuthor.Id &&
                ids.Contains(x.LogNameId.Value));

            var aliases = tlras.Select(la => new { la.LogNameId, la.OwningAuthorId }).Distinct()
                .Join(Context.SharedNameSet, la => la.LogNameId, nm => (int?)nm.Id, (la, nm) => new { nm.Name, la.LogNameId, la.OwningAuthorId });

            foreach (var row in aliases)
            {
                var rasterAlias = new GARRALIN.Kingdom.POCO.RasterLogAlias()
                {
                    RasterLogAliasName = row.Name,
                    Id = row.LogNameId.Value,
                    OwningAuthorId = row.OwningAuthorId
                };
                yield return rasterAlias;
            }
        }

        /// <summary>
        /// Same current-author filter and per-row cast as GetAliasedLogName, for
        /// IQueryable&lt;RasterLogNameAlias&gt;.
        /// </summary>
        internal override IEnumerable<TResult> GetAliasedRasterLogName<TType, TResult>(IQueryable<TType> set)
        {
            if (set == null)
            {
                throw new ArgumentNullException(global::Callemex.Properties.Resources.SetError);
            }
            IQueryable<GARRALIN.Kingdom.POCO.RasterLogNameAlias> setLogNameAlias = set as IQueryable<GARRALIN.Kingdom.POCO.RasterLogNameAlias>;

            if (setLogNameAlias == null)
            {
                throw new ArgumentException(global::Callemex.Entities.Properties.Resources.InvalidSetType, global::Callemex.Properties.Resources.SetError);
            }

            setLogNameAlias = setLogNameAlias.Where(x => x.OwningAuthorId == Project.CurrentAuthor.Id);

            foreach (object alias in setLogNameAlias)
            {
                yield return (TResult)alias;
            }
        }

        /// <summary>
        /// Ignores any value that is not a CallemexEntity. The steps run in a fixed order: mark
        /// unchanged, fix the author directory for file-backed entities, set the seismic datum,
        /// apply the type-specific fixups, then load the audit record if requested.
        /// </summary>
        internal void FixupCallemexEntity(object propertyValue)
        {
            var entity = propertyValue as CallemexEntity;

            if (entity != null)
            {

                entity.MarkAsUnchanged();

                var tableEntity = entity as AuthoredAndFileBaseEntity;

                if (tableEntity != null)
                {
                    Project.FixupEntityAuthorDirectory(tableEntity);
                }

                var seismicDatumEntity = entity as ISeismicDatumEntity;

                if (seismicDatumEntity != null)
                {
                    seismicDatumEntity.SeismicDatum = Project.SeismicDatum;
                }

                CustomizeEntitiesFixup(entity);

                if (IncludeAuditWithQuery)
                {
                    this.LoadAudit(entity);
                }
            }
        }

        /// <summary>
        /// Looks up the VendorKey row whose vendor is the audit vendor, whose TypeIid is the
        /// entity's table guid and whose ObjectId is the entity id. If a row is found, Audit is
        /// rebuilt from its VKey; otherwise Audit is left as it was. Returns the same entity, or
        /// null for null.
        /// </summary>
        internal ICallemexEntity LoadAudit(ICallemexEntity entity)
        {
            if (entity == null)
            {
                return null;
            }

            if (entity != null)
            {
                var id = entity.Id;
                var tableGuid = entity.TableGuid();

                var vk = Context.VendorKeySet.FirstOrDefault(v => v.VendorId == global::Callemex.Data.Objects.Audit.VendorId &&
                        v.TypeIid == tableGuid && v.ObjectId == id);

                if (vk.IsNotNull())
                {
                    entity.Audit = new Audit(vk.VKey);
                }
            }

            return entity;
        }

        /// <summary>
        /// Each of the nine fix methods returns at once when the entity is not its type, so every
        /// entity passes through all of them. An entity that matches several types, such as a grid
        /// with display info, is changed by each matching one.
        /// </summary>
        private void CustomizeEntitiesFixup(CallemexEntity entity)
        {
            FixGrid(entity);
            FixFault(entity);
            FixHorizon(entity);
            ProcessQuery.FixEntitiesWithDisplayInfo(Project, entity);
            ProcessQuery.FixCulture(Project, entity);
            ProcessQuery.FixSeismic(Project, entity);
            ProcessQuery.FixWellFootage(entity);
            ProcessQuery.FixBoreholeFootage(entity);
            ProcessQuery.FixBoreholeLandingFootage(entity);
        }

        /// <summary>
        /// A null or Line FootageType_ fills LineFootage, Corner fills CornerFootage, and Call
        /// fills CallFootage. Any other value leaves the entity unchanged. The borehole and
        /// borehole landing methods below follow the same rule.
        /// </summary>
        private static void FixWellFootage(CallemexEntity entity)
        {
            var wellFootage = entity as WellFootage;

            if (wellFootage == null)
            {
                return;
            }

            if (wellFootage.FootageType_.IsNull() || wellFootage.FootageType_ == (int)FootageTypes.Line)
            {
                FixupWellSectionLineFootage(wellFootage);
                return;
            }

            if (wellFootage.FootageType_ == (int)FootageTypes.Corner)
            {
                FixupWellSectionCornerFootage(wellFootage);
                return;
            }

            if (wellFootage.FootageType_ == (int)FootageTypes.Call)
            {
                FixupWellCallFootage(wellFootage);
                return;
            }
        }

        private static void FixBoreholeFootage(CallemexEntity entity)
        {
            var boreholeFootage = entity as BoreholeFootage;

            if (boreholeFootage == null)
            {
                return;
            }

            if (boreholeFootage.FootageType_.IsNull() || boreholeFootage.FootageType_ == (int)FootageTypes.Line)
            {
                FixupBoreholeSectionLineFootage(boreholeFootage);
                return;
            }

            if (boreholeFootage.FootageType_ == (int)FootageTypes.Corner)
            {
                FixupBoreholeSectionCornerFootage(boreholeFootage);
                return;
            }

            if (boreholeFootage.FootageType_ == (int)FootageTypes.Call)
            {
                FixupBoreholeCallFootage(boreholeFootage);
                return;
            }
        }

        private static void FixBoreholeLandingFootage(CallemexEntity entity)
        {
            var boreholeLandingFootage = entity as BoreholeLandingFootage;

            if (boreholeLandingFootage == null)
            {
                return;
            }

            if (boreholeLandingFootage.FootageType_.IsNull() || boreholeLandingFootage.FootageType_ == (int)FootageTypes.Line)
            {
                FixupBoreholeLandingSectionLineFootage(boreholeLandingFootage);
                return;
            }

            if (boreholeLandingFootage.FootageType_ == (int)FootageTypes.Corner)
            {
                FixupBoreholeLandingSectionCornerFootage(boreholeLandingFootage);
                return;
            }

            if (boreholeLandingFootage.FootageType_ == (int)FootageTypes.Call)
            {
                FixupBoreholeLandingCallFootage(boreholeLandingFootage);
                return;
            }
        }

        /// <summary>
        /// Builds a new line footage object from the entity's id, location, creation and
        /// modification fields and its underscore-suffixed line columns. The new object replaces
        /// any earlier LineFootage on every fixup.
        /// </summary>
        private static void FixupWellSectionLineFootage(WellFootage entity)
        {
            var footage = new WellSectionLineFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                WellId = entity.WellId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                NorthSouthFootage = entity.NorthSouthFootage_,
                NorthSouthDirection = entity.NorthSouthDirection_,
                EastWestFootage = entity.EastWestFootage_,
                EastWestDirection = entity.EastWestDirection_,
                FootageReference = entity.FootageReference_
            };

            entity.LineFootage = footage;
        }

        /// <summary>
        /// Same pattern as the line footage, but copies the corner-specific columns: footages, line
        /// direction and section corner reference.
        /// </summary>
        private static void FixupWellSectionCornerFootage(WellFootage entity)
        {
            var footage = new WellSectionCornerFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                WellId = entity.WellId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                NorthSouthFootage = entity.NorthSouthFootage_,
                EastWestFootage = entity.EastWestFootage_,
                LineDirection = entity.LineDirection_,
                SectionCornerReference = entity.SectionCornerReference_
            };

            entity.CornerFootage = footage;
        }

        /// <summary>
        /// Call footage copies only the shared fields plus the quarter call reference.
        /// </summary>
        private static void FixupWellCallFootage(WellFootage entity)
        {
            var footage = new WellCallFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                WellId = entity.WellId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                QuarterCallReference = entity.QuarterCallReference_
            };

            entity.CallFootage = footage;
        }

        /// <summary>
        /// Borehole variant of the line footage copy; it carries BoreholeId where the well version
        /// carries WellId.
        /// </summary>
        private static void FixupBoreholeSectionLineFootage(BoreholeFootage entity)
        {
            var footage = new BoreholeSectionLineFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                BoreholeId = entity.BoreholeId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                NorthSouthFootage = entity.NorthSouthFootage_,
                NorthSouthDirection = entity.NorthSouthDirection_,
                EastWestFootage = entity.EastWestFootage_,
                EastWestDirection = entity.EastWestDirection_,
                FootageReference = entity.FootageReference_
            };

            entity.LineFootage = footage;
        }

        private static void FixupBoreholeSectionCornerFootage(BoreholeFootage entity)
        {
            var footage = new BoreholeSectionCornerFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                BoreholeId = entity.BoreholeId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                NorthSouthFootage = entity.NorthSouthFootage_,
                EastWestFootage = entity.EastWestFootage_,
                LineDirection = entity.LineDirection_,
                SectionCornerReference = entity.SectionCornerReference_
            };

            entity.CornerFootage = footage;
        }

        private static void FixupBoreholeCallFootage(BoreholeFootage entity)
        {
            var footage = new BoreholeCallFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                BoreholeId = entity.BoreholeId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                QuarterCallReference = entity.QuarterCallReference_
            };

            entity.CallFootage = footage;
        }

        /// <summary>
        /// Borehole landing variant of the line footage copy; the corner and call variants below
        /// mirror the well and borehole versions.
        /// </summary>
        private static void FixupBoreholeLandingSectionLineFootage(BoreholeLandingFootage entity)
        {
            var footage = new BoreholeLandingSectionLineFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                BoreholeId = entity.BoreholeId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                NorthSouthFootage = entity.NorthSouthFootage_,
                NorthSouthDirection = entity.NorthSouthDirection_,
                EastWestFootage = entity.EastWestFootage_,
                EastWestDirection = entity.EastWestDirection_,
                FootageReference = entity.FootageReference_
            };
            entity.LineFootage = footage;
        }

        private static void FixupBoreholeLandingSectionCornerFootage(BoreholeLandingFootage entity)
        {
            var footage = new BoreholeLandingSectionCornerFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                BoreholeId = entity.BoreholeId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                NorthSouthFootage = entity.NorthSouthFootage_,
                EastWestFootage = entity.EastWestFootage_,
                LineDirection = entity.LineDirection_,
                SectionCornerReference = entity.SectionCornerReference_
            };
            entity.CornerFootage = footage;
        }

        private static void FixupBoreholeLandingCallFootage(BoreholeLandingFootage entity)
        {
            var footage = new BoreholeLandingCallFootage
            {
                Id = entity.Id,
                WellLocationId = entity.WellLocationId,
                BoreholeId = entity.BoreholeId,
                CreateBy = entity.CreateBy,
                CreateDate = entity.CreateDate,
                LastModifyBy = entity.LastModifyBy,
                LastModifyDate = entity.LastModifyDate,
                QuarterCallReference = entity.QuarterCallReference_
            };
            entity.CallFootage = footage;
        }



        /// <summary>
        /// Sets ProjectDirectory on a single 2D or 3D seismic data entity, and on every data item
        /// held by a 3D survey or a 2D line. A null data collection is skipped.
        /// </summary>
        private static void FixSeismic(Project project, CallemexEntity entity)
        {
            var seismic3D = entity as SeismicData3D;
            if (seismic3D != null)
            {
                seismic3D.ProjectDirectory = project.ProjectDirectory;
            }

            var seismic2D = entity as SeismicData2D;
            if (seismic2D != null)
            {
                seismic2D.ProjectDirectory = project.ProjectDirectory;
            }

            var surv3D = entity as SeismicSurvey3D;
            if (surv3D != null && surv3D.SeismicData3D != null)
            {
                foreach (var seism in surv3D.SeismicData3D)
                {
                    seism.ProjectDirectory = project.ProjectDirectory;
                }
            }

            var surv2D = entity as SeismicLine2D;
            if (surv2D != null && surv2D.SeismicData2Ds != null)
            {
                foreach (var seism in surv2D.SeismicData2Ds)
                {
                    seism.ProjectDirectory = project.ProjectDirectory;
                }
            }
        }

        /// <summary>
        /// Sets ProjectPath to the folder that contains the project's TksFile; other entity types
        /// are ignored.
        /// </summary>
        private static void FixCulture(Project project, CallemexEntity entity)
        {
            var culture = entity as Culture;

            if (culture == null)
            {
                return;
            }

            culture.ProjectPath = Path.GetDirectoryName(project.TksFile);
        }

        /// <summary>
        /// Makes DisplayInfo reflect the current author. More than two entries raise
        /// InvalidProgramException. With none, a new entry owned by the current author and marked
        /// for creation is added. With two, the one owned by the entity's own author is removed,
        /// and First throws if there is no such entry. The single remaining entry is then assigned
        /// to the current author and copied into DisplayInfo.
        /// </summary>
        internal static void FixEntitiesWithDisplayInfo(Project project, CallemexEntity entity)
        {
            var displayInfoEntity = entity as IInternalHasDisplayInfo;

            if (displayInfoEntity == null)
            {
                return;
            }

            if (displayInfoEntity.DisplayInfoCollection.Count > 2)
            {
                throw new InvalidProgramException(global::Callemex.Properties.Resources.DisplayInfoQueryError);
            }

            DisplayInfo displayInfo = null;

            if (displayInfoEntity.DisplayInfoCollection.Count == 0)
            {
                displayInfo = new DisplayInfo
                {
                    OwningAuthorId = project.CurrentAuthor.Id,
                    EntityCRUDOption = CRUDOption.Create,
                    ParentEntity = (CallemexEntity)displayInfoEntity
                };
                displayInfoEntity.DisplayInfoCollection.Add(displayInfo);
            }
            else if (displayInfoEntity.DisplayInfoCollection.Count == 2 || displayInfoEntity.DisplayInfoCollection.Count == 1)
            {
                if (displayInfoEntity.DisplayInfoCollection.Count == 2)
                {
                    // Example: an entity owned by author 4, current author 7, with entries owned
                    // by 4 and 7. The entry owned by 4 is removed, leaving the one owned by 7.
                    displayInfoEntity.DisplayInfoCollection.Remove(displayInfoEntity.DisplayInfoCollection.First(x => x.OwningAuthorId == displayInfoEntity.OwningAuthorId));
                }

                if (displayInfoEntity.DisplayInfoCollection.Count == 1)
                {
                    displayInfo = displayInfoEntity.DisplayInfoCollection.First();
                }

                displayInfo.OwningAuthorId = project.CurrentAuthor.Id;
            }
            displayInfoEntity.DisplayInfo.CopyFrom(displayInfo);
        }

        /// <summary>
        /// Any DepthType other than TVD or TVDSS becomes TWT. If reading or setting DepthType
        /// throws, the error is recorded on the entity and the Z domain step is skipped.
        /// </summary>
        private void FixGrid(CallemexEntity entity)
        {
            var grid = entity as Grid;
            if (grid == null)
            {
                return;
            }

            try
            {
                if (grid.DepthType != DepthType.TVD && grid.DepthType != DepthType.TVDSS)
                {
                    grid.DepthType = DepthType.TWT;
                }
            }
            catch (Exception e)
            {
                entity.AddEntityError(new EntityError(e));
                return;
            }

            // A Time Z domain resets DepthType to TWT, overriding a TVD or TVDSS value kept
            // above.
            grid.ZDomainType = this.GetZDomainType(grid.SeismicTypeId);
            if (grid.ZDomainType == ZDomainType.Time)
            {
                grid.DepthType = DepthType.TWT;
            }
        }

        /// <summary>
        /// Runs one query per call. The DepthKB browser type maps to Depth and TWT maps to Time;
        /// any other ZType is cast directly to ZDomainType. An unknown seismic type id gives
        /// NonSeismic.
        /// </summary>
        internal ZDomainType GetZDomainType(int seismicTypeId)
        {
            var pocoType = Context.SeismicTypeSet.FirstOrDefault(n => n.Id == seismicTypeId);

            if (pocoType != null)
            {
                var entityType = pocoType.GetOrCreateEntity<SeismicType>();
                if (entityType.ZType == (int)Entities.Data.SeismicBrowserType.DepthKB)
                {
                    return ZDomainType.Depth;

                }
                else if (entityType.ZType == (int)Entities.Data.SeismicBrowserType.TWT)
                {
                    return ZDomainType.Time;

                }
                else
                {
                    return (ZDomainType)entityType.ZType;
                }

            }
            else
            {
                return ZDomainType.NonSeismic;
            }
        }

        /// <summary>
        /// Attaches the fault's surveys by id, then calls AdjustOffset.
        /// </summary>
        private void FixFault(CallemexEntity entity)
        {
            var fault = entity as Fault;

            if (fault == null)
            {
                return;
            }

            //performance improvement for > 2 surveyids
            var surveys = Context.SeismicLine2DSet.WhereIn(b => b.Id, fault.SurveyIds).ToList();
            // Both survey kinds are fetched in one query each. For every id a 2D line wins over a
            // 3D survey with the same id, and an id that matches neither is skipped.
            var surveys3d = Context.SeismicSurvey3DSet.WhereIn(b => b.Id, fault.SurveyIds).ToList();
            foreach (var surveyId in fault.SurveyIds)
            {
                var survey = surveys.FirstOrDefault(s => s.Id == surveyId);

                if (!survey.IsNull())
                {
                    fault.AddSeismicSurvey(((GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity)survey).GetOrCreateEntity<SeismicLine2D>());
                }
                else
                {
                    var survey3d = surveys3d.FirstOrDefault(s => s.Id == surveyId);

                    if (!survey3d.IsNull())
                    {
                        fault.AddSeismicSurvey(((IKingdomPocoEntity)survey3d).GetOrCreateEntity<SeismicSurvey3D>());
                    }
                }
            }

            fault.AdjustOffset();
        }

        /// <summary>
        /// Fills the horizon's trace offsets and attribute info from the database. Any exception is
        /// rethrown unless the project is in unit test mode, where it is swallowed.
        /// </summary>
        private void FixHorizon(CallemexEntity entity)
        {
            var horizon = entity as Horizon;

            if (horizon == null)
            {
                return;
            }

            try
            {
                //performance improvement for > 2 surveyids
                var surveyDataList = Context.SurveyData2DSet.Select(x => new { x.SurveyId, x.OffsetToOriginalTraceIndex }).ToList();
                // The offset list loaded above holds every SurveyData2D row, not just this
                // horizon's surveys. Only the first row per survey id is used, and ids with no row
                // leave the offset dictionary unchanged.
                foreach (var surveyId in horizon.DistinctFullSurveyIdList)
                {
                    var surv = surveyDataList.FirstOrDefault(s => s.SurveyId == surveyId);

                    if (surv != null)
                    {
                        // A null OffsetToOriginalTraceIndex is stored as 0.
                        horizon.OffsetToOriginalTraceIndex[surveyId] = surv.OffsetToOriginalTraceIndex.HasValue ? surv.OffsetToOriginalTraceIndex.Value : 0;
                    }
                }

                // Loads the SeismicType rows named in SeismicTypeIdList and passes their entities
                // to the horizon in a single collection.
                horizon.ProcessHorizonAttributesInfo(
                    Context.SeismicTypeSet.WhereIn(b => b.Id, horizon.SeismicTypeIdList).ToCollection().Select(b => b.GetOrCreateEntity<SeismicType>()).ToCollection());
            }
            catch (Exception)
            {
                if (!this.Project.UnitTestMode)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Always throws InvalidOperationException with the resource message.
        /// </summary>
        internal static void GetWithProjectionNotSupported()
        {
            throw new InvalidOperationException(global::Callemex.Properties.Resources.GetWithProjectionNotSupported);
        }

        /// <summary>
        /// Throws ArgumentException for any subset name that contains non-whitespace text; null,
        /// empty or blank names pass.
        /// </summary>
        private static void CheckIfSubsetIsNullOrEmpty(string subsetName)
        {
            if (!string.IsNullOrWhiteSpace(subsetName))
            {
                throw new ArgumentException(global::Callemex.Properties.Resources.SubsetNotSupported, "subsetName");
            }
        }
    }
}

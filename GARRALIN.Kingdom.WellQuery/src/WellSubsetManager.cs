/*
 * Stores, looks up, renames, deletes and evaluates well subsets for one project, and turns each
 * subset into a set of borehole IDs. New-style subsets go through the ISubsetDataStore, and legacy
 * subsets are read through the older Callemex manager and mapped into WellSubset objects.
 * Everything loaded from a store passes through Wireup, which rebuilds each query category from
 * the CategoryFactory and drops any subset whose categories cannot be rebuilt. GetBoreholeIds
 * combines the enabled queries from left to right, running expression strings against the Kingdom
 * data access or resolving named subsets with guards against reference loops. Saves, renames and
 * deletes are announced to registered callbacks on background tasks, and that callback list is
 * static, so every instance shares it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using GARRALIN.Kingdom.WellQuery.Models;
using GARRALIN.Kingdom.WellQuery.Models.Category;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using GARRALIN.Kingdom.WellQuery.Serialization;
using Microsoft.Practices.Prism.Events;
using Callemex;
using Callemex.PreferredTDList;
using Query = GARRALIN.Kingdom.WellQuery.Models.Query;

namespace GARRALIN.Kingdom.WellQuery
{
    public class WellSubsetManager : IWellSubsetManager
    {
        /// <summary>
        /// Builds its own data store and event aggregator and has no legacy dynamic subset service,
        /// so a legacy dynamic subset cannot be evaluated here; GetBoreholeIds(string) catches that
        /// exception and returns an empty list.
        /// </summary>
        public WellSubsetManager(Callemex.IProject project)
        {
            ValidateAndInitializeProject(project);
            LegacyDynamicSubsetService = null;
            SubsetDataStore = new KingdomSubsetDataStore(project);
            EventAggregator = new EventAggregator();
            CategoryFactory = new CategoryFactory(new KingdomItemsSource(project, new PreferredTDListFile(project.AuthorDirectory)), EventAggregator);
        }

        /// <summary>
        /// The project and the data store are required and are checked. The legacy dynamic service
        /// and the event aggregator are stored as given, even when null, and the aggregator is
        /// handed to the CategoryFactory.
        /// </summary>
        public WellSubsetManager(
            Callemex.IProject project,
            ILegacyDynamicSubsetService legacyDynamicSubsetService,
            ISubsetDataStore subsetDataStore,
            IEventAggregator eventAggregator)
        {
            ValidateAndInitializeProject(project);

            if (subsetDataStore == null)
            {
                throw new ArgumentNullException(nameof(subsetDataStore));
            }

            LegacyDynamicSubsetService = legacyDynamicSubsetService;
            SubsetDataStore = subsetDataStore;
            EventAggregator = eventAggregator;
            CategoryFactory = new CategoryFactory(new KingdomItemsSource(project, new PreferredTDListFile(project.AuthorDirectory)), EventAggregator);
        }
        private ICategoryFactory CategoryFactory { get; set; }
        private Callemex.IWellSubsetManager LegacyWellSubsetManager { get; set; }
        private ILegacyDynamicSubsetService LegacyDynamicSubsetService { get; set; }
        private const int MaxQueryExpressionsWithSlowOperators = 50;
        /// <summary>
        /// Chunk sizes for the attempts in GetBoreholesFromQuery, chosen by the index 3 - attempts:
        /// the first attempt uses 500 expressions per chunk, the second 50 and the third 10. The
        /// array length must match the attempt count there.
        /// </summary>
        private int[] QueryChunkSize = new int[] { 500, 50, 10 };
        private IProject Project { get; set; }
        /// <summary>
        /// Serializes SaveAs, Delete and the store call in Rename within this instance, so a store
        /// write and its notification are not interleaved with another write.
        /// </summary>
        private readonly object _threadsafeSaveLock = new object();
        /// <summary>
        /// Guards only SetSubsetsVisibility, so that one read-compare-write pass over the
        /// visibility masks finishes before the next one starts.
        /// </summary>
        private readonly object _bulkVisibilityUpdateLock = new object();
        private ISubsetDataStore SubsetDataStore { get; set; }
        /// <summary>
        /// Reserved name that SubsetNameValid refuses; the comparison trims the name and ignores
        /// case.
        /// </summary>
        private const string VisibleBoreholes = "Visible Boreholes";

        public IEventAggregator EventAggregator { get; private set; }

        #region IWellSubsetManager Implementation

        /// <summary>
        /// Returns the subset as reloaded from the store, or null when CanSaveAs rejects it. The
        /// returned object is a new load and is not passed through Wireup.
        /// </summary>
        public WellSubset SaveAs(WellSubset wellSubset)
        {
            lock (_threadsafeSaveLock)
            {
                if (CanSaveAs(wellSubset))
                {
                    // Computed before the name is trimmed, but DoesSubsetExist trims on its own.
                    // It looks the name up through Get, which picks the author from a "(Public)"
                    // suffix rather than from IsPublic.
                    bool notifyAdded = !DoesSubsetExist(wellSubset.Name);

                    var subsetName = wellSubset.Name.Trim();
                    // Ownership comes only from IsPublic, so any OwningAuthorId already set on the
                    // subset is replaced here.
                    var owningAuthorId = (wellSubset.IsPublic) ? Project.PublicAuthorId : Project.CurrentAuthor.Id;

                    wellSubset.Name = subsetName;
                    wellSubset.OwningAuthorId = owningAuthorId;

                    // Static subsets are evaluated now, so their borehole IDs are stored with
                    // them; dynamic subsets are saved without evaluation.
                    PopulateBoreholeIdsString(wellSubset);

                    SubsetDataStore.Save(wellSubset);

                    // reload the subset
                    wellSubset = SubsetDataStore.Load(subsetName, owningAuthorId);

                    // An existing name is accepted by CanSaveAs, and its save is reported to
                    // callbacks as an update instead of an addition.
                    if (notifyAdded)
                    {
                        NotifySubsetAdded(wellSubset);
                    }
                    else
                    {
                        NotifySubsetUpdated(wellSubset);
                    }

                    return wellSubset;
                }
            }

            return null;
        }

        /// <summary>
        /// Copies an existing subset under a new name and owner and rewrites its Named Subset
        /// references through the mapping. It does nothing when the ID is not found. Because SaveAs
        /// sets the owner again from IsPublic, the OwningAuthorId copied from the template is
        /// replaced during the save.
        /// </summary>
        public void AuthorCopy(int wellSubsetIdToBeCopied, WellSubset subsetToBeCreated, Dictionary<string, string> subsetRenameMapping)
        {
            var subset = GetSubset(wellSubsetIdToBeCopied);

            if (subset != null)
            {
                subset.Name = subsetToBeCreated.Name.Trim();
                subset.OwningAuthorId = subsetToBeCreated.OwningAuthorId;
                subset.IsDynamic = subsetToBeCreated.IsDynamic;
                subset.VisibilityMask = subsetToBeCreated.VisibilityMask;
                RenameNamedSubset(subset, subsetRenameMapping);
                SaveAs(subset);
            }
        }

        /// <summary>
        /// Recursively get all the named subquery names in the provided list of wellsubset raws names
        /// </summary>
        public void GetAllSubQueryNames(List<string> queryNames, int authorId, List<string> allSubQueryNames)
        {
            // Every name starts with a fresh path set, but the result list is shared, so a name
            // already added by an earlier walk is not added again.
            foreach (string queryName in queryNames)
            {
                GetSubQueryNames(queryName, authorId, allSubQueryNames);
            }
        }

        /// <summary>
        /// This is a depth-first walk through Named Subset references. A name is added after its
        /// children, so dependencies come first. Unknown and legacy names are added as leaves
        /// without a duplicate check, so they can repeat. A subset already on the current path is
        /// skipped, so subsets that reference each other do not recurse without end.
        /// </summary>
        public void GetSubQueryNames(string name, int authorId, List<string> allSubQueryNames)
        {
            GetSubQueryNames(name, authorId, allSubQueryNames, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Example: A references B and B references A. Walking A puts A on the path and visits B,
        /// which puts B on the path and visits A. A is already on the path, so that visit returns.
        /// B is then appended, and afterwards A, giving [B, A].
        /// </summary>
        private void GetSubQueryNames(string name, int authorId, List<string> allSubQueryNames, HashSet<string> namesOnPath)
        {
            var wellSubset = SubsetDataStore.Load(name, authorId);
            if (wellSubset == null)
            {
                allSubQueryNames.Add(name);
                return;
            }

            if (wellSubset.IsLegacy)
            {
                allSubQueryNames.Add(name);
                return;
            }

            // HashSet.Add returns false when the name is already on the current path; the path set
            // ignores case.
            if (!namesOnPath.Add(name))
            {
                return;
            }

            foreach (var query in wellSubset.Queries.AllQueries)
            {
                if (query.Category.Name == "Named Subset")
                {
                    foreach (var queryExpression in query.QueryExpressions)
                    {
                        // Each value of a Named Subset expression is treated as a subset name
                        // through ToString.
                        for (int index = 0; index < queryExpression.Values.Count(); index++)
                        {
                            GetSubQueryNames(queryExpression.Values[index].ToString(), authorId, allSubQueryNames, namesOnPath);
                        }
                    }
                }
            }

            // Removed on the way back up, so a subset reached again by a different branch is
            // walked again, while a subset on its own path is not.
            namesOnPath.Remove(name);

            // This duplicate check is exact and case-sensitive, unlike the path set.
            if (!allSubQueryNames.Any(q => q == name))
            {
                allSubQueryNames.Add(name);
            }
        }

        /// <summary>
        /// Changes only Named Subset values that appear as keys in the mapping, using the
        /// dictionary's own key comparer; other values are left as they are.
        /// </summary>
        private void RenameNamedSubset(WellSubset subset, Dictionary<string, string> subsetRenameMapping)
        {
            foreach (var query in subset.Queries.AllQueries)
            {
                if (query.Category.Name == "Named Subset")
                {
                    foreach (var queryExpression in query.QueryExpressions)
                    {
                        for (int index = 0; index < queryExpression.Values.Count(); index++)
                        {
                            if (subsetRenameMapping.ContainsKey(queryExpression.Values[index].ToString()))
                            {
                                queryExpression.Values[index] = subsetRenameMapping[queryExpression.Values[index].ToString()];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The store delete comes first and callbacks receive only the ID, because the subset no
        /// longer exists to be sent.
        /// </summary>
        public void Delete(int deletedWellSubsetId)
        {
            lock (_threadsafeSaveLock)
            {
                SubsetDataStore.Delete(deletedWellSubsetId);
                NotifySubsetDeleted(deletedWellSubsetId);
            }
        }

        /// <summary>
        /// Does nothing when the new name is invalid or already in use. That check runs before the
        /// lock is taken.
        /// </summary>
        public void Rename(int wellSubsetId, string newName)
        {
            if (CanRename(newName))
            {
                lock (_threadsafeSaveLock)
                {
                    var wellSubset = SubsetDataStore.Rename(wellSubsetId, newName);
                    NotifySubsetUpdated(wellSubset);
                }
            }
        }

        private bool CanRename(string newName)
        {
            return SubsetNameValid(newName) && !DoesSubsetExist(newName);
        }

        /// <summary>
        /// Does not check that the name is unique; SaveAs treats an existing name as an update.
        /// </summary>
        public bool CanSaveAs(WellSubset wellSubset)
        {
            return SubsetNotNull(wellSubset)
                   && SubsetNameValid(wellSubset.Name)
                   && SubsetBusinessRulesValid(wellSubset);
        }

        private static bool SubsetBusinessRulesValid(WellSubset wellSubset)
        {
            // Business rules

            // rule: Dynamic subset queries will never have initial visibility set
            // Visible Boreholes option is disabled in the case of Dynamic queries
            bool validSetting1 = !(wellSubset.IsDynamic && wellSubset.QueryVisibleWellsOnly);

            // rule: Dynamic subsets cannot use FracData queries
            bool validSetting2 = !wellSubset.IsDynamic || !wellSubset.Queries.AllQueries.Any(x => (x.Category.Name.Equals("FracData")));

            return validSetting1 && validSetting2;
        }

        public IEnumerable<WellSubset> NewSubsetsLite
        {
            // Reads lightweight subsets straight from the store, without Wireup, sorted by name.
            get { return SubsetDataStore.WellSubsetsLite.OrderBy(x => x.Name); }
        }
        public IEnumerable<WellSubset> AllSubsetsLite
        {
            // Legacy subsets are rebuilt from the legacy manager on every read of this property.
            get { return NewSubsetsLite.Union(LegacySubsets).OrderBy(x => x.Name); }
        }

        public IEnumerable<WellSubset> Subsets
        {
            // Each enumeration loads the current-author and public subsets from the store again
            // and wires them up. Subsets that fail Wireup are left out.
            get { return Wireup(SubsetDataStore.Load()).Union(Wireup(SubsetDataStore.LoadPublicSubsets())).Union(LegacySubsets).OrderBy(x => x.Name); }
        }

        public IEnumerable<WellSubset> LegacySubsets
        {
            // Every legacy entry is mapped into a new WellSubset owned by the current author.
            get { return LegacyWellSubsetManager.GetSubsetQueries().Select(LegacySubsetQueryToSubset); }
        }

        public IEnumerable<WellSubset> StaticSubsets
        {
            // Filters Subsets, so each enumeration reloads and rewires everything.
            get { return Subsets.Where(x => !x.IsDynamic); }
        }

        public IEnumerable<WellSubset> DynamicSubsets
        {
            get { return Subsets.Where(x => x.IsDynamic); }
        }

        public IEnumerable<SpatialSubset> SpatialSubsets
        {
            get
            {
                // Lists only spatial subsets owned by the current author and maps them to
                // lightweight SpatialSubset objects.
                using (var kin = Project.GetKingdom())
                {
                    return kin.Get<Callemex.Entities.WellSubsetSpatial>(q => q.OwningAuthorId == Project.CurrentAuthor.Id, false).Select(q => new SpatialSubset() { Name = q.Name, Id = q.Id, SubsetDefinition = q.Query });
                }
            }
        }

        /// <summary>
        /// Returns an empty list both for an unknown name and for any exception thrown while the
        /// evaluation is being built. A failure therefore looks the same as an empty subset.
        /// </summary>
        public IEnumerable<int> GetBoreholeIds(string subsetName)
        {
            var subset = Get(subsetName);

            if (subset == null)
            {
                return Enumerable.Empty<int>();
            }

            // The try covers only work done before returning. Intersect, Union and Except results
            // built inside are deferred LINQ sequences that run when the caller enumerates them.
            try
            {
                return subset.IsLegacy
                           ? GetBoreholeIdsFromLegacySubset(subset)
                           : GetBoreholeIdsFromNonLegacySubset(subset);
            }
            catch (Exception)
            {
                return Enumerable.Empty<int>();
            }
        }

        /// <summary>
        /// Example: "Tops(Public)" is looked up under PublicAuthorId, and "Tops" is looked up under
        /// the current author. The full name, suffix included, is passed to the store.
        /// </summary>
        public WellSubset Get(string subsetName)
        {
            // SaveAs saves default versions as Name, Name(Public), AuthorId
            var authorId = GetAuthorIdFromNameSuffix(subsetName);

            var matchingSubset = SubsetDataStore.Load(subsetName, authorId);
            if (matchingSubset != null)
            {
                // If the stored subset fails Wireup, this returns null and the legacy subsets are
                // not tried.
                return Wireup(new[] { matchingSubset }).FirstOrDefault();
            }

            // Legacy subsets are all owned by the current author, so a name with the "(Public)"
            // suffix matches one here only when the public author ID equals the current author's.
            return LegacySubsets.FirstOrDefault(x => x.Name != null && x.Name.Equals(subsetName, StringComparison.InvariantCultureIgnoreCase) && x.OwningAuthorId.Equals(authorId));
        }

        /// <summary>
        /// The store is tried first, and a store match that fails Wireup gives null. Legacy subsets
        /// are searched by ID only when the store has no match.
        /// </summary>
        public WellSubset GetSubset(int wellSubsetId)
        {
            var match = SubsetDataStore.GetSubset(wellSubsetId);

            if (match == null)
            {
                return LegacySubsets.FirstOrDefault(x => x.Id == wellSubsetId);
            }

            return Wireup(new[] { match }).FirstOrDefault();
        }

        /// <summary>
        /// Reads a serialized subset from a file and wires it up; a missing file gives null.
        /// </summary>
        public WellSubset GetSubset(string wellSubsetFilePath)
        {
            if (File.Exists(wellSubsetFilePath))
            {
                var wellSubset = ObjectSerialization.Read<WellSubset>(wellSubsetFilePath);
                return Wireup(new[] { wellSubset }).FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Combines the given author's subsets, the public subsets, and the legacy subsets found in
        /// that author's own directory.
        /// </summary>
        public IEnumerable<WellSubset> Get(int subsetAuthorId)
        {
            // WellQuery forms get subsets for just the SubsetAuthorId as well as PublicAuthorId,
            // I assume this is the keeping historical behavior where a manager is backed by a single author directory

            return Wireup(SubsetDataStore.Get(subsetAuthorId))
                .Union(Wireup(SubsetDataStore.Get(Project.PublicAuthorId)))
                .Union(GetLegacyQueriesForAuthor(subsetAuthorId))
                .OrderBy(x => x.Name);
        }

        /// <summary>
        /// Returns an empty list when the author ID is not in the project's author list or the
        /// author's directory does not exist. Otherwise it opens a separate legacy manager on that
        /// directory.
        /// </summary>
        private IEnumerable<WellSubset> GetLegacyQueriesForAuthor(int subsetAuthorId)
        {
            var author = Project.GetFullAuthorList().FirstOrDefault(x => x.Id == subsetAuthorId);

            if (author != null)
            {
                var currentAuthorPath = Callemex.Project.GetValidAuthorDirectory(Project.ProjectDirectory, author.PathLocator);
                if (Directory.Exists(currentAuthorPath))
                {
                    var subsetManager = new Callemex.WellSubsetManager(currentAuthorPath);
                    return subsetManager.GetSubsetQueries().Select(LegacySubsetQueryToSubset);
                }

                return Enumerable.Empty<WellSubset>();
            }

            return Enumerable.Empty<WellSubset>();
        }

        /// <summary>
        /// Goes through Get, so it covers both store and legacy subsets and applies the "(Public)"
        /// author rule.
        /// </summary>
        public bool SubsetExists(string subsetName)
        {
            return DoesSubsetExist(subsetName);
        }

        /// <summary>
        /// Checks the store only; legacy subsets are not counted here, unlike SubsetExists(string).
        /// </summary>
        public bool SubsetExists(int wellSubsetId)
        {
            return SubsetDataStore.GetSubset(wellSubsetId) != null;
        }

        public void SetSubsetVisibility(int wellSubsetId, int visibilityMask)
        {
            // Passes the mask straight to the store, with no lock and no check for a change.
            SubsetDataStore.SetSubsetVisibility(wellSubsetId, visibilityMask);
        }

        /// <summary>
        /// Example: existing masks {1:3, 2:5} and a request {1:3, 2:4, 9:1} send only {2:4} to the
        /// store. ID 1 is unchanged and ID 9 does not exist, so both are dropped.
        /// </summary>
        public void SetSubsetsVisibility(Dictionary<int, int> subsetIdsAndVisibilities)
        {
            lock (_bulkVisibilityUpdateLock)
            {
                Dictionary<int, int> subsetIdsAndChangedVisibilities = new Dictionary<int, int>();
                IDictionary<int, int> subsetIdsAndExistingVisibilities = SubsetDataStore.GetAllSubsetsIdAndVisibility();

                foreach (var subsetIdAndVisibility in subsetIdsAndVisibilities)
                {
                    // If the id matches an existing subset and visibliity is not the same, then add it to list for update
                    if (subsetIdsAndExistingVisibilities.ContainsKey(subsetIdAndVisibility.Key)
                        && subsetIdsAndExistingVisibilities[subsetIdAndVisibility.Key] != subsetIdAndVisibility.Value)
                    {
                        subsetIdsAndChangedVisibilities.Add(subsetIdAndVisibility.Key, subsetIdAndVisibility.Value);
                    }
                }

                SubsetDataStore.SetSubsetsVisibility(subsetIdsAndChangedVisibilities);
            }
        }

        /// <summary>
        /// Null is ignored. The same callback can be added twice, and it is then called twice for
        /// each notification.
        /// </summary>
        public void Subscribe(IWellSubsetManagerCallback wellSubsetManagerCallback)
        {
            if (wellSubsetManagerCallback != null)
            { 
                CallbackInstances.Add(wellSubsetManagerCallback);
            }
        }

        public void Unsubscribe(IWellSubsetManagerCallback wellSubsetManagerCallback)
        {
            if (wellSubsetManagerCallback != null)
            { 
                // Collection.Remove takes out only the first occurrence of a callback that was
                // added more than once.
                CallbackInstances.Remove(wellSubsetManagerCallback);
            }
        }

        /// <summary>
        /// Creates a new spatial subset record with the given name and stores the second argument
        /// as its query text.
        /// </summary>
        public void SaveSpatialSubset(string queryName, string toString)
        {
            Callemex.Entities.WellSubsetSpatial subset = new Callemex.Entities.WellSubsetSpatial(Callemex.Entities.CRUDOption.Create) { Name = queryName, Query = toString };
            Project.SaveObjects(subset);
        }

        /// <summary>
        /// Checks that every query value can be written as XML, serializes the subset to a
        /// temporary file, and hands only the file path to each callback on a background task. The
        /// method returns before the callbacks run.
        /// </summary>
        public void SetBoreholeVisibility(WellSubset wellSubset)
        {
            string filePath = Path.GetTempFileName();

            // A concurrent bag is needed because the parallel lambdas below add to it at the same
            // time.
            ConcurrentBag<string> illegalCharacterBag = new ConcurrentBag<string>();

            if (wellSubset?.Queries?.AllQueries != null && wellSubset.Queries.AllQueries.Any())
            {
                foreach (Query query in wellSubset.Queries.AllQueries)
                {
                    if (query.AllQueryExpressions != null && query.AllQueryExpressions.Any())
                    {
                        Parallel.ForEach(query.AllQueryExpressions, (expression) =>
                        {
                            foreach (var obj in expression.Values.Where(x => x != null))
                            {
                                try
                                {
                                    XmlConvert.VerifyXmlChars(obj.ToString());
                                }
                                catch (XmlException)
                                {
                                    illegalCharacterBag.Add(obj.ToString());
                                }
                            }
                        });
                    }
                }
            }

            if (illegalCharacterBag.Any())
            {
                // The bag has no set order, so which bad value appears in the message is not fixed
                // when there are several.
                throw new XmlException(illegalCharacterBag.First());
            }

            ObjectSerialization.Write(filePath, wellSubset);
            foreach (IWellSubsetManagerCallback item in CallbackInstances)
            {
                IWellSubsetManagerCallback localWellSubsetCallback = item;
                Task.Factory.StartNew(() => localWellSubsetCallback.SetBoreholeVisibility(filePath));
            }
        }

        /// <summary>
        /// Example: queries Q0, Q1, Q2 with operators [And, Or] give (Q0 ∩ Q1) ∪ Q2, combined from
        /// left to right with no precedence. A subset with no queries selects every borehole, and
        /// the visible-only flag is passed along to that lookup.
        /// </summary>
        public IEnumerable<int> GetBoreholeIds(WellSubset wellSubset)
        {
            if (wellSubset != null)
            {
                IEnumerable<int> ids = null;
                using (var kin = Project.GetKingdom())
                {
                    if (!wellSubset.Queries.AllQueries.Any())
                    {
                        ids = kin.GetBoreholeIds(
                            "b=>" + "true", wellSubset.QueryVisibleWellsOnly);
                    }
                    else
                    {
                        // Operators[index - 1] is the operator in front of this query, even when
                        // the query before it is disabled. A disabled first query lets the next
                        // enabled one seed the result.
                        for (int index = 0; index < wellSubset.Queries.AllQueries.Count(); index++)
                        {
                            var query = wellSubset.Queries.AllQueries[index];
                            if (query.IsEnabled)
                            {
                                // A query that yields null counts as an empty set, so under And it
                                // empties the running result.
                                IEnumerable<int> queryIds = GetBoreholeIdFromQuery(query, wellSubset.Name) ?? Enumerable.Empty<int>();

                                ids = (ids == null)
                                    ? queryIds
                                    : (wellSubset.Queries.Operators[index - 1].Equals(Operator.And)
                                           ? ids.Intersect(queryIds)
                                           : ids.Union(queryIds));
                            }
                        }

                        // The visible-only filter is applied only when at least one enabled query
                        // produced a result.
                        if (wellSubset.QueryVisibleWellsOnly && ids != null)
                        {
                            ids = ids.Intersect(kin.GetBoreholeIds(kin.VisibleWellIds));
                        }
                    }

                    // Not takes the complement against all boreholes, respecting the visible-only
                    // flag. When every query was disabled, ids is still null and the result is
                    // empty.
                    if (wellSubset.Queries.Not)
                    {
                        var allWells = kin.GetBoreholeIds(
                            "b=>" + "true", wellSubset.QueryVisibleWellsOnly);

                        return ids.IsNull() ? Enumerable.Empty<int>() : allWells.Except(ids);
                    }

                    // When every query is disabled and Not is off, ids stays null and the subset
                    // selects all boreholes.
                    return ids.IsNull()
                        ? kin.GetBoreholeIds("b=>" + "true",
                                             wellSubset.QueryVisibleWellsOnly)
                           : ids;
                }
            }

            return Enumerable.Empty<int>();
        }

        /// <summary>
        /// On timeout only the wait ends; the evaluation task keeps running and its result is
        /// dropped.
        /// </summary>
        private IEnumerable<int> GetBoreholeIds(WellSubset wellSubset, int timeOutMilliseconds)
        {
            Task<IEnumerable<int>> task = Task.Run(() => GetBoreholeIds(wellSubset));

            if (!task.Wait(TimeSpan.FromMilliseconds(timeOutMilliseconds)))
            {
                return Enumerable.Empty<int>();
            }

            return task.Result;
        }

        private IEnumerable<int> GetBoreholeIdFromQuery(Query query, string wellSubsetName)
        {
            IEnumerable<int> ids;

            // Queries in the Named Subset category refer to other subsets by name, and every other
            // category runs as expression strings.
            if (query.Category.Name == "Named Subset")
            {
                ids = GetBoreholesFromSubset(query, wellSubsetName);
            }
            else
            {
                ids = GetBoreholesFromQuery(query);
            }

            // A query-level NOT takes the complement against all boreholes with the visible-only
            // argument set to false, whatever the subset's own flag.
            if (query.IsNotChecked)
            {
                using (var kin = Project.GetKingdom())
                {
                    return kin.GetBoreholeIds(
                        "b=>" + "true", false).Except(ids ?? Enumerable.Empty<int>());
                }
            }

            return ids;
        }

        /// <summary>
        /// Evaluates one query in chunks of expression groups and combines the groups and chunks
        /// with the query's operator. Under And it stops early once the result is empty. On any
        /// exception the groups are sliced again at the next smaller chunk size and walked again.
        /// The third failure is rethrown.
        /// </summary>
        private IEnumerable<int> GetBoreholesFromQuery(Query query)
        {
            IEnumerable<int> ids = null;

            using (var kin = Project.GetKingdom())
            {
                // Example: the first attempt uses QueryChunkSize[0] = 500. After one failure
                // attempts is 2, giving index 1 = 50, and then 10. When attempts reaches 0 the
                // exception propagates.
                int attempts = 3;
                while (attempts > 0)
                {
                    try
                    {
                        foreach (var queryExpressionChunk in query.ExpressionStringGroups.Slice(QueryChunkSize[3 - attempts]))
                        {
                            IEnumerable<int> queryExpressionChunkIds = null;
                            List<int> extractedIds = new List<int>();
                            List<string> bulkQueryIdQueries = new List<string>();
                            bool isFirstExtraction = true;

                            foreach (var expressionString in queryExpressionChunk)
                            {
                                List<string> idQueries = expressionString.ToList();

                                if (idQueries.Any())
                                {
                                    // A group whose first string is "&&" or "||" holds
                                    // sub-expressions joined by that operator; the marker itself
                                    // is skipped by starting at index 1.
                                    if (idQueries.First().Equals("&&") || idQueries.First().Equals("||"))
                                    {
                                        var innerQueryIds = new List<int>();
                                        for (int jndex = 1; jndex < idQueries.Count; jndex++)
                                        {
                                            var innerQueryIdsPart = kin.GetBoreholeIds("b=>(" + idQueries[jndex] + ")", false).Distinct();

                                            // The first part seeds the running list. Later parts
                                            // are intersected or unioned with it, so under "&&" a
                                            // part that returns nothing empties the result.
                                            if (jndex == 1)
                                            {
                                                innerQueryIds.AddRange(innerQueryIdsPart);
                                            }
                                            else
                                            {
                                                innerQueryIds = idQueries.First().Equals("&&")
                                                                   ? innerQueryIds.Intersect(innerQueryIdsPart).ToList()
                                                                   : innerQueryIds.Union(innerQueryIdsPart).ToList();
                                            }
                                        }

                                        // The combined result of the first such group seeds
                                        // extractedIds; later groups are combined with it using
                                        // the query's operator.
                                        if (isFirstExtraction)
                                        {
                                            extractedIds.AddRange(innerQueryIds);
                                            isFirstExtraction = false;
                                            continue;
                                        }

                                        // cannot mix && and || types inside the (..), expect only one type
                                        extractedIds = query.Operator.Equals(Operator.And)
                                                           ? extractedIds.Intersect(innerQueryIds).ToList()
                                                           : extractedIds.Union(innerQueryIds).ToList();
                                        continue;
                                    }
                                }

                                foreach (var idQuery in idQueries)
                                {
                                    // An ID list written as a literal expression, for example
                                    // "(b.Id!=null&&new List<int?>(){4,7,9}.Contains(b.Id))", is
                                    // parsed locally into 4, 7 and 9 instead of being sent as a
                                    // query.
                                    if (idQuery.StartsWith("(b.Id!=null&&new List<int?>(){") && idQuery.EndsWith(".Contains(b.Id))"))
                                    {
                                        if (isFirstExtraction)
                                        {
                                            extractedIds.AddRange(ExtractBoreholeIds(idQuery));
                                            isFirstExtraction = false;
                                        }
                                        else
                                        {
                                            extractedIds = query.Operator.Equals(Operator.And)
                                                               ? extractedIds.Intersect(ExtractBoreholeIds(idQuery)).ToList()
                                                               : extractedIds.Union(ExtractBoreholeIds(idQuery)).ToList();
                                        }
                                    }
                                    else
                                    {
                                        // All other expression strings are queued and run after
                                        // the literal lists of this chunk, so they are combined
                                        // after them.
                                        bulkQueryIdQueries.Add(idQuery);
                                    }
                                }
                            }

                            // Once any literal list was extracted, its result seeds the chunk,
                            // even when empty. Under And, a literal list that matched nothing
                            // empties the chunk when queued queries follow.
                            if (!isFirstExtraction)
                            {
                                queryExpressionChunkIds = extractedIds;
                            }

                            if (bulkQueryIdQueries.Any())
                            {
                                foreach (string y in bulkQueryIdQueries)
                                {
                                    // Each queued expression is wrapped as "b=>(...)" and run on
                                    // its own, and duplicate IDs are removed.
                                    var bulkXQueryIds = kin.GetBoreholeIds("b=>(" + y + ")", false).Distinct();
                                    if (queryExpressionChunkIds != null)
                                    {
                                        queryExpressionChunkIds = query.Operator.Equals(Operator.And) ? bulkXQueryIds.Intersect(queryExpressionChunkIds) : bulkXQueryIds.Union(queryExpressionChunkIds);
                                    }
                                    else
                                    {
                                        queryExpressionChunkIds = bulkXQueryIds;
                                    }
                                }
                            }

                            // A chunk that produced nothing becomes an empty list, so the combine
                            // below never works with null.
                            if (queryExpressionChunkIds.IsNull())
                            {
                                queryExpressionChunkIds = new List<int>();
                            }

                            if (ids.IsNull())
                            {
                                ids = queryExpressionChunkIds;
                            }
                            else
                            {
                                ids = query.Operator.Equals(Operator.And) ? ids.Intersect(queryExpressionChunkIds) : ids.Union(queryExpressionChunkIds);
                            }

                            // perform early scape at zeroresults
                            if (query.Operator.Equals(Operator.And) && !ids.Any())
                            {
                                break;
                            }
                        }

                        // ids stays null only when ExpressionStringGroups yields no chunks. Any
                        // completed pass ends the loop.
                        break;
                    }
                    catch (Exception)
                    {
                        // Every exception type counts as a failed attempt, including a
                        // FormatException from parsing a literal ID list.
                        attempts--;

                        if (attempts == 0)
                        {
                            throw;
                        }
                    }
                }
            }

            return ids;
        }

        /// <summary>
        /// Resolves each referenced name through Get, so the "(Public)" suffix picks the author.
        /// Names that do not resolve are skipped and do not empty an And result. Returns null when
        /// no name resolves.
        /// </summary>
        private IEnumerable<int> GetBoreholesFromSubset(Query query, string wellSubsetName)
        {
            IEnumerable<int> ids = null;

            foreach (var x in query.ExpressionStringGroups)
            {
                foreach (var id in x)
                {
                    var queryWellSubset = Get(id);
                    if (queryWellSubset != null)
                    {
                        // A dynamic subset that names the subset being evaluated contributes
                        // nothing, which breaks direct self-reference. A subset already being
                        // evaluated on this thread also contributes nothing, which breaks loops
                        // through other subsets. Static subsets use their stored IDs.
                        IEnumerable<int> subsetIds = (queryWellSubset.IsDynamic)
                           ? (queryWellSubset.Name.Equals(wellSubsetName, StringComparison.OrdinalIgnoreCase) ? Enumerable.Empty<int>() : GetBoreholeIdsOutsideCycle(queryWellSubset, wellSubsetName))
                           : queryWellSubset.BoreholeIds;

                        if (ids.IsNull())
                        {
                            ids = subsetIds;
                        }
                        else
                        {
                            // Example with And: referenced sets {1,2,3} and {2,3,4} give {2,3};
                            // with Or they give {1,2,3,4}.
                            ids = query.Operator.Equals(Operator.And) ? ids.Intersect(subsetIds) : ids.Union(subsetIds);
                        }

                        // perform early scape at zeroresults
                        if (query.Operator.Equals(Operator.And) && !ids.Any())
                        {
                            // The break leaves only the inner loop, so later groups are still
                            // visited; intersecting with the empty result keeps it empty.
                            break;
                        }
                    }
                }
            }

            return ids;
        }

        /// <summary>
        /// Per-thread set of subset names being evaluated. It is created lazily, because an
        /// initializer on a ThreadStatic field would run on only one thread.
        /// </summary>
        [ThreadStatic]
        private static HashSet<string> _subsetsInEvaluation;

        /// <summary>
        /// Example: dynamic A references dynamic B, and B references A. Evaluating A reaches B with
        /// "A" added to the set; B then reaches A, which is in the set, so A contributes nothing
        /// there. An evaluation started on another thread, as in the timeout overload, begins with
        /// an empty set.
        /// </summary>
        private IEnumerable<int> GetBoreholeIdsOutsideCycle(WellSubset wellSubset, string referencingSubsetName)
        {
            var inEvaluation = _subsetsInEvaluation ?? (_subsetsInEvaluation = new HashSet<string>(StringComparer.OrdinalIgnoreCase));
            if (inEvaluation.Contains(wellSubset.Name ?? string.Empty))
            {
                return Enumerable.Empty<int>();
            }

            // Add returns false when the referencing name is already present, and only the frame
            // that added it removes it in the finally block.
            bool added = inEvaluation.Add(referencingSubsetName ?? string.Empty);
            try
            {
                return GetBoreholeIds(wellSubset);
            }
            finally
            {
                if (added)
                {
                    inEvaluation.Remove(referencingSubsetName ?? string.Empty);
                }
            }
        }

        /// <summary>
        /// Takes the text between the first "{" and the first "}", splits it on commas, dropping
        /// empty parts, and parses each part. "{}" gives an empty array. The caller checks the
        /// prefix first, so the braces are always present here.
        /// </summary>
        internal static IEnumerable<int> ExtractBoreholeIds(string expressionString)
        {
            int startIndex = expressionString.IndexOf("{", StringComparison.OrdinalIgnoreCase) + 1;
            int endIndex = expressionString.IndexOf("}", StringComparison.OrdinalIgnoreCase);
            expressionString = expressionString.Substring(startIndex, (endIndex - startIndex));

            return Array.ConvertAll(expressionString.Split(new[] { ",", }, StringSplitOptions.RemoveEmptyEntries), int.Parse);
        }

        /// <summary>
        /// Each callback runs on its own task and receives the same subset instance. A failing
        /// callback does not stop the others.
        /// </summary>
        private void NotifySubsetAdded(WellSubset wellSubset)
        {
            foreach (var item in CallbackInstances)
            {
                IWellSubsetManagerCallback localWellSubsetManagerCallback = item;
                Task.Factory.StartNew(() => localWellSubsetManagerCallback.SubsetAdded(wellSubset)).ContinueWith(ObserveTaskException);
            }
        }

        private void NotifySubsetUpdated(WellSubset wellSubset)
        {
            foreach (var item in CallbackInstances)
            {
                IWellSubsetManagerCallback localWellSubsetManagerCallback = item;
                Task.Factory.StartNew(() => localWellSubsetManagerCallback.SubsetUpdated(wellSubset)).ContinueWith(ObserveTaskException);
            }
        }

        private void NotifySubsetDeleted(int wellSubsetId)
        {
            foreach (var item in CallbackInstances)
            {
                IWellSubsetManagerCallback localWellSubsetManagerCallback = item;
                Task.Factory.StartNew(() => localWellSubsetManagerCallback.SubsetDeleted(wellSubsetId)).ContinueWith(ObserveTaskException);
            }
        }

        // Observe Task exceptions so that they are not left unobserved
        private void ObserveTaskException(Task task)
        {
            // Reading the Exception property is what marks a faulted task as observed. Without
            // this read, exceptions from callbacks would be reported through
            // TaskScheduler.UnobservedTaskException.
            var exception = task.Exception;
        }

        /// <summary>
        /// Both constructors call this first, so Project and the legacy manager are set before any
        /// other member uses them.
        /// </summary>
        private void ValidateAndInitializeProject(Callemex.IProject project)
        {
            if (project == null)
            {
                throw new ArgumentNullException(nameof(project));
            }

            Project = project;
            LegacyWellSubsetManager = new Callemex.WellSubsetManager(Project);
        }

        /// <summary>
        /// Lazy iterator that replaces each query's categories in place with ones created from
        /// their names. A subset is yielded only when every category is rebuilt. A subset whose
        /// Queries is null is never yielded.
        /// </summary>
        public IEnumerable<WellSubset> Wireup(IEnumerable<WellSubset> wellSubsets)
        {
            foreach (var wellSubset in wellSubsets)
            {
                var success = true;

                if (wellSubset.Queries != null)
                {
                    foreach (var query in wellSubset.Queries.AllQueries)
                    {
                        query.Category = CategoryFactory.Create(query.Category?.Name);

                        if (query.Category.IsNull())
                        {
                            success = false;
                            break;
                        }

                        foreach (var queryExpression in query.QueryExpressions)
                        {
                            queryExpression.Category = CategoryFactory.Create(queryExpression.Category.Name);

                            if (queryExpression.Category.IsNull())
                            {
                                success = false;
                                // This break leaves only the expression loop; success is already
                                // false, so the subset will be dropped anyway.
                                break;
                            }
                        }

                        foreach (var subCategoryQueryExpression in query.SubCategoryQueryExpressions)
                        {
                            subCategoryQueryExpression.Category = CategoryFactory.Create(subCategoryQueryExpression.Category.Name);

                            if (subCategoryQueryExpression.Category.IsNull())
                            {
                                success = false;
                                break;
                            }
                        }
                    }

                    if (success)
                    {
                        yield return wellSubset;
                    }
                }
            }
        }

        /// <summary>
        /// Only static subsets are evaluated and get their borehole IDs set before saving; dynamic
        /// subsets keep whatever they carry.
        /// </summary>
        private void PopulateBoreholeIdsString(WellSubset wellSubset)
        {
            // compatibility requirement to always save static subsets as static subsets 
            // (subsets can be seleced to be static manually in browse wells
            if (wellSubset.IsStatic)
            {
                wellSubset.BoreholeIds = GetBoreholeIds(wellSubset);
            }
        }

        /// <summary>
        /// Legacy entries carry only a name, type, ID and visibility mask. The owner is always set
        /// to the current author, and Version is set to "Legacy".
        /// </summary>
        private WellSubset LegacySubsetQueryToSubset(Callemex.Entities.Files.SubsetQuery legacySubset)
        {
            // Note: Because i dont have a way to get the author, this is assigning by convention (since this is currently the only way legacy subsets operate)
            return new WellSubset
            {
                Name = legacySubset.Name,
                IsDynamic = legacySubset.QueryType == Callemex.Entities.Files.SubsetQueryType.Dynamic,
                Version = "Legacy",
                Id = legacySubset.Id,
                VisibilityMask = legacySubset.VisibilityMask,
                OwningAuthorId = Project.CurrentAuthor.Id
            };
        }

        /// <summary>
        /// Static subsets return the IDs stored at save time, and dynamic subsets are evaluated on
        /// each call.
        /// </summary>
        private IEnumerable<int> GetBoreholeIdsFromNonLegacySubset(WellSubset wellSubset)
        {
            return wellSubset.IsStatic ? wellSubset.BoreholeIds : GetBoreholeIds(wellSubset);
        }

        /// <summary>
        /// Static legacy subsets get their well IDs by name from the legacy manager. Dynamic ones
        /// need the legacy dynamic service and throw InvalidOperationException without it. In both
        /// cases the well IDs are converted to borehole IDs by the Kingdom data access.
        /// </summary>
        private IEnumerable<int> GetBoreholeIdsFromLegacySubset(WellSubset wellSubset)
        {
            if (wellSubset == null)
            {
                return new List<int>();
            }

            using (var kin = Project.GetKingdom())
            {
                if (wellSubset.IsStatic)
                {
                    var wellIds = LegacyWellSubsetManager.GetWellIdsFromSubsetName(wellSubset.Name);
                    return kin.GetBoreholeIds(wellIds);
                }


                if (LegacyDynamicSubsetService == null)
                {
                    throw new InvalidOperationException("'LegacyDynamicSubsetService' is required to get well ids for a legacy dynamic subset");
                }

                return kin.GetBoreholeIds(LegacyDynamicSubsetService.GetWellIdsInSubset(wellSubset.Id));
            }
        }

        private bool SubsetNameValid(string subsetName)
        {
            return !String.IsNullOrWhiteSpace(subsetName)       // subset name provided, and is not empty
                   && subsetName.IndexOfAny((Path.GetInvalidFileNameChars())) < 0 // does not contain invalid path (and filename) characters
                   && !VisibleBoreholes.Equals(subsetName.Trim(), StringComparison.OrdinalIgnoreCase)
                   && !LegacySubsets.Select(x => x.Name.Trim()).Contains(subsetName.Trim(), StringComparer.OrdinalIgnoreCase);
        }

        private static bool SubsetNotNull(WellSubset wellSubset)
        {
            return wellSubset != null;
        }

        private bool DoesSubsetExist(string subsetName)
        {
            // Blank names count as absent. Other names are trimmed and looked up through Get,
            // across both store and legacy subsets.
            if (string.IsNullOrWhiteSpace(subsetName))
            {
                return false;
            }

            return Get(subsetName.Trim()) != null;
        }

        private int GetAuthorIdFromNameSuffix(string subsetName)
        {
            // The suffix must be "(Public)" including the parentheses, compared ignoring case, so
            // "Tops (public)" also maps to the public author.
            return (subsetName.EndsWith(String.Format("({0})", "Public"), StringComparison.InvariantCultureIgnoreCase)) ? Project.PublicAuthorId : Project.CurrentAuthor.Id;
        }

        #endregion

        /// <summary>
        /// Static, so a callback registered on one manager also receives the notifications of every
        /// other instance in the process.
        /// </summary>
        private static readonly Collection<IWellSubsetManagerCallback> CallbackInstances = new Collection<IWellSubsetManagerCallback>();
    }
}

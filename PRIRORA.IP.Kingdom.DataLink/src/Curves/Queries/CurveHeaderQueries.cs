/*
 * Reads log curve headers and log data from a Kingdom project and writes new log curves,
 * optionally through two caches. Each read opens its own Kingdom context and queries LogData with
 * Unit and LogCurveName expanded, turning results into LogHeader objects through the factory.
 * Between BeginLogHeaderCaching and EndLogHeaderCaching, GetLogHeader and GetLogHeaders answer
 * from one borehole's headers loaded up front. Between BeginLogDataSaveCaching and
 * EndLogDataSaveCaching, SaveLogData only queues curves. A flush then writes missing units and
 * curve names, resolves their ids through name-to-id dictionaries, saves the curves borehole by
 * borehole and runs the after-save callbacks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;
using Callemex;
using Callemex.Data.Objects.Queries;
using Callemex.Entities;
using FENVITEC.IP.InternalServices;

namespace PRIRORA.IP.Kingdom.DataLink.Curves.Queries
{
    public class CurveHeaderQueries : DiagnosticBase, ICurveHeaderQueries
    {
        /// <summary>
        /// SaveLogData flushes when the queue already holds this many entries, then adds the new
        /// one, so the 1501st queued call saves the first 1500 and leaves a queue of 1.
        /// </summary>
        private const int maxCurvesInCache = 1500;
        /// <summary>
        /// Null means save caching is off and SaveLogData writes at once; a non-null list is the
        /// queue of pending saves.
        /// </summary>
        private List<CachedLogData> curveCache;
        /// <summary>
        /// Both maps compare names case-insensitively in the current culture. They are filled by
        /// BeginLogDataSaveCaching, extended as new units and names are written, and null outside
        /// save caching, so the UpdateXFromCache methods need caching to have begun.
        /// </summary>
        internal Dictionary<string, int> CurveUnitIdsByName;
        internal Dictionary<string, int> CurveNameIdsByName;

        /// <summary>
        /// Set and cleared together with logHeaderCache by the Begin/EndLogHeaderCaching pair.
        /// </summary>
        private bool useLogHeaderCache;
        private Dictionary<int, LogHeader> logHeaderCache; // set if cache is being used

        private readonly ILogHeaderFactory logHeaderFactory;

        public CurveHeaderQueries(IKingdomProject kingdomProject)
        {
            KingdomProject = kingdomProject;
            logHeaderFactory = new LogHeaderFactory();
        }

        public CurveHeaderQueries(IKingdomProject kingdomProject, ILogHeaderFactory logHeaderFactory)
        {
            KingdomProject = kingdomProject;
            this.logHeaderFactory = logHeaderFactory;
        }

        public IKingdomProject KingdomProject { get; private set; }

        /// <summary>
        /// Expands the Unit and LogCurveName of every LogData of the borehole and drops records
        /// without a curve name; BeginLogHeaderCaching builds its cache from this.
        /// </summary>
        public IEnumerable<LogHeader> GetLogHeadersForBorehole(int boreholeId)
        {
            using (var context = KingdomProject.GetKingdom())
            {
                var expressions = new String[2];
                expressions[0] = "Unit";
                expressions[1] = "LogCurveName";
                return context.Get(new LogData(), log => new ExpandedCallemexEntity<LogData> { Entity = log, Expanded = expressions },
                                   log => log.BoreholeId == boreholeId)
                              .Where(ex => ex.Entity.LogCurveName != null)
                              .Select(ex => logHeaderFactory.CreateLogHeader(ex));
            }
        }

        /// <summary>
        /// With 2500 ids, chunkCount is Ceiling(2.5) = 3, giving queries over 1000, 1000 and 500
        /// ids; with no ids, no query runs and an empty list is returned. Unlike the
        /// single-borehole method, records without a curve name are kept.
        /// </summary>
        public IEnumerable<LogHeader> GetLogHeadersForBoreholes(IReadOnlyCollection<int> boreholeIds)
        {
            using (var context = KingdomProject.GetKingdom())
            {
                // Each chunk's query runs in the loop; the log headers are made from the results
                // by the ToList below, before the context is disposed.
                IEnumerable<LogHeader> result = Enumerable.Empty<LogHeader>();

                // Kingdom is unable to handle a where-in with more the 1085 elements, so
                // split the borehole id set into subsets of 1000 and query each subset
                // separately to deal with this.
                int chunkCount = (int)Math.Ceiling(boreholeIds.Count / 1000.0);
                for (int chunkIndex = 0; chunkIndex < chunkCount; chunkIndex++)
                {
                    // Chunks follow the collection's enumeration order; the HashSet removes
                    // duplicate ids within a chunk.
                    HashSet<int> boreholeIdSubset = new HashSet<int>(boreholeIds.Skip(chunkIndex * 1000).Take(1000));
                    var expressions = new String[2];
                    expressions[0] = "Unit";
                    expressions[1] = "LogCurveName";
                    result = result.Concat(context.Get(new LogData(), log => new ExpandedCallemexEntity<LogData> { Entity = log, Expanded = expressions },
                                               log => boreholeIdSubset.Contains(log.BoreholeId))
                                          .Select(ex => logHeaderFactory.CreateLogHeader(ex)));
                }

                return result.ToList();
            }
        }

        /// <summary>
        /// While the header cache is on, the database is never queried: an id outside the cached
        /// borehole yields null. Otherwise the first matching record, or null, is returned.
        /// </summary>
        public LogHeader GetLogHeader(int curveId)
        {
            if (useLogHeaderCache && logHeaderCache != null)
            {
                if (logHeaderCache.ContainsKey(curveId))
                {
                    return logHeaderCache[curveId];
                }
                else
                {
                    return null;
                }
            }

            using (var context = KingdomProject.GetKingdom())
            {
                var expressions = new String[2];
                expressions[0] = "Unit";
                expressions[1] = "LogCurveName";
                return context.Get(new LogData(), log => new ExpandedCallemexEntity<LogData> { Entity = log, Expanded = expressions },
                                   log => log.Id == curveId)
                              .Select(ex => logHeaderFactory.CreateLogHeader(ex))
                              .FirstOrDefault();
            }
        }

        /// <summary>
        /// In cache mode each cached header whose id is requested is returned once, in dictionary
        /// order rather than the order of curveIds, and requested ids that are absent are skipped.
        /// </summary>
        public IEnumerable<LogHeader> GetLogHeaders(IEnumerable<int> curveIds)
        {
            if (useLogHeaderCache && logHeaderCache != null)
            {
                HashSet<int> curveIdsToFind = new HashSet<int>(curveIds);

                return logHeaderCache
                    .Where(h => curveIdsToFind.Contains(h.Key))
                    .Select(h => h.Value);
            }

            using (var context = KingdomProject.GetKingdom())
            {
                var expressions = new String[2];
                expressions[0] = "Unit";
                expressions[1] = "LogCurveName";
                return context.Get(new LogData(), log => new ExpandedCallemexEntity<LogData> { Entity = log, Expanded = expressions },
                                   log => curveIds.Contains(log.Id))
                              .Select(ex => logHeaderFactory.CreateLogHeader(ex));
            }
        }

        /// <summary>
        /// Returns the bare entity; the same two navigations are still named in the expansion.
        /// </summary>
        public LogData GetLogData(int curveId)
        {
            using (var context = KingdomProject.GetKingdom())
            {
                var expressions = new String[2];
                expressions[0] = "Unit";
                expressions[1] = "LogCurveName";
                return context.Get(new LogData(), log => new ExpandedCallemexEntity<LogData> { Entity = log, Expanded = expressions }, log => log.Id == curveId)
                              .Select(ex => ex.Entity)
                              .FirstOrDefault();
            }
        }

        public IEnumerable<LogData> GetLogData(IEnumerable<int> curveIds)
        {
            using (var context = KingdomProject.GetKingdom())
            {
                var expressions = new String[2];
                expressions[0] = "Unit";
                expressions[1] = "LogCurveName";
                return context.Get(new LogData(), log => new ExpandedCallemexEntity<LogData> { Entity = log, Expanded = expressions }, log => curveIds.Contains(log.Id))
                              .Select(ex => ex.Entity);
            }
        }

        /// <summary>
        /// In cache mode this returns true at once and any save error only surfaces, through the
        /// error log, at flush time. Otherwise the curve name and unit are turned into entities by
        /// name, the record is saved, and the handler gets the id assigned by the save; on an
        /// exception the error is logged, the handler is not called and false is returned.
        /// </summary>
        public bool SaveLogData(LogData logData, string curveName, string unit, Action<int> afterSaveCurveHandler)
        {
            if (curveCache != null)
            {
                if (curveCache.Count >= maxCurvesInCache)
                {
                    FlushLogDataSaveCache();
                }

                curveCache.Add(new CachedLogData(logData, curveName, unit, afterSaveCurveHandler));

                return true;
            }

            using (var context = KingdomProject.GetKingdom())
            {
                var entityPopulator = new KingdomEntityPopulator();
                logData.LogCurveName = entityPopulator.Populate<LogCurveName>(curveName, (o, v) => o.Name = v);
                logData.Unit = entityPopulator.Populate<Unit>(unit, (o, v) => o.Name = v);
                context.AddObject(logData);

                try
                {
                    context.SaveChanges();

                    if (afterSaveCurveHandler != null)
                    {
                        afterSaveCurveHandler(logData.Id);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    ErrorWriteFromKingdomContext(ex, context, String.Format("Error saving curve '{0}'", curveName));
                    return false;
                }
            }
        }

        /// <summary>
        /// An existing queue is kept if this is called again, but both name-to-id maps are reloaded
        /// from the database on every call.
        /// </summary>
        public void BeginLogDataSaveCaching()
        {
            if (curveCache == null)
            {
                curveCache = new List<CachedLogData>();
            }

            using (IKingdom c = KingdomProject.GetKingdom())
            {
                // Unit names are grouped case-insensitively before ToDictionary, so names differing
                // only in case do not throw. When duplicates exist, the first one keeps its id.
                CurveUnitIdsByName = c.Get(new Unit(), u => u, u => true)
                                      .GroupBy(u => u.Name, StringComparer.CurrentCultureIgnoreCase)
                                      .ToDictionary(g => g.Key, g => g.First().Id, StringComparer.CurrentCultureIgnoreCase);
            }

            using (IKingdom c = KingdomProject.GetKingdom())
            {
                // Distinct keeps one LogCurveName per case-insensitive name, so ToDictionary with
                // a case-insensitive comparer sees no duplicate keys.
                var curveNames = c.Get(new LogCurveName(), curveName => curveName, curveName => true).Distinct(new LogCurveNameEqualityComparer());
                CurveNameIdsByName = curveNames.ToDictionary(curveName => curveName.Name, curveName => curveName.Id,
                                                             StringComparer.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// Flushing first matters: clearing the queue before it would drop pending saves.
        /// Afterwards SaveLogData writes directly again.
        /// </summary>
        public void EndLogDataSaveCaching()
        {
            FlushLogDataSaveCache();
            curveCache = null;
            CurveUnitIdsByName = null;
            CurveNameIdsByName = null;
        }

        /// <summary>
        /// Units and curve names are written before any curve so their new ids are already in the
        /// maps when each curve is resolved. Units are trimmed, sorted and de-duplicated ignoring
        /// case, so with "m" and "M" queued only one unit is written; names are trimmed later by
        /// WriteNewObjectsAndUpdateCache.
        /// </summary>
        private void FlushLogDataSaveCache()
        {
            if (curveCache == null) return;

            if (curveCache.Count > 0)
            {
                var unitsToWrite = curveCache.Where(curve => curve.Unit != null).Select(curve => curve.Unit.Trim())
                                             .OrderBy(unit => unit).Distinct(StringComparer.CurrentCultureIgnoreCase);
                WriteUnitsAndUpdateCache(unitsToWrite);
                var namesToWrite = curveCache.Where(curve => !String.IsNullOrEmpty(curve.CurveName)).Select(c => c.CurveName).Distinct(StringComparer.CurrentCultureIgnoreCase);
                WriteCurveNamesAndUpdateCache(namesToWrite);

                using (var context = KingdomProject.GetKingdom())
                {
                    // One SaveChanges per borehole group, all on the same context; an error is
                    // logged with that group's curve names and the loop goes on to the next group.
                    foreach (var cachedLogDatas in curveCache.GroupBy(d => d.Data.BoreholeId))
                    {
                        foreach (CachedLogData cachedLogData in cachedLogDatas)
                        {
                            UpdateCurveNameIdFromCache(cachedLogData.Data, cachedLogData.CurveName);
                            UpdateLogDataUnitIdFromCache(cachedLogData.Data, cachedLogData.Unit);
                            context.AddObject(cachedLogData.Data);
                        }

                        try
                        {
                            context.SaveChanges();
                        }
                        catch (Exception ex)
                        {
                            ErrorWriteFromKingdomContext(ex, context, string.Format("Error saving curves: '{0}'", string.Join(", ", cachedLogDatas.Select(d => d.CurveName))));
                        }
                    }
                }

                // Callbacks run only after every group has been handled, whether or not its save
                // raised an error, and receive the Id each entity holds at that point.
                foreach (var curveToNotify in curveCache.Where(c => c.AfterSaveHandler != null))
                {
                    curveToNotify.AfterSaveHandler(curveToNotify.Data.Id);
                }
            }

            // Clearing rather than nulling keeps save caching switched on after a size-triggered
            // flush.
            curveCache.Clear();
        }

        /// <summary>
        /// One queued save; curve name and unit stay raw strings until the flush resolves them to
        /// ids.
        /// </summary>
        private class CachedLogData
        {
            public CachedLogData(LogData data, string curveName, string unit, Action<int> afterSaveHandler)
            {
                Data = data;
                CurveName = curveName;
                Unit = unit;
                AfterSaveHandler = afterSaveHandler;
            }

            public LogData Data { get; private set; }
            public string CurveName { get; private set; }
            public string Unit { get; private set; }
            public Action<int> AfterSaveHandler { get; private set; }
        }

        /// <summary>
        /// Two names are equal when they match ignoring case in the current culture; a null is
        /// never equal to anything. The hash uses the lower-cased name so names differing only in
        /// case land in the same bucket.
        /// </summary>
        private class LogCurveNameEqualityComparer : IEqualityComparer<LogCurveName>
        {
            public bool Equals(LogCurveName x, LogCurveName y)
            {
                if (x == null || y == null)
                {
                    return false;
                }

                return x.Name.Equals(y.Name, StringComparison.CurrentCultureIgnoreCase);
            }

            public int GetHashCode(LogCurveName obj)
            {
                return obj.Name.ToLower(CultureInfo.CurrentCulture).GetHashCode();
            }
        }

        /// <summary>
        /// Static, so once found the id is shared by every instance. When no "other" type exists,
        /// -1 is returned and nothing is stored, so the query repeats on the next call.
        /// </summary>
        private static int? otherLogTypeId;
        private int GetOtherLogTypeId()
        {
            if (otherLogTypeId.HasValue)
            {
                return otherLogTypeId.Value;
            }
            
            using (IKingdom context = KingdomProject.GetKingdom())
            {
                LogType otherLogType = context.Get(new LogType(), t => t, t => t.Name.Equals("other", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                if (otherLogType != null)
                {
                    otherLogTypeId = otherLogType.Id;
                    return otherLogType.Id;
                }

                return -1;
            }
        }

        /// <summary>
        /// Every newly created curve name gets the "other" log type id, or -1 when that type is
        /// missing.
        /// </summary>
        internal void WriteCurveNamesAndUpdateCache(IEnumerable<string> curveNamesToWrite)
        {
            WriteNewObjectsAndUpdateCache(curveNamesToWrite,
                                          CurveNameIdsByName,
                                          curveName => new LogCurveName(CRUDOption.Create) { Name = curveName, LogTypeId = GetOtherLogTypeId() });
        }

        internal void WriteUnitsAndUpdateCache(IEnumerable<string> unitsToWrite)
        {
            WriteNewObjectsAndUpdateCache(unitsToWrite,
                                          CurveUnitIdsByName,
                                          unitName => new Unit(CRUDOption.Create) { Name = unitName });
        }

        /// <summary>
        /// Names are trimmed, blanks skipped, and only names absent from the map are created, all
        /// saved in one SaveChanges. With "GR" in the map and input " gr " and "RHOB", "gr" matches
        /// case-insensitively and only RHOB is created. If the save fails the error is logged and
        /// the map is left unchanged, so curves needing those names get no id from it.
        /// </summary>
        private void WriteNewObjectsAndUpdateCache<T>(IEnumerable<string> namesToWrite,
                                                      IDictionary<string, int> objectIdsByName,
                                                      Func<string, T> createObject)
            where T : class, Callemex.Data.Objects.ICallemexEntity
        {
            var names = namesToWrite.Select(name => name.Trim());

            var newObjectNames = new List<Tuple<T, string>>();
            foreach (var curveName in names)
            {
                if (String.IsNullOrWhiteSpace(curveName)) continue;

                if (!objectIdsByName.ContainsKey(curveName))
                {
                    T newObject = createObject(curveName);
                    newObjectNames.Add(new Tuple<T, string>(newObject, curveName));
                }
            }

            if (newObjectNames.Count > 0)
            {
                using (var context = KingdomProject.GetKingdom())
                {
                    foreach (var newObject in newObjectNames)
                    {
                        context.AddObject(newObject.Item1);
                    }

                    try
                    {
                        context.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        ErrorWriteFromKingdomContext(ex, context, null);
                        return;
                    }
                }

                // Ids are read back from the new entities only when SaveChanges succeeded.
                foreach (var newObject in newObjectNames)
                {
                    // Keys take the map's own comparer, so later lookups of any casing of the name
                    // find this id.
                    objectIdsByName[newObject.Item2] = newObject.Item1.Id;
                }
            }
        }

        /// <summary>
        /// A blank or unknown curve name leaves LogCurveNameId as it was.
        /// </summary>
        internal void UpdateCurveNameIdFromCache(LogData logData, string curveName)
        {
            int curveNameId;
            if (!string.IsNullOrWhiteSpace(curveName) && CurveNameIdsByName.TryGetValue(curveName.Trim(), out curveNameId))
            {
                logData.LogCurveNameId = curveNameId;
            }
        }

        /// <summary>
        /// Unlike the curve name, a blank or unknown unit clears UnitId to null.
        /// </summary>
        internal void UpdateLogDataUnitIdFromCache(LogData logData, string unit)
        {
            int unitId;
            if (!string.IsNullOrWhiteSpace(unit) && CurveUnitIdsByName.TryGetValue(unit.Trim(), out unitId))
            {
                logData.UnitId = unitId;
            }
            else
            {
                logData.UnitId = null;
            }
        }

        private LogHeader CreateLogHeader(ExpandedCallemexEntity<LogData> ex)
        {
            return logHeaderFactory.CreateLogHeader(ex);
        }

        /// <summary>
        /// Any earlier header cache is replaced by this borehole's headers, keyed by header id;
        /// ToDictionary throws if two headers share an id.
        /// </summary>
        public void BeginLogHeaderCaching(int boreholeId)
        {
            logHeaderCache = GetLogHeadersForBorehole(boreholeId)
                    .ToDictionary(header => header.Id, header => header);
            // use the cache from now on
            useLogHeaderCache = true;
        }

        public void EndLogHeaderCaching(int boreholeId)
        {
            logHeaderCache = null;
            // don't use the cache anymore
            useLogHeaderCache = false;
        }
    }
}

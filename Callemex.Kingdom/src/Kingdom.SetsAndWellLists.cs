/*
 * Part of the Kingdom class that streams entity queries in fixed-size id batches, creates and
 * loads the schema of a SQL Server CE mini database for microseismic models, and builds the well
 * list with per-author visibility. Each query result passes through
 * ProcessQuery.FixupItemForGenericGet as it is yielded. The paging readers stop when
 * GetPartialSet, or a method invoked by reflection, returns null. RealizeMiniDatabaseSchema needs
 * the file that CreateMiniDatabase makes, so CreateMiniDatabase must run first. GetWellList checks
 * wells against VisibleWellIds with BinarySearch, so that id list must be in ascending order,
 * which is how GetVisibleWellList builds it.
 */
#define CODE_ANALYSIS

namespace Callemex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.Objects;
    using System.Data.SqlServerCe;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using Microsoft.Win32;
    using Properties;
    using Callemex;
    using Callemex.Collections;
    using Callemex.Configuration;
    using Callemex.Data;
    using Callemex.Data.Objects;
    using Callemex.Entities;
    using Callemex.Entities.Data;
    using Callemex.Entities.Files;
    using Callemex.IO;
    
    public partial class Kingdom : IKingdom, IDisposable, IKingdomInternal
    {
        // Methods
        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter")]
        public bool EntityExists<TType>(int id) where TType : class, ICallemexEntity
        {
            // Loads every entity with a matching id into a list just to count it, so the result is
            // true when at least one matches.
            return this.Get<TType>(e => e.Id == id).ToList().Count > 0;
        }

        /// <summary>
        /// Deferred: the join is not sent to the store until the caller enumerates, and each joined
        /// projection is fixed up one at a time as it is yielded.
        /// </summary>
        internal IEnumerable<TResult> GetEntities<TOuter, TInner, TKey, TResult>(IQueryable<TOuter> outerSet, IQueryable<TInner> innerSet, Expression<Func<TOuter, TKey>> outerKeySelector, Expression<Func<TInner, TKey>> innerKeySelector, Expression<Func<TOuter, TInner, TResult>> projection) where TOuter: class, ICallemexEntity where TInner: class, ICallemexEntity
        {
            foreach (TResult item in outerSet.Join(innerSet, outerKeySelector, innerKeySelector, projection))
            {
                yield return this.ProcessQuery.FixupItemForGenericGet<TResult>(item);
            }
        }

        /// <summary>
        /// Returns one page of the set, or null to tell the paging loops to stop. With 250 ids and
        /// count 100, start 0 uses ids 0–99, start 100 uses 100–199, start 200 uses 200–249, and
        /// start 300 returns null.
        /// </summary>
        internal static IQueryable<TType> GetPartialSet<TType>(IQueryable<TType> set, Expression<Func<TType, int>> keySelector, List<int> ids, int start, int count) where TType : class, ICallemexEntity
        {
            // With no ids there is no filter: the whole set comes back once at start 0, and any
            // later page is null, so the caller's loop runs exactly once.
            if ((ids == null) || (ids.Count == 0))
            {
                if (start == 0)
                {
                    return set;
                }
                return null;
            }
            if (start >= ids.Count)
            {
                return null;
            }
            // Passes only this slice of ids to WhereIn, so no single query carries more than count
            // ids.
            return set.WhereIn(keySelector, ids.Skip(start).Take(count));
        }

        internal IEnumerable<TType> GetSpecificType<TType>(IQueryable<TType> set) where TType : class, ICallemexEntity
        {
            foreach (TType item in set)
            {
                yield return this.ProcessQuery.FixupItemForGenericGet<TType>(item);
            }
        }

        /// <summary>
        /// Projects on the store side before fixing up each result, so only the selected shape is
        /// materialized.
        /// </summary>
        internal IEnumerable<TResult> GetSpecificType<TType, TResult>(IQueryable<TType> set, Expression<Func<TType, TResult>> projection) where TType : class, ICallemexEntity
        {
            foreach (TResult item in set.Select(projection))
            {
                yield return this.ProcessQuery.FixupItemForGenericGet<TResult>(item);
            }
        }

        /// <summary>
        /// Pages through the set by calling the given method through reflection with the argument
        /// order set, id list, visibleOnly, subsetName, start and page size. Paging stops when that
        /// method returns null.
        /// </summary>
        internal IEnumerable<TResult> GetSpecificType<TType, TResult>(IQueryable<TType> set, Expression<Func<TType, TResult>> projection, bool visibleOnly, string subsetName, MethodInfo method) where TType : class, ICallemexEntity
        {
            List<int> lastIds = new List<int>();
            int start = 0;
            // This array is passed to every Invoke, so its slots must stay in the order the target
            // method's parameters expect.
            var pars = new object[] { set, lastIds, visibleOnly, subsetName, start, __defaultMaxListSize };
            IQueryable<TType> subset;
            while ((subset = (IQueryable<TType>)method.Invoke(this, pars)) != null)
            {
                // Invoke copies by-ref parameter values back into the argument array, so slot 1
                // holds whatever list the method assigned.
                lastIds = (List<int>)pars[1];
                foreach (TResult item in subset.Select(projection))
                {
                    yield return this.ProcessQuery.FixupItemForGenericGet<TResult>(item);
                }
                start += __defaultMaxListSize;
                // The array holds its own boxed copy of start, so the slot must be updated by hand
                // for the next page.
                pars[4] = start;
            }
        }

        /// <summary>
        /// Same paging as above but filtered by ids through GetPartialSet. A null or empty id list
        /// yields the whole set once.
        /// </summary>
        internal IEnumerable<TType> FilterQuerySet<TType>(IQueryable<TType> set, Expression<Func<TType, int>> keySelector, List<int> ids) where TType : class, ICallemexEntity
        {
            IQueryable<TType> subset;
            int start = 0;
            while ((subset = GetPartialSet(set, keySelector, ids, start, __defaultMaxListSize)) != null)
            {
                foreach (TType item in subset)
                {
                    yield return this.ProcessQuery.FixupItemForGenericGet<TType>(item);
                }
                start += __defaultMaxListSize;
            }
        }

        /// <summary>
        /// Only the MicroSeismic model type has a mini database. Any other type throws
        /// ObjectNotFoundException.
        /// </summary>
        internal string GetMiniDatabasePath(ModelType type)
        {
            if (type == ModelType.MicroSeismic)
            {
                return Path.Combine(GetMiniDatabaseFolder(type), _miniDatabaseFileMicroSeismic);
            }
            throw new ObjectNotFoundException(Resources.InvalidProjectDatabase);
        }

        /// <summary>
        /// The folder sits under the project directory. Other model types throw, as in
        /// GetMiniDatabasePath.
        /// </summary>
        internal string GetMiniDatabaseFolder(ModelType type)
        {
            if (type == ModelType.MicroSeismic)
            {
                return Path.Combine(ProjectInstance.ProjectDirectory, _miniDatabaseSubfolderMicroSeismic);
            }
            throw new ObjectNotFoundException(Resources.InvalidProjectDatabase);
        }

        internal void CreateMiniDatabase(ModelType type)
        {
            var path = GetMiniDatabasePath(type);

            var directory = Path.GetDirectoryName(path);
            // Creates the folder first, so the engine has a directory to write the new database
            // file into.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            var info = new DatabaseInfo { DataSource = path, Provider = ProviderType.SqlServerCe };
            // Connection string for a bare SQL Server CE file at the path, with the optional
            // arguments left null and false.
            using (var engine = new SqlCeEngine(Callemex.Project.GetSimpleConnectionString(info, null, null, null, false)))
            {
                engine.CreateDatabase();
            }
        }

        /// <summary>
        /// Requires the database file to exist already, so CreateMiniDatabase must have run.
        /// Otherwise it throws FileNotFoundException carrying the path.
        /// </summary>
        internal void RealizeMiniDatabaseSchema(ModelType type)
        {
            var path = GetMiniDatabasePath(type);

            if (!File.Exists(path))
            {
                throw new FileNotFoundException(Resources.DatabaseFilesNotExist, path);
            }

            string schemaName;
            if (type == ModelType.MicroSeismic)
            {
                schemaName = _miniDatabaseSchemaResourceName;
            }
            else
            {
                throw new ArgumentException(Resources.GetValueTypeNotSupported, "type");
            }
            
            // The embedded script is split into separate commands and then run in order against
            // the file.
            var commands = GetSqlCommandsFromResource(schemaName);
            RealizeSchema(path, commands);
        }

        /// <summary>
        /// Reads a whole embedded script and splits it into batches at each occurrence of the text
        /// GO. Empty pieces are dropped, but pieces holding only whitespace remain and are skipped
        /// by RealizeSchema.
        /// </summary>
        private static string[] GetSqlCommandsFromResource(string resourceName)
        {
            string[] sqlCommands;
            using (var stream = EmbeddedResourceLoader.LoadResource(resourceName))
            {
                var reader = new StreamReader(stream);
                var contents = reader.ReadToEnd();

                sqlCommands = contents.Split(new[]{"GO"}, StringSplitOptions.RemoveEmptyEntries);
            }
            return sqlCommands;
        }

        /// <summary>
        /// Runs every batch on one open connection in script order without a transaction. If a
        /// command throws, the rest are not run and earlier ones stay applied.
        /// </summary>
        private static void RealizeSchema(string path, string[] sqlCommands)
        {
            var info = new DatabaseInfo { DataSource = path, Provider = ProviderType.SqlServerCe };

            using (var connection = new SqlCeConnection(Callemex.Project.GetSimpleConnectionString(info, null, null, null, false)))
            {
                connection.Open();
                foreach (var command in sqlCommands)
                {
                    if (!string.IsNullOrWhiteSpace(command))
                    {
                        using (var cmd = new SqlCeCommand(command, connection))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Defaults to listing only the wells visible to the current author.
        /// </summary>
        public CallemexListItem GetWellList()
        {
            return GetWellList(true);
        }

        public CallemexListItem GetWellList(bool visibleWellsOnly)
        {
            // Keeps only wells that have boreholes. Each well is represented by its first borehole
            // below.
            var boreholes = Context.PocoContext.WellSet.Where(w => w.Boreholes.Count > 0).Select(w => w.Boreholes);

            CallemexListItem returnValue;
            List<int> visibleWellIds = null;

            // The full list is built when all wells are asked for or when the current author has
            // no visibility record. Otherwise only visible wells are listed.
            if (!visibleWellsOnly || !IsWellVisibilitySet())
            {
                returnValue = new CallemexListItem(CallemexListItemType.WellList);
                if (IsWellVisibilitySet())
                {
                    visibleWellIds = VisibleWellIds.ToList();
                }
                // Stays true for every well when there are no visibility ids, so every well shows
                // as selected.
                var isSelected = true;
                foreach (var b in boreholes)
                {
                    // Uses only the first borehole of each well, then reloads it with its well,
                    // operator and lease so the display name can be built.
                    var boreholeId = b.First().Id;
                    var bore = Context.PocoContext.BoreholeSet.Where(w => w.Id == boreholeId).Select(
                        bor => new
                        {
                            b = bor,
                            bor.Well,
                            bor.Operator,
                            bor.LeaseName
                        })
                    .FirstOrDefault();

                    if (!bore.IsNull())
                    {
                        if (visibleWellIds != null && visibleWellIds.Count > 0)
                        {
                            // BinarySearch returns a non-negative index only when the well id is
                            // found, and it is reliable only if the ids are in ascending order.
                            isSelected = visibleWellIds.BinarySearch(bore.b.WellId) > -1;
                        }
                        returnValue.AddChild(new CallemexListItem
                        {
                            Id = bore.b.WellId,
                            Name = Borehole.GetDisplayName(bore.b.Well.Name, bore.b.Well.WellNumber, bore.b.Uwi,
                                bore.b.LeaseName.IsNotNull() ? bore.b.LeaseName.Name : null,
                                bore.b.Operator.IsNotNull() ? bore.b.Operator.Name : null, bore.b.Name,
                                bore.b.LeaseName.IsNotNull() ? bore.b.LeaseName.Abbreviation : null,
                                bore.b.Operator.IsNotNull() ? bore.b.Operator.Abbreviation : null,
                                bore.b.AlternateUWI, true),
                            IsSelected = isSelected,
                            SymbolId = bore.b.SymbolId ?? -1,
                        });
                    }
                }
            }
            else
            {
                // In this branch only visible wells are added, and each of them is marked
                // selected.
                visibleWellIds = VisibleWellIds.ToList();
                returnValue = new CallemexListItem(CallemexListItemType.WellList, visibleWellIds.Count());
                foreach (var b in boreholes)
                {
                    var boreholeId = b.First().Id;
                    var bore = Context.PocoContext.BoreholeSet.Where(w => w.Id == boreholeId).Select(
                        bor => new
                        {
                            b = bor,
                            bor.Well,
                            bor.Operator
                        })
                    .FirstOrDefault();

                    if (!bore.IsNull())
                    {
                        // Wells not found in the visibility ids are left out of the list entirely.
                        if (visibleWellIds.BinarySearch(bore.b.WellId) > -1)
                        {
                            returnValue.AddChild(new CallemexListItem
                            {
                                Id = bore.b.WellId,
                                Name = Borehole.GetDisplayName(bore.b.Well.Name, bore.b.Well.WellNumber, bore.b.Uwi,
                                    bore.b.LeaseName.IsNotNull() ? bore.b.LeaseName.Name : null,
                                    bore.b.Operator.IsNotNull() ? bore.b.Operator.Name : null, bore.b.Name,
                                    bore.b.LeaseName.IsNotNull() ? bore.b.LeaseName.Abbreviation : null,
                                    bore.b.Operator.IsNotNull() ? bore.b.Operator.Abbreviation : null,
                                    bore.b.AlternateUWI, true),
                                IsSelected = true,
                                SymbolId = bore.b.SymbolId ?? -1,
                            });
                        }
                    }
                }
            }
            return returnValue;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public virtual Collection<int> VisibleWellIds
        {
            get
            {
                return ProcessQuery.VisibleWellIds;
            }
        }
        /// <summary>
        /// Collects the ids of wells whose mask has bit 0 set. For example, masks 3, 2 and 1 on
        /// wells 7, 4 and 9 give [7, 9]. A null wellVis gives an empty list.
        /// </summary>
        internal static List<int> GetVisibleWellList(WellVis wellVis)
        {
            List<int> returnValue = new List<int>();
            if (wellVis != null)
            {
                ArrayWellVisData data = wellVis.Values;
                for (int i = 0; i < data.Count; i++)
                {
                    var v = data.GetMask(i);
                    if (((int)v & 1) != 0)
                    {
                        returnValue.Add(data.GetWellId(i));
                    }
                }
                // Sorted so that the BinarySearch calls in GetWellList can find ids in it.
                returnValue.Sort();
            }
            return returnValue;
        }

        /// <summary>
        /// True when any VisibleWells record is owned by the current author, whether or not that
        /// record marks any well as visible.
        /// </summary>
        internal bool IsWellVisibilitySet()
        {
            return VisibleWells.Where(v => v.OwningAuthorId == Context.CurrentAuthorId).FirstOrDefault() != null;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        internal Collection<int> VisibleAuthorIds
        {
            get
            {
                return ProcessQuery.VisibleAuthorIds;
            }
            set
            {
                ProcessQuery.VisibleAuthorIds = value;
            }
        }

        /// <summary>
        /// Returns only the zones owned by an author in VisibleAuthorIds, loaded into a list.
        /// </summary>
        public List<Callemex.Entities.Zone> GetVisibleZone()
        {
            var unfilteredZones = Context.ZoneSet;
            var zones = unfilteredZones.WhereIn(z => z.OwningAuthorId, this.VisibleAuthorIds);
            return zones.ToList();
        }
    }
}

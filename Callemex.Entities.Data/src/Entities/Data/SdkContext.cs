/*
 * Resolves shared names, authored names, namespaces, table names and display records for entities,
 * and caches every result it finds or creates in dictionaries kept for the life of the context.
 * Most lookups check the cache first, then the store behind PocoContext, and only then create a
 * new entity. New entities get an id from SetNextID, which passes the work to the common context
 * and then flags IsIdSet, and are then added to ObjectsInContext or passed to ApplyChanges. Log
 * names are first resolved in their namespace and then given a log-type id, creating that log type
 * with a new id if needed.
 */
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.ServiceModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Callemex.Entities.Data
{
    /// <summary>
    /// Neither constructor assigns PocoContext, so it must be set before any lookup that misses the
    /// caches and has to query the store.
    /// </summary>
    public class SdkContext : EntityContext, ISdkContext
    {
        #region Constructors/Destructors

        public SdkContext()
            : base()
        { }

        /// <summary>
        /// Only this constructor supplies the common context used by SetNextID and by the
        /// table-name lookup.
        /// </summary>
        internal SdkContext(ICommonContext CommonContext)
        {
            _common = CommonContext;
        }
        #endregion

        #region Public Methods

        #endregion

        #region Internal Methods

        /// <summary>
        /// Shared names are cached under "namespace:name", so namespace "LogType" with name "Sonic"
        /// gives the key "LogType:Sonic". A non-blank abbrev that differs from the stored one
        /// replaces it after StartTracking, so the change is recorded. A blank abbrev never
        /// overwrites an existing abbreviation.
        /// </summary>
        internal SharedName GetName(string name, string abbrev, string namespaceName)
        {
            SharedName result;
            string key = namespaceName + ":" + name;

            if (_sharedName.ContainsKey(key))
            {
                result = _sharedName[key];
                if (!string.IsNullOrWhiteSpace(abbrev) && (string.CompareOrdinal(result.Abbreviation, abbrev) != 0))
                {
                    result.StartTracking();
                    result.Abbreviation = abbrev;
                }
            }
            else
            {
                // On a cache miss the store is searched by exact name and namespace name, and a
                // match is wrapped through GetOrCreateEntity.
                GARRALIN.Kingdom.POCO.SharedName e = PocoContext.SharedNameSet.FirstOrDefault(n => n.Name.Equals(name) && n.Namespace.Name.Equals(namespaceName));

                if (e.IsNotNull())
                {
                    result = e.GetOrCreateEntity<SharedName>();
                    if (!string.IsNullOrWhiteSpace(abbrev) && (string.CompareOrdinal(result.Abbreviation, abbrev) != 0))
                    {
                        result.StartTracking();
                        result.Abbreviation = abbrev;
                    }
                }
                else
                {
                    // When the store has no match, a new shared name is created, and a blank
                    // abbrev falls back to the name itself.
                    result = CreateSharedName(namespaceName, name, string.IsNullOrWhiteSpace(abbrev) ? name : abbrev);
                }

                // Found and created results are both cached, so later calls with the same key skip
                // the store query.
                _sharedName[key] = result;
            }

            return result;
        }

        /// <summary>
        /// TypeIdValue starts at -1, which the log-name methods treat as unset and replace with a
        /// log-type id. An unknown namespace leaves NamespaceId at -1.
        /// </summary>
        internal SharedName CreateSharedName(string namespaceName, string name, string abbrev)
        {
            SharedName e = new SharedName();
            e.Abbreviation = abbrev;
            e.Name = name;
            e.TypeIdValue = -1;
            e.NamespaceId = FindNamespaceId(namespaceName);
            SetNextID(e);
            ObjectsInContext.Add(e);

            return e;
        }

        /// <summary>
        /// Resolves a namespace in three steps: the cache, then entries this context tracks as
        /// unchanged, added or modified, then the store. It returns -1 when none of them has the
        /// namespace, and caches nothing in that case.
        /// </summary>
        internal int FindNamespaceId(string name)
        {
            if (_nameSpace.ContainsKey(name))
            {
                return _nameSpace[name].Id;
            }

            // Checking tracked entries first means a namespace already held by this context is
            // preferred over a fresh copy built from the store.
            Namespace n = GetObjectStateEntries<Namespace>(ObjectState.Unchanged | ObjectState.Added | ObjectState.Modified).FirstOrDefault(e => e.Name == name);
            if (n == null)
            {
                GARRALIN.Kingdom.POCO.Namespace kn = PocoContext.NamespaceSet.FirstOrDefault(e => e.Name == name);

                if (kn == null)
                {
                    return -1;
                }

                n = new Namespace(kn);
            }
            _nameSpace[name] = n;

            return n.Id;
        }

        internal AuthoredName GetAuthoredName(string name, string abbrev, string namespaceName, int authorId)
        {
            return GetAuthoredName(name, abbrev, namespaceName, authorId, true);
        }

        /// <summary>
        /// When bCreateIfNotExist is false and neither the cache nor the store has a match, the
        /// result is null and nothing is cached, so a later call queries the store again.
        /// </summary>
        internal AuthoredName GetAuthoredName(string name, string abbrev, string namespaceName, int authorId, bool bCreateIfNotExist)
        {
            AuthoredName result = null;
            // A non-positive author id falls back to CurrentAuthorId for the cache key, the
            // database lookup and creation alike.
            authorId = authorId > 0 ? authorId : CurrentAuthorId;
            // For example, namespace "Wells", name "Top" and author 7 give the key "Wells:Top:7".
            // The invariant culture keeps the number free of locale formatting.
            string key = namespaceName + ":" + name + ":" + authorId.ToString(CultureInfo.InvariantCulture);

            if (_authoredName.ContainsKey(key))
            {
                result = _authoredName[key];
                if (!string.IsNullOrWhiteSpace(abbrev) && (string.CompareOrdinal(result.Abbreviation, abbrev) != 0))
                {
                    result.StartTracking();
                    result.Abbreviation = abbrev;
                }
            }
            else
            {
                GARRALIN.Kingdom.POCO.AuthoredName kn = PocoContext.AuthoredNameSet.FirstOrDefault(n => n.Name.Equals(name) && n.Namespace.Name.Equals(namespaceName) && n.OwningAuthorId == authorId);

                if (kn.IsNotNull())
                {
                    result = new AuthoredName(kn);
                    if (!string.IsNullOrWhiteSpace(abbrev) && (string.CompareOrdinal(result.Abbreviation, abbrev) != 0))
                    {
                        result.StartTracking();
                        result.Abbreviation = abbrev;
                    }
                    _authoredName[key] = result;
                }
                else if (bCreateIfNotExist)
                {
                    result = CreateAuthoredName(namespaceName, name, string.IsNullOrWhiteSpace(abbrev) ? name : abbrev, authorId);
                    _authoredName[key] = result;
                }
            }

            return result;
        }

        internal Namespace CreateNamespace(string namespaceName, string namespaceType, string namespaceSubtype)
        {
            Namespace n = new Namespace();
            n.Name = namespaceName;
            n.Type = namespaceType;
            n.SubType = namespaceSubtype;
            SetNextID(n);
            ObjectsInContext.Add(n);

            return n;
        }

        internal AuthoredName CreateAuthoredName(string namespaceName, string name, string abbrev, int authorId)
        {
            return CreateAuthoredName(-1, namespaceName, name, abbrev, authorId, string.Empty, -1, -1);
        }

        internal AuthoredName CreateAuthoredName(int Id, string namespaceName, string name, string abbrev, int authorId)
        {
            return CreateAuthoredName(Id, namespaceName, name, abbrev, authorId, string.Empty, -1, -1);
        }

        /// <summary>
        /// A caller-chosen Id (any value but -1) is accepted only when no name with the same
        /// namespace, name and author exists. The check passes false, so it never creates an entity
        /// as a side effect.
        /// </summary>
        internal AuthoredName CreateAuthoredName(int Id, string namespaceName, string name, string abbrev, int authorId, string description, int? typeId, int symbolId)
        {
            if (Id != -1)
            {
                AuthoredName an = GetAuthoredName(name, abbrev, namespaceName, authorId, false);
                if (an.IsNotNull())
                {
                    throw new DuplicatePrimaryKeyException(an);
                }
            }

            // The namespace is resolved by name, and an unknown namespace yields -1 here.
            int nId = FindNamespaceId(namespaceName);

            return CreateAuthoredName(Id, nId, name, abbrev, authorId, description, typeId, symbolId);
        }

        /// <summary>
        /// An Id of -1 requests a generated id through SetNextID, and any other value is used as
        /// given. The shorter overloads pass an empty description and -1 for both typeId and
        /// symbolId.
        /// </summary>
        internal AuthoredName CreateAuthoredName(int Id, int namespaceNameId, string name, string abbrev, int authorId, string description, int? typeId, int symbolId)
        {
            AuthoredName an = new AuthoredName();
            an.Abbreviation = abbrev;
            an.Name = name;
            an.TypeId = typeId;
            an.SymbolId = symbolId;
            an.OwningAuthorId = authorId;
            an.Description = description;
            an.NamespaceId = namespaceNameId;

            if (Id == -1)
            {
                SetNextID(an);
            }
            else
            {
                an.Id = Id;
            }

            ObjectsInContext.Add(an);

            return an;
        }

        /// <summary>
        /// Unlike the other lookups, a table name that Common.TableNames lacks is never created:
        /// null is returned and nothing is cached.
        /// </summary>
        internal TableName GetTableName(string tableName)
        {
            TableName result;
            if (_tableName.ContainsKey(tableName))
            {
                result = _tableName[tableName];
            }
            else
            {
                result = Common.TableNames.FirstOrDefault(e => e.EntityName == tableName);
                if (result != null)
                {
                    _tableName.Add(tableName, result);
                }
            }
            return result;
        }

        /// <summary>
        /// The key order is parent iid, display author, then authored-name id, so ("Fault", 42, 3)
        /// gives "Fault:3:42". A stored record is wrapped, gets change tracking, and takes every
        /// property value of the given entity except its id. The result then goes through
        /// ApplyChanges before it is cached.
        /// </summary>
        internal DisplayInfo GetSharedDisplayInfo(string parentIidName, int authoredNameId, int displayAuthorId, CallemexEntity entity)
        {
            DisplayInfo result;
            string key = parentIidName + ":" + displayAuthorId.ToString(CultureInfo.InvariantCulture) + ":" + authoredNameId.ToString(CultureInfo.InvariantCulture);

            if (_sharedDisplayTypeName.ContainsKey(key))
            {
                result = _sharedDisplayTypeName[key];
            }
            else
            {
                GARRALIN.Kingdom.POCO.DisplayInfo dt = PocoContext.DisplayInfoSet.FirstOrDefault(f => f.ParentId == authoredNameId && f.ParentIid.Equals(parentIidName) && f.OwningAuthorId == displayAuthorId);
                if (dt.IsNotNull())
                {
                    result = new DisplayInfo(dt);
                    result.ChangeTracker.ChangeTrackingEnabled = true;
                    result.ClonePropertyValuesWithoutId(entity);
                    result.OwningAuthorId = displayAuthorId;
                }
                else
                {
                    result = CreateDisplayInfo(parentIidName, authoredNameId, displayAuthorId, entity);
                }
                ApplyChanges(result);
            }

            if (!_sharedDisplayTypeName.ContainsKey(key))
            {
                _sharedDisplayTypeName.Add(key, result);
            }

            return result;
        }

        /// <summary>
        /// A new display record copies the entity's property values except its id, then gets its
        /// parent link, its owning author and a generated id. AbsObjId is set to -1.
        /// </summary>
        DisplayInfo CreateDisplayInfo(string parentIidName, int authoredNameId, int displayAuthorId, CallemexEntity entity)
        {
            DisplayInfo dt = new DisplayInfo();
            dt.ClonePropertyValuesWithoutId(entity);
            dt.ParentIid = parentIidName;
            dt.ParentId = authoredNameId;
            dt.AbsObjId = -1;
            dt.OwningAuthorId = displayAuthorId;
            SetNextID(dt);
            ApplyChanges(dt);
            return dt;
        }

        /// <summary>
        /// A blank typeName is inferred from the name's prefix. The name lives in namespace
        /// "LogData". If its TypeIdValue is null or negative, as on a freshly created shared name,
        /// it takes the TypeIdValue of the log type named typeName, which is found or created as
        /// needed.
        /// </summary>
        internal SharedName FindOrCreateLogName(string name, string abbrev, string typeName)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("String parameter name and typeName cannot be null or empty.");
            }
            if (string.IsNullOrWhiteSpace(typeName))
            {
                typeName = GuessLogTypeFromName(name);
            }

            SharedName result = null;
            result = GetName(name, abbrev, "LogData");

            if ((result.TypeIdValue == null) || (result.TypeIdValue.Value < 0))
            {
                SharedName typeP = FindOrCreateLogType(typeName);
                result.StartTracking();
                result.TypeIdValue = typeP.TypeIdValue;
                ApplyChanges(result);
            }

            return result;
        }

        /// <summary>
        /// Once both strings are checked, GetAuthoredName creates the name if it is missing and
        /// uses CurrentAuthorId when authorId is not positive.
        /// </summary>
        internal AuthoredName FindOrCreateAuthoredName(string name, string abbrev, string namespaceName, int authorId)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("String parameter name cannot be null or empty.");
            }
            if (string.IsNullOrWhiteSpace(namespaceName))
            {
                throw new ArgumentException("String parameter namespaceName cannot be null or empty.");
            }

            return GetAuthoredName(name, abbrev, namespaceName, authorId);
        }

        /// <summary>
        /// Follows the same flow as FindOrCreateLogName but uses namespace "RasterLogName", so one
        /// name can exist separately as a log name and as a raster log name.
        /// </summary>
        internal SharedName FindOrCreateRasterLogName(string name, string abbrev, string typeName)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("String parameter name and typeName cannot be null or empty.");
            }
            if (string.IsNullOrWhiteSpace(typeName))
            {
                typeName = GuessLogTypeFromName(name);
            }

            SharedName result = null;
            result = GetName(name, abbrev, "RasterLogName");

            if ((result.TypeIdValue == null) || (result.TypeIdValue.Value < 0))
            {
                SharedName typeP = FindOrCreateLogType(typeName);
                result.StartTracking();
                result.TypeIdValue = typeP.TypeIdValue;
                ApplyChanges(result);
            }

            return result;
        }

        /// <summary>
        /// Log types are shared names in namespace "LogType", and their TypeIdValue is the type id
        /// that log names copy.
        /// </summary>
        internal SharedName FindOrCreateLogType(string typeName)
        {
            SharedName result = null;
            result = GetName(typeName, typeName, "LogType");

            if ((result.TypeIdValue == null) || (result.TypeIdValue.Value < 0))
            {
                // A freshly created name is not Unchanged and skips this step. A name loaded from
                // the cache or the store is switched to tracking and marked modified, so the
                // assigned id is recorded as a change.
                if (result.ChangeTracker.State == ObjectState.Unchanged)
                {
                    result.StartTracking();
                    result.MarkAsModified();
                }

                // Use of namespaceName instead of namespaceId because this is
                // better in line with the rest of the code.

                result.TypeIdValue = PocoContext
                    .SharedNameSet
                    .Where(n => n.Namespace.Name.Equals("LogType"))
                    .Max(n => n.TypeIdValue) + 1;

                // The new id is one above the highest stored log-type id, with a floor of 100. A
                // stored maximum of 104 gives 105, while a maximum of 40, or a null result, gives
                // 100.
                if ((result.TypeIdValue == null) || (result.TypeIdValue < 100))
                {
                    result.TypeIdValue = 100;
                }
            }

            return result;
        }

        /// <summary>
        /// Matches on the upper-cased prefix, and the first matching rule wins. "dt_corr" becomes
        /// "DT_CORR" and yields "Sonic", "rhob" yields "Density", and a name that matches no rule
        /// yields "None".
        /// </summary>
        internal static string GuessLogTypeFromName(string name)
        {
            string uppercaseName = name.ToUpperInvariant();
            LogDataType type = LogDataType.None;

            if (uppercaseName.StartsWith("RT") || uppercaseName.StartsWith("LN") || uppercaseName.StartsWith("ILM") || uppercaseName.StartsWith("ILD"))
            {
                type = LogDataType.Resistivity;
            }
            else if (uppercaseName.StartsWith("AC") || uppercaseName.StartsWith("SON") || uppercaseName.StartsWith("DT") || uppercaseName.StartsWith("LSS"))
            {
                type = LogDataType.Sonic;
            }
            else if (uppercaseName.StartsWith("VEL"))
            {
                type = LogDataType.Velocity;
            }
            else if (uppercaseName.StartsWith("RHOB") || uppercaseName.StartsWith("DEN"))
            {
                type = LogDataType.Density;
            }
            else if (uppercaseName.StartsWith("POR"))
            {
                type = LogDataType.Porosity;
            }

            return type.ToString();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// This context answers every store query in the lookups above, which run only after a
        /// cache miss.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.KingdomContext PocoContext { get; set; }

        internal ICommonContext Common
        {
            get { return _common; }
        }

        internal bool SilentErrorHandling { get; set; }
        public string AuthorDirectory { get; set; }
        public string TksxFile { get; set; }
        /// <summary>
        /// GetAuthoredName uses this id in place of any non-positive author id.
        /// </summary>
        public int CurrentAuthorId { get; set; }

        internal bool UnitTestMode { get; set; }

        internal GetGridConvergenceAngleFunc GetGridConvergenceAngle { get; set; }

        /// <summary>
        /// A stored ZType of 16 maps to Time and 17 maps to Depth. Any other value is cast straight
        /// to ZDomainType, and a seismic type id that is not found gives Undefined.
        /// </summary>
        public ZDomainType GetZDomainType(int seismicTypeId)
        {
            GARRALIN.Kingdom.POCO.SeismicType type = PocoContext.SeismicTypeSet.FirstOrDefault(n => n.Id == seismicTypeId);
            if (type == null)
            {
                return ZDomainType.Undefined;
            }
            else
            {
                switch (type.ZType)
                {
                    case 16:
                        return ZDomainType.Time;

                    case 17:
                        return ZDomainType.Depth;

                    default:
                        return (ZDomainType)type.ZType;
                }
            }
        }

        internal string CurrentAuthorName { get; set; }

        internal bool DataLoadingMode { get; set; }

        internal int PublicAuthorId { get; set; }

        #endregion

        #region Entity

        internal void DeleteObject(ICallemexEntity entity)
        {
        }

        /// <summary>
        /// After the common context assigns the id, IsIdSet is set to true through reflection. This
        /// happens only when the runtime type exposes a writable property of that name, and other
        /// types are left unchanged.
        /// </summary>
        internal void SetNextID(CallemexEntity entity)
        {
            Common.SetNextID(entity);

            PropertyInfo pInfo = entity.GetType().GetProperty("IsIdSet");

            if (!pInfo.IsNull() && pInfo.CanWrite)
            {
                pInfo.SetValue(entity, true, null);
            }
        }

        public ICollection<BulkSaveResult> BulkSaveResult { get; set; }
        #endregion

        #region Private Fields

        private ICommonContext _common;
        /// <summary>
        /// These caches are keyed by namespace name, "namespace:name", table entity name,
        /// "namespace:name:author" and "parentIid:author:authoredNameId". Nothing here removes
        /// entries, so they last as long as the context.
        /// </summary>
        private Dictionary<string, Namespace> _nameSpace = new Dictionary<string, Namespace>();
        private Dictionary<string, SharedName> _sharedName = new Dictionary<string, SharedName>();
        private Dictionary<string, TableName> _tableName = new Dictionary<string, TableName>();
        private Dictionary<string, AuthoredName> _authoredName = new Dictionary<string, AuthoredName>();
        private Dictionary<string, DisplayInfo> _sharedDisplayTypeName = new Dictionary<string, DisplayInfo>();
        #endregion

        /// <summary>
        /// Groups the tracked entries in the given state that pass predicate, using the key
        /// function. Each entry is yielded through an as-cast, so an entry that is not a
        /// CallemexEntity becomes a null element in its group.
        /// </summary>
        internal IEnumerable<IGrouping<T, CallemexEntity>> GetAllTypeAndEntity<T>(ObjectState state, Func<ICallemexEntity, T> key, Func<ICallemexEntity, bool> predicate)
        {
            return GetObjectStateEntries(state).Where(predicate).GroupBy(key, e => e as CallemexEntity);
        }
    }
}

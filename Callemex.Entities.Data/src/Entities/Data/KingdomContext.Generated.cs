/*
 * Resolves and creates the shared lookup entities (table names, display info, shared and authored
 * names, namespaces, log types and seismic types) that other entities refer to, caching each
 * result in a per-context dictionary keyed by its identifying strings. Nearly every public method
 * first checks whether SdkContext is the concrete SdkContext and, if so, hands the whole call to
 * it; only otherwise does the local path run. The local path looks first at pending entities
 * tracked by SdkContext, then queries the entity sets, and creates and attaches a new entity with
 * SetNextID when nothing matches. Name creation depends on namespace lookup, so a namespace must
 * exist or be pending before a name in it gets a valid NamespaceId.
 */
namespace Callemex.Entities.Data
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Callemex.Data.Objects;
    using Callemex.Data;
    
    
    /// <summary>
    /// The ObjectContext that is used within the entity projection.
    /// </summary>
    internal partial class KingdomContext : System.Data.Objects.ObjectContext, ICallemexSelfTrackingContext, IKingdomContext, Callemex.Data.Objects.IObjectContext, System.IDisposable, Callemex.Entities.Files.IFileContext, ICurrentAuthor
    {
        /// <summary>
        /// Returns the group stored under exactly typeof(T), as a new list; a type with no group
        /// gives an empty list rather than null.
        /// </summary>
        internal static List<T> GetEntities<T>(Dictionary<Type, IGrouping<Type, Callemex.Data.Objects.ICallemexEntity>> entitiesToSeparate) where T : class
        {
            if(!entitiesToSeparate.ContainsKey(typeof(T)))
            {
                return new List<T>();
            }
            else
            {
                // Each element is converted with `as`, so any element that is not a T becomes a
                // null entry instead of throwing.
                return entitiesToSeparate[typeof(T)].Select(c => c as T).ToList();
            }
        }

        /// <summary>
        /// The setter is protected, so only this class or a derived one can assign it. Several
        /// local paths below still call through this property, so it must be non-null even when it
        /// is not the concrete SdkContext.
        /// </summary>
        public ISdkContext SdkContext { get; protected set;}

        public TableName GetTableName(string tableName)
        {
            // When SdkContext is the concrete SdkContext, the lookup and its caching are left
            // entirely to it; the code below runs only for other ISdkContext implementations.
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.GetTableName(tableName);
            }
            TableName tableNameObj;
            if (_tableName.ContainsKey(tableName))
            {
                tableNameObj = _tableName[tableName];
                return tableNameObj;
            }
            // Matches on EntityName and takes the first hit. A null result is not cached, so a
            // missing name is searched again on every call.
            tableNameObj = Common.TableNames.Where(e => e.EntityName == tableName).FirstOrDefault();
            if (tableNameObj != null)
            {
                _tableName.Add(tableName, tableNameObj);
            }
            return tableNameObj;
        }

        public DisplayInfo GetSharedDisplayInfo(string parentIidName, int authoredNameId, int displayAuthorId, CallemexEntity entity)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.GetSharedDisplayInfo(parentIidName, authoredNameId, displayAuthorId, entity);
            }
            DisplayInfo info;

            // For example, parentIidName "Well", displayAuthorId 7 and authoredNameId 42 give the
            // key "Well:7:42".
            string key = parentIidName + ":" +  displayAuthorId + ":" + authoredNameId.ToString(CultureInfo.InvariantCulture);
            if (_sharedDisplayTypeName.ContainsKey(key))
            {
                info = _sharedDisplayTypeName[key];
            }
            else
            {
                // On a cache miss the stored record must match all three of parent id, parent IID
                // name and owning author.
                info = DisplayInfoSet.Where(f => f.ParentId == authoredNameId && f.ParentIid.Equals(parentIidName) && f.OwningAuthorId == displayAuthorId).FirstOrDefault();
            }
            if (!info.IsNull())
            {
                // Tracking is turned on before the copy so that the overwritten values are
                // recorded as changes. ApplyChanges then goes through SdkContext, so that property
                // must be set here.
                info.ChangeTracker.ChangeTrackingEnabled = true;
                info.ClonePropertyValuesWithoutId(entity);
                info.OwningAuthorId = displayAuthorId;
                SdkContext.ApplyChanges(info);
            }
            else
            {
                // Nothing was found, so a new record is built from the entity and attached to this
                // context.
                info = CreateDisplayInfo(parentIidName, authoredNameId, displayAuthorId, entity);
            }

            // The guard is needed because a cache hit reaches this point with the key already
            // present, and Add would throw on a duplicate.
            if(!_sharedDisplayTypeName.ContainsKey(key))
                _sharedDisplayTypeName.Add(key, info);
            return info;
        }

        /// <summary>
        /// Copies the entity's properties except its id, sets the parent link and author, and sets
        /// AbsObjId to -1. It then draws a fresh id with SetNextID before attaching the record
        /// through ApplyChanges.
        /// </summary>
        private DisplayInfo CreateDisplayInfo( string parentIidName, int authoredNameId, int displayAuthorId, CallemexEntity entity)
        {
            DisplayInfo newInfo = new DisplayInfo();
            newInfo.ClonePropertyValuesWithoutId(entity);
            newInfo.ParentIid = parentIidName;
            newInfo.ParentId = authoredNameId;
            newInfo.AbsObjId = -1;
            newInfo.OwningAuthorId = displayAuthorId;
            SetNextID(newInfo);
            ApplyChanges(newInfo);
            return newInfo;
        }

        /// <summary>
        /// An unknown seismic type id yields Undefined instead of throwing.
        /// </summary>
        public ZDomainType GetZDomainType(int seismicTypeId)
        {
            SeismicType seismicTypeName = SeismicTypeSet.Where(n => n.Id == seismicTypeId).FirstOrDefault();
            if (seismicTypeName == null)
            {
                return ZDomainType.Undefined;
            }
            if (seismicTypeName.ZType == (int)SeismicBrowserType.TWT)
            {
                return ZDomainType.Time;
            }
            else if (seismicTypeName.ZType == (int)SeismicBrowserType.DepthKB)
            {
                return ZDomainType.Depth;
            }
            else
            {
                // Any ZType other than TWT or DepthKB is cast straight to ZDomainType, so its
                // numeric value must line up with that enum.
                return (ZDomainType)seismicTypeName.ZType;
            }
        }

        public SharedName GetName(string name, string abbrev, string namespaceName)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.GetName(name,abbrev,namespaceName);
            }
            SharedName names;
            // The key is namespace plus name, for example "LogData:GR", so the same name in two
            // namespaces gets two entries.
            string key = namespaceName + ":" + name;
            if (_sharedName.ContainsKey(key))
            {
                names = _sharedName[key];
                // A blank abbrev never overwrites the stored one. StartTracking comes before the
                // assignment so the new abbreviation is recorded as a modification.
                if ((!string.IsNullOrWhiteSpace(abbrev)) && (string.CompareOrdinal(names.Abbreviation, abbrev) != 0))
                {
                    names.StartTracking();
                    names.Abbreviation = abbrev;
                }
            }
            else
            {
                var obj = GetSharedName(name, namespaceName);
                if(!obj.IsNull())
                {
                    names = obj;
                    if ((!string.IsNullOrWhiteSpace(abbrev)) && (string.CompareOrdinal(names.Abbreviation, abbrev) != 0))
                    {
                        names.StartTracking();
                        names.Abbreviation = abbrev;
                    }
                }
                else
                {
                    // No pending or stored name exists, so a new one is created. Its TypeIdValue
                    // starts at -1, which FindOrCreateLogName treats as "no type yet".
                    names = CreateSharedName(namespaceName, name, abbrev);
                }
                // The indexer is used instead of Add, so assigning a key that is already present
                // cannot throw.
                _sharedName[key] = names;
            }
            return names;
        }

        private SharedName GetSharedName(string name, string namespaceName)
        {
            // Pending entities (Unchanged, Added or Modified) are searched first, so a namespace
            // created earlier in the same unit of work is found before anything has been saved.
            var nameSpaceEntity = SdkContext.GetObjectStateEntries((System.Data.EntityState.Unchanged | System.Data.EntityState.Added | System.Data.EntityState.Modified).GetObjectState()).Where(x => x.GetType() == typeof(Namespace)).Select(x => x as Namespace).Where(x => x.Name.Equals(namespaceName)).FirstOrDefault();
            if (nameSpaceEntity.IsNull())
            {
                nameSpaceEntity = NamespaceSet.Where(n => n.Name.Equals(namespaceName)).FirstOrDefault();
            }
            
            SharedName name_found = null;
            if (nameSpaceEntity.IsNotNull())
            {
                // A pending name must match both the namespace id and the name.
                name_found = SdkContext.GetObjectStateEntries((System.Data.EntityState.Unchanged | System.Data.EntityState.Added | System.Data.EntityState.Modified).GetObjectState()).Where(x => x.GetType() == typeof(SharedName)).Select(x => x as SharedName).Where(x => x.NamespaceId.Equals(nameSpaceEntity.Id) && x.Name.Equals(name)).FirstOrDefault();
            }
            if(name_found.IsNull())
            {
                // The store query filters on the namespace name through the navigation property,
                // so it runs even when no namespace entity was found above.
                name_found = SharedNameSet.Where(n => n.Name.Equals(name) && n.Namespace.Name.Equals(namespaceName)).FirstOrDefault();
            }
            return name_found; 
        }

        public SharedName GetName(string name, string abbrev, string namespaceName,
             string namespaceType, string namespaceSubtype)
        {
	   // Only Added entries are checked among pending entities before the store is queried.
	   var ns = SdkContext.GetObjectStateEntries(Callemex.Data.Objects.ObjectState.Added).OfType<Namespace>().FirstOrDefault(n => n.Name == namespaceName)
                ?? NamespaceSet.Where(n => n.Name == namespaceName).FirstOrDefault();
            if (ns == null)
            {
                // The created namespace is not kept here. The GetName call below finds it among
                // the pending entries through GetSharedName, and that is how a name in a brand-new
                // namespace gets linked.
                CreateNamespace(namespaceName, namespaceType, namespaceSubtype);
            }

            return GetName(name, abbrev, namespaceName);
        }

        public Namespace CreateNamespace(string namespaceName, string namespaceType, string namespaceSubtype)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.CreateNamespace(namespaceName, namespaceType, namespaceSubtype);
            }
            var newContext = new Namespace();
            newContext.Name = namespaceName;
            newContext.Type = namespaceType;
            newContext.SubType = namespaceSubtype;
            // The id is assigned before AddObject, so the namespace can be referenced by
            // FindNamespaceId immediately.
            SetNextID(newContext);
            this.AddObject(newContext.EntitySetName, newContext);
            return newContext;
        }

        public SharedName CreateSharedName(string namespaceName, string name, string abbrev)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.CreateSharedName(namespaceName, name, abbrev);
            }
            var newContext = new SharedName();

            newContext.Abbreviation = abbrev;
            newContext.Name = name;
            // -1 marks a name that has no log type assigned yet.
            newContext.TypeIdValue = -1;
            // This becomes -1 when the namespace is neither pending nor stored.
            newContext.NamespaceId = FindNamespaceId(namespaceName);


            SetNextID(newContext);
            this.AddObject(newContext.EntitySetName, newContext);

            return newContext;
        }

        public AuthoredName GetAuthoredName(string name, string abbrev, string namespaceName, int authorId)
        {
            // Delegates with creation enabled, so this overload creates a missing name.
            return GetAuthoredName(name, abbrev, namespaceName, authorId, true);
        }

        public AuthoredName GetAuthoredName(string name, string abbrev, string namespaceName, int authorId, bool bCreateIfNotExist)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.GetAuthoredName(name, abbrev, namespaceName, authorId, bCreateIfNotExist);
            }
            AuthoredName names = null;
            // The key uses authorId as passed, before a non-positive id is replaced by
            // CurrentAuthorId below. A call with 0 is therefore cached under a key ending in ":0",
            // not under the current author's id.
            string key = namespaceName + ":" + name + ":" + authorId;
            if (_authoredName.ContainsKey(key))
            {
                names = _authoredName[key];
                if((!string.IsNullOrWhiteSpace(abbrev)) && (string.CompareOrdinal(names.Abbreviation,abbrev) != 0))
                {
                    names.StartTracking();
                    names.Abbreviation = abbrev;
                }
            }
            else
            {
                authorId = authorId > 0 ? authorId : CurrentAuthorId;
                Namespace nameSpaceObject = GetNameSpace(namespaceName);
                AuthoredName name_found = null;
                if (nameSpaceObject != null)
                {
                    // Stored names are matched by the namespace's Type and SubType pair, not by
                    // its name, together with the name and owning author.
                    name_found = AuthoredNameSet.Where(n => n.Name.Equals(name) && n.Namespace.Type.Equals(nameSpaceObject.Type)
                              && n.Namespace.SubType.Equals(nameSpaceObject.SubType) && n.OwningAuthorId == authorId).FirstOrDefault();
                }

                if (!name_found.IsNull())
                {
                    names = name_found;
                    if ((!string.IsNullOrWhiteSpace(abbrev)) && (string.CompareOrdinal(names.Abbreviation, abbrev) != 0))
                    {
                        names.StartTracking();
                        names.Abbreviation = abbrev;
                    }   
                    this._authoredName[key] = names;
                }
                else
                {
                    // When creation is disabled and nothing matched, the method returns null.
                    if (bCreateIfNotExist)
                    {
                        // A blank abbrev falls back to the name, so name "F1" with abbrev "" is
                        // stored with abbreviation "F1".
                        names = CreateAuthoredName(namespaceName, name, string.IsNullOrWhiteSpace(abbrev) ? name : abbrev, authorId);
                        _authoredName[key] = names;
                    }
                }               
            }

            return names;
        }

        public AuthoredName CreateAuthoredName(string namespaceName, string name, string abbrev, int authorId)
        {
            // Uses the defaults: id -1 (draw a new one), an empty description, typeId -1 and
            // symbolId -1.
            return CreateAuthoredName(-1, namespaceName, name, abbrev, authorId, string.Empty, -1, -1);
        }

        public AuthoredName CreateAuthoredName(int Id, string namespaceName, string name, string abbrev, int authorId)
        {
            return CreateAuthoredName(Id, namespaceName, name, abbrev, authorId, string.Empty, -1, -1);
        }

        public AuthoredName CreateAuthoredName(int Id, string namespaceName, string name, string abbrev, int authorId, string description, int? typeId, int symbolId)
        {
            // An explicit id is refused with DuplicatePrimaryKeyException if a name with the same
            // namespace, name and author already exists. The lookup passes false, so the check
            // itself creates nothing.
            if (Id != -1)
            {
                AuthoredName obj = GetAuthoredName(name, abbrev, namespaceName, authorId, false);
                if (obj.IsNotNull())
                {
                    throw new DuplicatePrimaryKeyException(obj);
                }
            }
            // Resolves the namespace name to its id (-1 if unknown) before building the entity.
            return CreateAuthoredName(Id, FindNamespaceId(namespaceName), name, abbrev, authorId, description, typeId, symbolId);
        }

        public AuthoredName CreateAuthoredName(int Id, int namespaceNameId, string name, string abbrev, int authorId, string description, int? typeId, int symbolId)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.CreateAuthoredName(Id, namespaceNameId, name, abbrev, authorId, description, typeId, symbolId);
            }
            var newContext = new AuthoredName();
            newContext.Abbreviation = abbrev;
            newContext.Name = name;
            newContext.TypeId = typeId;
            newContext.SymbolId = symbolId;
            newContext.OwningAuthorId = authorId;
            newContext.Description = description;
            newContext.NamespaceId = namespaceNameId;
            // -1 requests a generated id; any other value is kept as given.
            if (Id == -1)
            {
                SetNextID(newContext);
            }
            else
            {
                newContext.Id = Id;
            }
            this.AddObject(newContext.EntitySetName, newContext);
            return newContext;
        }

        /// <summary>
        /// Takes into account what we are adding at the moment.
        /// </summary>
        public int FindNamespaceId(string name)
        {
            // Looks among pending namespaces as well as stored ones, and returns -1 when neither
            // holds a match.
            Namespace obj = GetNameSpace(name);
            if (obj == null)
            {
                return -1;
            }
            else
                return obj.Id;
        }

        private Namespace GetNameSpace(string name)
        {
            // Pending Added namespaces take precedence over stored ones.
            Namespace obj = SdkContext.GetObjectStateEntries(Callemex.Data.Objects.ObjectState.Added).OfType<Namespace>().FirstOrDefault(NameSpacePredicate(name));

            if (obj == null)
            {
                obj = this.NamespaceSet.FirstOrDefault(NameSpacePredicate(name));
                if (obj == null)
                {
                    return null;
                }
            }
            else if (!obj.IsIdSet)
            {
                // A pending namespace that has no id yet is given one here, so callers can use its
                // Id as a foreign key straight away.
                SetNextID(obj);
            }
            return obj;
        }

        /// <summary>
        /// Two names are resolved by a fixed Type and SubType pair instead of by Name; every other
        /// name matches Name exactly.
        /// </summary>
        private static Func<Namespace, bool> NameSpacePredicate(string name)
        {
            switch (name)
            {
                case "FormationTop":
                    return n => n.Type == "{70A00036-1D5F-11D1-8BD2-006008A4FABF}" && n.SubType == "{70A00928-1D5F-11D1-8BD2-006008A4FABF}";
                case "FaultCut":
                    return n => n.Type == "{70A00036-1D5F-11D1-8BD2-006008A4FABF}" && n.SubType == "{70A00929-1D5F-11D1-8BD2-006008A4FABF}";
                default:
                    return n => n.Name == name;
            }
        }

        /// <summary>
        /// The name is placed in the "LogData" namespace. If it has no log type yet, it is bound to
        /// the log type named by typeName.
        /// </summary>
        public SharedName FindOrCreateLogName(string name, string abbrev, string typeName)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.FindOrCreateLogName(name, abbrev, typeName);
            }
            // Only name is required; a blank typeName is filled in by guessing from the name.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("String parameter name and typeName cannot be null or empty.");
            }
            if (string.IsNullOrWhiteSpace(typeName))
            {
                typeName = GuessLogTypeFromName(name);
            }

            SharedName sharedName = null;

            sharedName = GetName(name, abbrev, "LogData");

            // A null or negative TypeIdValue means the name has never been linked to a log type.
            // The log type's TypeIdValue is copied onto the name under tracking, so the change is
            // recorded.
            if (sharedName.TypeIdValue == null || sharedName.TypeIdValue.Value < 0)
            {
                var logTypeName = FindOrCreateLogType(typeName);

                sharedName.StartTracking();

                sharedName.TypeIdValue = logTypeName.TypeIdValue;
                this.AddObject(sharedName.EntitySetName, sharedName);
            }

            return sharedName;
        }


        /// <summary>
        /// Same flow as FindOrCreateLogName, but the name lives in the "RasterLogName" namespace.
        /// </summary>
        public SharedName FindOrCreateRasterLogName(string name, string abbrev, string typeName)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.FindOrCreateRasterLogName(name, abbrev, typeName);
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new ArgumentException("String parameter name and typeName cannot be null or empty.");
            }
            if (string.IsNullOrWhiteSpace(typeName))
            {
                typeName = GuessLogTypeFromName(name);
            }


            SharedName sharedName = null;

            sharedName = GetName(name, abbrev, "RasterLogName");
            if (sharedName.TypeIdValue == null || sharedName.TypeIdValue.Value < 0)
            {
                var logTypeName = FindOrCreateLogType(typeName);

                sharedName.StartTracking();

                sharedName.TypeIdValue = logTypeName.TypeIdValue;
                this.AddObject(sharedName.EntitySetName, sharedName);
            }
            return sharedName;
        }

        /// <summary>
        /// Returns the shared name for typeName in the "LogType" namespace. A name that already has
        /// a non-negative TypeIdValue is returned unchanged.
        /// </summary>
        internal SharedName FindOrCreateLogType(string typeName)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.FindOrCreateLogType(typeName);
            }
            SharedName sn = null;

            sn = GetName(typeName, typeName, "LogType");
            if (sn.TypeIdValue != null && sn.TypeIdValue.Value >= 0)
            {
                return sn;
            }

            // LogType shared names can be in 3 different states:
            // - TypeId is not -1 but states is .Unchanged, that means the item was found in the data store
            // - TypeId is not -1 but state is .Added, that means the item was been added as part of this export
            // - TypeId is -1, in which case the item will have been returned from the CreateSharedName method
            if (sn.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Unchanged)
            {
                // A stored, unchanged entry must be marked modified, or the newly assigned
                // TypeIdValue would not be persisted.
                sn.StartTracking();
                sn.MarkAsModified();
            }

            // The next id is one above the largest stored in "LogType", with 100 as the lowest
            // allowed value. For example, a maximum of 42 gives 43, which is raised to 100, while
            // a maximum of 150 gives 151.
            sn.TypeIdValue = SharedNameSet.Where(n => n.Namespace.Name.Equals("LogType")).Max(n => n.TypeIdValue) + 1;
            if (sn.TypeIdValue < 100)
            {
                sn.TypeIdValue = 100;
            }

            return sn;
        }
        /*
"0","None"
"1","Acoustic"
"2","Density"
"3","Resistivity"
"4","Utility"
"5","Association"
"6","Porosity"
"7","SeismicAttribute"
"8","Velocity"
"9","Internal"
"10","Undefined"
"11","Raster"
         * */
        internal static string GuessLogTypeFromName(string name)
        {
            // Matching is by prefix on the upper-cased name, so "rt_deep" is treated as "RT_DEEP".
            string upperName = name.ToUpperInvariant();
            LogDataType type = LogDataType.None;

            // The branches are tested in order and the first prefix that matches wins. For
            // example, "DT24" gives Sonic and "RHOB" gives Density, while an unmatched name gives
            // "None".
            if (upperName.StartsWith("RT") || upperName.StartsWith("LN") || upperName.StartsWith("ILM") || upperName.StartsWith("ILD"))
            {
                type = LogDataType.Resistivity;
            }
            else if (upperName.StartsWith("AC") || upperName.StartsWith("SON") || upperName.StartsWith("DT") || upperName.StartsWith("LSS"))
            {
                type = LogDataType.Sonic;
            }
            else if (upperName.StartsWith("VEL"))
            {
                type = LogDataType.Velocity;
            }
            else if (upperName.StartsWith("RHOB") || upperName.StartsWith("DEN"))
            {
                type = LogDataType.Density;
            }
            else if (upperName.StartsWith("POR"))
            {
                type = LogDataType.Porosity;
            }
            return type.ToString();
        }

        /// <summary>
        /// This is an authored name in the "FaultPolyline" namespace, created if missing.
        /// </summary>
        public AuthoredName FindOrCreateFaultPolylineName(string name, string abbrev, int authorId)
        {
            var sdkContext = SdkContext as SdkContext;
            if (sdkContext.IsNotNull())
            {
                return sdkContext.FindOrCreateAuthoredName(name, abbrev, "FaultPolyline", authorId);
            }
            return GetAuthoredName(name, abbrev, "FaultPolyline", authorId);
        }

        /// <summary>
        /// Looks a seismic type up by name, checking the cache first and then the store.
        /// </summary>
        internal SeismicType GetSeismicType(string name, ZDomainType type)
        {
            SeismicType obj;

            if (_seismicTypeName.ContainsKey(name))
            {
                obj = _seismicTypeName[name];
                // A cached or stored type whose ZType differs from the requested domain throws
                // ArgumentException. For example, "Stack" stored as Time but requested as Depth
                // throws.
                if (obj.ZType != (int)type)
                {
                    throw new ArgumentException("type");
                }
            }
            else
            {
                var seismicType = SeismicTypeSet.Where(n => n.Name.Equals(name)).FirstOrDefault();
                if (!seismicType.IsNull())
                {
                    obj = seismicType;
                    if (obj.ZType != (int)type)
                    {
                        throw new ArgumentException("type");
                    }
                }
                else
                {
                    // The new instance is cached under its name, so later calls with that name
                    // reuse it.
                    obj = CreateSeismicType(name, type);
                }
                _seismicTypeName[name] = obj;
            }
            return obj;
        }



        /// <summary>
        /// Builds a new SeismicType. Nothing here adds it to the context or assigns it an id.
        /// </summary>
        internal SeismicType CreateSeismicType(string name, ZDomainType type)
        {
            return new SeismicType
            {
                Name = name,
                ZType = (int)type
            };
        }

        /// <summary>
        /// Converts the EntityState flags to ObjectState and returns the matching pending entries
        /// as a materialized list. Each entry is converted with `as`, so anything that is not a
        /// CallemexEntity becomes null.
        /// </summary>
        public IEnumerable<CallemexEntity> GetObjectStateEntries(System.Data.EntityState state)
        {
            return this.SdkContext.GetObjectStateEntries(state.GetObjectState()).Select(b => b as CallemexEntity).ToList();
        }
    }
}

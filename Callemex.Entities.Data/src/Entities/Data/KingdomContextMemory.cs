/*
 * An in-memory object context that finds or creates naming entities: namespaces, shared names,
 * authored names, log names and log types. Shared and authored names are cached in the _sharedName
 * and _authoredName dictionaries under a composite string key, so a repeated lookup returns the
 * cached entity without querying an entity set. A lookup checks the cache first, then the entity
 * set, and only then calls a Create method. Each Create method gets an Id through SetNextID, which
 * delegates to Common, and registers the entity with AddObject. The log-name methods build on
 * GetName and FindOrCreateLogType, give a name a TypeIdValue while it is still -1, and call
 * SaveChanges when the result is Added or Modified.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Common;
using System.Collections;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Callemex;
using Callemex.Data;
using Callemex.Data.Objects;
using Callemex.ServiceModel;
using Callemex.Basics;
using Callemex.Entities;
using Callemex.Entities.Files;
using Callemex.IO;

namespace Callemex.Entities.Data
{
    internal partial class KingdomContextMemory : MemoryObjectContext, IKingdomContext, IFileContext
    {
        #region Public Methods

        /// <summary>
        /// Creates the DisplayInfo from the gathered information.
        /// </summary>
        private DisplayInfo CreateDisplayInfo(string parentIidName, int authoredNameId, int displayAuthorId, CallemexEntity entity)
        {
            // Property values are copied from entity but its Id is left out, so SetNextID below
            // assigns a fresh Id instead of reusing the source entity's Id.
            DisplayInfo diRet = new DisplayInfo();
            diRet.ClonePropertyValuesWithoutId(entity);
            diRet.ParentIid = parentIidName;
            diRet.ParentId = authoredNameId;
            diRet.AbsObjId = -1;
            diRet.OwningAuthorId = displayAuthorId;
            this.SetNextID(diRet);
            // The new DisplayInfo is registered through ApplyChanges, which wraps this context in
            // an ObjectContextWrapper, rather than through AddObject as the other create methods
            // here do.
            this.ApplyChanges(diRet);
            return diRet;
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="GetZDomainType"]/Docs/*'/>
        public Callemex.ZDomainType GetZDomainType(int seismicTypeId)
        {
            // With no SeismicType of this Id the result is UnknownZDomain. Otherwise the stored
            // TimeType and DepthType values map to TimeZDomain and DepthZDomain, and any other
            // ZType is cast directly to ZDomainType and returned as that value.
            SeismicType seisType = SeismicTypeSet.FirstOrDefault(n => n.Id == seismicTypeId);
            if (seisType == null)
                return Callemex.ZDomainType.UnknownZDomain;

            if (seisType.ZType == (int)Callemex.ZDomainType.TimeType)
                return Callemex.ZDomainType.TimeZDomain;
            if (seisType.ZType == (int)Callemex.ZDomainType.DepthType)
                return Callemex.ZDomainType.DepthZDomain;

            return (Callemex.ZDomainType)seisType.ZType;
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="GetName(string, string, string)"]/Docs/*'/>
        public SharedName GetName(string name, string abbrev, string namespaceName)
        {
            SharedName sharedName = null;

            string abbreviation = abbrev;
            // A null, empty or whitespace abbreviation falls back to the name, so name "GR" with
            // abbrev null resolves to abbreviation "GR".
            if (string.IsNullOrWhiteSpace(abbreviation))
                abbreviation = name;
            // The key joins namespace and name with a colon: namespace "Ns" and name "GR" give
            // "Ns:GR". The abbreviation is not part of the key, so calls that differ only in
            // abbreviation return the same entity.
            string key = namespaceName + ":" + name;
            if (_sharedName.ContainsKey(key))
            {
                sharedName = _sharedName[key];
                // On a cache hit with a different abbreviation, the abbreviation is overwritten
                // and the entity is handed to AddObject again.
                if (string.CompareOrdinal(sharedName.Abbreviation, abbreviation) != 0)
                {
                    sharedName.Abbreviation = abbreviation;
                    this.AddObject(sharedName.EntitySetName, sharedName);
                }
            }
            else
            {
                // On a cache miss the set is searched by both the name and the name of the
                // entity's Namespace, so the same name in two namespaces gives two distinct
                // entities.
                SharedName existingSharedName = SharedNameSet.Where(n => n.Name.Equals(name) && n.Namespace.Name.Equals(namespaceName)).FirstOrDefault();
                if (existingSharedName != null && existingSharedName.IsNotNull())
                {
                    sharedName = existingSharedName;
                    if (string.CompareOrdinal(sharedName.Abbreviation, abbreviation) != 0)
                    {
                        // A stored entity is marked modified before its abbreviation changes, so
                        // the change goes out with the next save. Unlike the cache-hit path, this
                        // path does not call AddObject.
                        sharedName.StartTracking().MarkAsModified();
                        sharedName.Abbreviation = abbreviation;
                    }
                }
                else
                {
                    // A newly created name takes the resolved abbreviation, and its
                    // TypeIdValue starts at -1.
                    sharedName = this.CreateSharedName(namespaceName, name, abbreviation);
                }
                // Found and newly created entities are both cached here, so the next call with
                // this namespace and name skips the query.
                _sharedName[key] = sharedName;
            }

            return sharedName;
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="GetName(string, string, string,string,string)"]/Docs/*'/>
        public SharedName GetName(string name, string abbrev, string namespaceName, string namespaceType, string namespaceSubtype)
        {
            // The namespace is created only when no NamespaceSet entry has this name.
            // CreateNamespace's result is not kept, because the three-argument GetName reaches it
            // again by name: CreateSharedName calls FindNamespaceId, which searches added entries
            // first.
            Namespace nameSpace = NamespaceSet.Where(n => n.Name == namespaceName).FirstOrDefault();
            if (nameSpace == null)
            {
                CreateNamespace(namespaceName, namespaceType, namespaceSubtype);
            }

            return GetName(name, abbrev, namespaceName);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="CreateNamespace"]/Docs/*'/>
        public Namespace CreateNamespace(string namespaceName, string namespaceType, string namespaceSubtype)
        {
            // No check for an existing namespace of the same name is made here; the five-argument
            // GetName checks before calling. Type and subtype are stored exactly as passed.
            Namespace nameSpace = new Namespace();
            nameSpace.Name = namespaceName;
            nameSpace.Type = namespaceType;
            nameSpace.SubType = namespaceSubtype;
            // The Id is assigned before AddObject, so the namespace already has its Id when it is
            // registered.
            this.SetNextID(nameSpace);
            this.AddObject(nameSpace.EntitySetName, nameSpace);
            return nameSpace;
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="CreateSharedName(string,string,string)"]/Docs/*'/>
        public SharedName CreateSharedName(string namespaceName, string name, string abbrev)
        {
            SharedName rSName = new SharedName();
            rSName.Abbreviation = abbrev;
            rSName.Name = name;
            // A TypeIdValue of -1 marks a name as not yet typed. FindOrCreateLogName,
            // FindOrCreateRasterLogName and FindOrCreateLogType test for -1 to decide whether to
            // assign a type.
            rSName.TypeIdValue = -1;
            // FindNamespaceId returns -1 when no added or stored namespace has this name. The
            // shared name is still created, with that -1 as its NamespaceId.
            rSName.NamespaceId = this.FindNamespaceId(namespaceName);
            this.SetNextID(rSName);
            this.AddObject(rSName.EntitySetName, rSName);
            return rSName;
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="GetAuthoredName(string, string, string, int)"]/Docs/*'/>
        public AuthoredName GetAuthoredName(string name, string abbrev, string namespaceName, int authorId)
        {
            // Passes true for bCreateIfNotExist, so a missing authored name is created rather than
            // returned as null.
            return this.GetAuthoredName(name, abbrev, namespaceName, authorId, true);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="GetAuthoredName(string, string, string, int, bool)"]/Docs/*'/>
        public AuthoredName GetAuthoredName(string name, string abbrev, string namespaceName, int authorId, bool bCreateIfNotExist)
        {
            AuthoredName authoredName = null;

            string abbreviation = abbrev;
            if (string.IsNullOrWhiteSpace(abbreviation))
                abbreviation = name;
            // The author Id is added to the key: namespace "FaultPolyline", name "F1" and author 7
            // give "FaultPolyline:F1:7". Each author therefore gets a separate cached entity for
            // the same name.
            string key = namespaceName + ":" + name + ":" + authorId;
            if (_authoredName.ContainsKey(key))
            {
                authoredName = _authoredName[key];
                // As in GetName, a cached entity with a different abbreviation is updated in place
                // and handed to AddObject again.
                if (string.CompareOrdinal(authoredName.Abbreviation, abbreviation) != 0)
                {
                    authoredName.Abbreviation = abbreviation;
                    this.AddObject(authoredName.EntitySetName, authoredName);
                }
            }
            else
            {
                // find existing name in DB
                AuthoredName existingAuthoredName = AuthoredNameSet
                    .Where(n => n.Name.Equals(name) && n.Namespace.Name.Equals(namespaceName) && n.OwningAuthorId == authorId).FirstOrDefault();
                // Unlike GetName, a stored entity whose abbreviation changed is both marked
                // modified and handed to AddObject. The found entity is cached in either case.
                if (existingAuthoredName.IsNotNull())
                {
                    authoredName = existingAuthoredName;
                    if (string.CompareOrdinal(authoredName.Abbreviation, abbreviation) != 0)
                    {
                        authoredName.StartTracking().MarkAsModified();
                        authoredName.Abbreviation = abbreviation;
                        this.AddObject(authoredName.EntitySetName, authoredName);
                    }
                    _authoredName[key] = authoredName;
                }
                else if (bCreateIfNotExist)
                {
                    // Reached only when creation is allowed. The abbreviation argument repeats the
                    // blank-to-name fallback applied above, and the new entity is cached under the
                    // same key.
                    authoredName = this.CreateAuthoredName(namespaceName,
                        name, (String.IsNullOrWhiteSpace(abbrev) ? name : abbrev), authorId);
                    _authoredName[key] = authoredName;
                }
            }

            // Null is returned only when bCreateIfNotExist is false and neither the cache nor
            // AuthoredNameSet holds the name. The explicit-Id CreateAuthoredName overload relies
            // on this to detect duplicates.
            return authoredName;
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="CreateAuthoredName(string,string,string,int)"]/Docs/*'/>
        public AuthoredName CreateAuthoredName(string namespaceName, string name, string abbrev, int authorId)
        {
            // The defaults are Id -1, an empty description, typeId -1 and symbolId -1. The -1 Id
            // makes the final overload allocate an Id with SetNextID.
            return this.CreateAuthoredName(-1, namespaceName, name, abbrev, authorId, string.Empty, -1, -1);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="CreateAuthoredName(int,string,string,string,int)"]/Docs/*'/>
        public AuthoredName CreateAuthoredName(Int32 Id, string namespaceName, string name, string abbrev, int authorId)
        {
            // The Id argument is passed on; -1 means a fresh Id is generated.
            return this.CreateAuthoredName(Id, namespaceName, name, abbrev, authorId, string.Empty, -1, -1);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="CreateAuthoredName(int,string,string,string,int,string,int,int)"]/Docs/*'/>
        public AuthoredName CreateAuthoredName(Int32 Id, string namespaceName, string name, string abbrev, int authorId, string description, Int32? typeId, int symbolId)
        {
            // Only a caller-supplied Id triggers the duplicate check. The lookup passes false for
            // bCreateIfNotExist so it cannot create the very name it is testing for. A match on
            // namespace, name and author throws DuplicatePrimaryKeyException carrying the existing
            // entity.
            if (Id != -1)
            {
                AuthoredName existingName = this.GetAuthoredName(name, abbrev, namespaceName, authorId, false);
                if (existingName.IsNotNull())
                {
                    throw new DuplicatePrimaryKeyException(existingName);
                }
            }

            // The namespace is resolved by name here. An unknown name gives -1, which is stored
            // unchanged as the NamespaceId.
            return this.CreateAuthoredName(Id, this.FindNamespaceId(namespaceName), name, abbrev, authorId, description, typeId, symbolId);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="CreateAuthoredName(int,int,string,string,int,string,int,int)"]/Docs/*'/>
        public AuthoredName CreateAuthoredName(Int32 Id, Int32 namespaceNameId, string name, string abbrev, int authorId, string description, Int32? typeId, int symbolId)
        {
            // The arguments are copied without validation; typeId may be null and is stored as
            // null.
            AuthoredName CreateAuthoredName = new AuthoredName();
            CreateAuthoredName.Abbreviation = abbrev;
            CreateAuthoredName.Name = name;
            CreateAuthoredName.TypeId = typeId;
            CreateAuthoredName.SymbolId = symbolId;
            CreateAuthoredName.OwningAuthorId = authorId;
            CreateAuthoredName.Description = description;
            // do not create a new namespace if one doesn't exist
            CreateAuthoredName.NamespaceId = namespaceNameId;
            // -1 asks for a generated Id. Any other value is used as the entity's Id as given,
            // after the duplicate check in the calling overload.
            if (Id == -1)
                this.SetNextID(CreateAuthoredName);
            else
                CreateAuthoredName.Id = Id;
            
            // The entity is registered only after its Id is set, so it is added with its final Id.
            this.AddObject(CreateAuthoredName.EntitySetName, CreateAuthoredName);
            
            return CreateAuthoredName;

        }

        /// <include file='Comments.xml' path='Comments/Method[@name="FindNamespaceId"]/Docs/*'/>
        public int FindNamespaceId(string name)
        {
            /// <summary>
            /// Embedded Lambda expressions are translated to Expression trees, however, the
            /// data in question is available locally.
            /// </summary>
            Namespace rNameSpace = this.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added)
                .Select(n => n.Entity).OfType<Namespace>().Where(n => n.Name == name).FirstOrDefault();

            // Namespaces in the Added state are searched first, so one created earlier in this
            // context, for example by the five-argument GetName, is found by name before
            // NamespaceSet is queried.
            if (rNameSpace == null) // look in the db and if it still doesn't exist, then it doesn't exist.
            {
                rNameSpace = NamespaceSet.Where(n => n.Name == name).FirstOrDefault();
                if (rNameSpace == null)
                    return -1;
            }
            else if (!rNameSpace.IsIdSet)
                this.SetNextID(rNameSpace);

            // A namespace found among added entries with IsIdSet false gets an Id through
            // SetNextID before its Id is returned. -1 is returned only when neither source has the
            // name.
            return rNameSpace.Id;
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="FindOrCreateLogName"]/Docs/*'/>
        public SharedName FindOrCreateLogName(string name, string abbrev, string typeName)
        {
            // A blank name throws ArgumentException. A blank typeName does not throw; it is
            // replaced below by GuessLogTypeFromName.
            if ((string.IsNullOrWhiteSpace(name)))
                throw new ArgumentException("String parameter name and typeName cannot be null or empty.");

            if (string.IsNullOrWhiteSpace(typeName))
            {
                // For example, name "RHOB_1" with no typeName gives "Density".
                typeName = GuessLogTypeFromName(name);
            }

            SharedName sn = null;

            // The name is looked up or created in the namespace held by _logDataNameSpace. A blank
            // abbrev falls back to the name inside GetName.
            sn = GetName(name, abbrev, _logDataNameSpace);

            // -1 means the name has no log type yet, since CreateSharedName starts new names at
            // -1. The log type's TypeIdValue is copied onto the name, so names of one type share
            // that value. A name that already has a type keeps it even when typeName differs.
            if (sn.TypeIdValue == -1)
            {
                SharedName logType = FindOrCreateLogType(typeName);
                logType.StartTracking().MarkAsModified();
                sn.TypeIdValue = logType.TypeIdValue;
                // The typed name is handed to AddObject again after its TypeIdValue changes.
                this.AddObject(sn.EntitySetName, sn);
            }

            // If we are the transaction object we need to save our 
            // reserved id increment to the database. Also only on updated or new items.
            if (sn.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified ||
                sn.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added)
            {
                // SaveChanges runs only when the name is Added or Modified. An unchanged name that
                // is already typed returns without saving.
                SaveChanges();
            }

            return sn;
        }

        /// <summary>
        /// This finds an existing raster log name or creates a new one
        /// </summary>
        public SharedName FindOrCreateRasterLogName(string name, string abbrev, string typeName)
        {
            if ((string.IsNullOrWhiteSpace(name)))
                throw new ArgumentException("String parameter name and typeName cannot be null or empty.");

            if (string.IsNullOrWhiteSpace(typeName))
            {
                typeName = GuessLogTypeFromName(name);
            }

            SharedName sn = null;

            // The flow matches FindOrCreateLogName, but the names go to the fixed "RasterLogName"
            // namespace. A raster log and a log with the same name are therefore separate
            // SharedName entities, while both share log types through FindOrCreateLogType.
            sn = GetName(name, abbrev, "RasterLogName");

            if (sn.TypeIdValue == -1)
            {
                SharedName logType = FindOrCreateLogType(typeName);
                logType.StartTracking().MarkAsModified();
                sn.TypeIdValue = logType.TypeIdValue;
                this.AddObject(sn.EntitySetName, sn);
            }

            // If we are the transaction object we need to save our 
            // reserved id increment to the database.
            if (sn.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified ||
                sn.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added)
            {
                // Saves only for the Added or Modified state, the same rule as
                // FindOrCreateLogName.
                SaveChanges();
            }

            return sn;
        }

        /// <summary>
        ///  FIndOrCreateLogType builds on the SharedName's TypedIdValue field.
        ///  SharedNames are typeless, and so the typeIdValue gives us a way to type our names.
        /// </summary>
        /// <param name="typeName">Name of a log type</param>
        /// <returns>SharedName to the found or created log type.</returns>
       
        internal SharedName FindOrCreateLogType(string typeName)
        {
            SharedName sharedName = null;

            // The type name also serves as its own abbreviation, and types live in the namespace
            // held by _logTypeNameSpace.
            sharedName = GetName(typeName, typeName, _logTypeNameSpace);

            // Search for the matching type name.
            // and create it - an runtime-defined enumeration.
            if (sharedName.TypeIdValue == -1)
            {
                /// <summary>
                /// Set this name as modified so it is properly saved.
                /// </summary>
                if (sharedName.ChangeTracker.State == ObjectState.Unchanged)
                {
                    // An unchanged entity is marked modified so that the new TypeIdValue is
                    // included in the save below. An entity that was just added is already pending
                    // as new.
                    sharedName.StartTracking().MarkAsModified();
                    
                }

                // The next type value is one more than the largest TypeIdValue in the log type
                // namespace, with a floor of 100. For example, existing values 100 and 104 give
                // 105. If every value there is still -1, the result is 0, which is raised to 100.
                sharedName.TypeIdValue = this.SharedNameSet.Where(n => n.Namespace.Name.Equals(_logTypeNameSpace)).Max(n => n.TypeIdValue) + 1;
                if (sharedName.TypeIdValue < 100)
                {
                    sharedName.TypeIdValue = 100;
                }
            }

            // If we are the transaction object we need to save our 
            // reserved id increment to the database.
            if (sharedName.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Modified ||
                sharedName.ChangeTracker.State == Callemex.Data.Objects.ObjectState.Added)
            {
                // The type is saved when Added or Modified, so a newly assigned TypeIdValue goes
                // out with the save before the log-name methods copy it onto names.
                SaveChanges();
            }

            return sharedName;
        }

        /// <summary>
        /// GuessLogTypeFromName attempts to determine the associated log type from the given name.
        /// </summary>
        /// <param name="name">Name of a log</param>
        /// <returns>A string that best represents the type of data </returns>
        internal static string GuessLogTypeFromName(string name)
        {
            // Matching checks upper-cased prefixes in a fixed order, and the first match wins.
            // "rt_deep" becomes "RT_DEEP" and maps to Resistivity, "DTC" to Sonic, "VELINT" to
            // VelocityCalc and "DENS" to Density. "GR" matches nothing and gives NoType.
            string upper = name.ToUpperInvariant();
            Callemex.LogDataType eType = LogDataType.NoType;

            if (upper.StartsWith("RT") || upper.StartsWith("LN") || upper.StartsWith("ILM") ||
                upper.StartsWith("ILD"))
            {
                eType = LogDataType.Resistivity;
            }
            else if (upper.StartsWith("AC") || upper.StartsWith("SON") || upper.StartsWith("DT") ||
                     upper.StartsWith("LSS"))
            {
                eType = LogDataType.Sonic;
            }
            else if (upper.StartsWith("VEL"))
            {
                eType = LogDataType.VelocityCalc;
            }
            else if (upper.StartsWith("RHOB") || upper.StartsWith("DEN"))
            {
                eType = LogDataType.Density;
            }
            else if (upper.StartsWith("POR"))
            {
                eType = LogDataType.Porosity;
            }

            // The enum member's name is returned as text, so FindOrCreateLogType finds or creates
            // a log type named, for example, "Sonic".
            return eType.ToString();
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="FindOrCreateFaultPolylineName"]/Docs/*'/>
        public AuthoredName FindOrCreateFaultPolylineName(string name, string abbrev, int authorId)
        {
            // When SdkContext is an SdkContext, the lookup is delegated to its
            // FindOrCreateAuthoredName in the "FaultPolyline" namespace. Otherwise the local
            // GetAuthoredName is used, which creates a missing name.
            SdkContext context = this.SdkContext as SdkContext;
            if (context != null)
                return context.FindOrCreateAuthoredName(name, abbrev, "FaultPolyline", authorId);
            return this.GetAuthoredName(name, abbrev, "FaultPolyline", authorId);
            
        }

        
        #endregion

        /// <include file='Comments.xml' path='Comments/Method[@name="GetObjectStateEntries"]/Docs/*'/>
       public IEnumerable<CallemexEntity> GetObjectStateEntries(System.Data.EntityState state)
        {
            // Returns a new empty list for any state; none of this context's entries are included.
            return new List<CallemexEntity>();
        }

        internal ICommonContext Common
        {
            get
            {
                // _common supplies the Id allocation used by SetNextID and ReserveRangeOfIds.
                return _common;
            }
        }

        public string AuthorDirectory { get; set; }

        public string TksxFile { get; set; }

        public int CurrentAuthorId { get; set; }

        public string CurrentAuthorName { get; set; }

        internal bool BulkSave
        {
            get
            {
                return _bulkSave;
            }
            set
            {
                _bulkSave = value;
                
            }
        }

        public bool UnitTestMode
        {
            get
            {
                return _unitTestMode;
            }
            set
            {
                _unitTestMode = value;
            }
        }
        /// <include file='Comments.xml' path='Comments/Method[@name="GetObjectSetList"]/Docs/*'/>
        public Collection<Object> GetObjectSetList()
        {
	        // Builds a new collection of the listed entity sets on each call, in the order written
	        // here. Callers that walk the sets through this list see only the sets included in it.
	        return new Collection<Object>
	        { 
		        this.TBottomLocationSet, 
		        this.TTestAofSet, 
		        this.TTestAof4ptSet, 
		        this.TLogNameAliasSet, 
		        this.LogAliasSet, 
		        this.LogNameAliasSet, 
		        this.BoreholeSet, 
		        this.SharedNameSet, 
		        this.NamespaceSet, 
		        this.ProductionVolumeCumulativeSet, 
		        this.WellSet, 
		        this.ForecastSet, 
		        this.ForecastSegmentSet, 
		        this.VolumeSet, 
		        this.VolumePolygonSet, 
		        this.VolumeLayerResultSet, 
		        this.VolumeLayerPropertySet, 
		        this.VolumeLayerSet, 
		        this.EcoCaseSet, 
		        this.EcoScenarioSet, 
		        this.EcoProductPriceSet, 
		        this.ObjectLinkSet, 
		        this.ProductionEntitySet, 
		        this.ProducingFieldSet, 
		        this.SymbolSet, 
		        this.AuditUserSet, 
		        this.EcoAmountConstraintSet, 
		        this.EcoCapexSet, 
		        this.EcoCapexAmortizeSet, 
		        this.EcoCapexDepreciateSet, 
		        this.EcoInterestConstraintSet, 
		        this.EcoOpexSet, 
		        this.EcoProductInterestSet, 
		        this.EcoProductProductionSet, 
		        this.EcoScenarioResultSet, 
		        this.EcoTaxSet, 
		        this.EcoTaxConstraintSet, 
		        this.WellVisSet, 
		        this.SurveySet, 
		        this.SurveyData2DSet, 
		        this.SurveyData3DSet, 
		        this.SurveyDetailsSet, 
		        this.SurveyDetails2Set, 
		        this.SeismicTypeSet, 
		        this.CultureSet, 
		        this.SeismicData1Set, 
		        this.SeismicData2Set, 
		        this.SeismicData3Set, 
		        this.SeismicData4Set, 
		        this.AuthoredNameSet, 
		        this.DisplayInfoSet, 
                this.FormationTopNameSet, 
		        this.SurfacePickSet, 
		        this.DeviationSurveySet, 
		        this.ActiveDeviationSet, 
		        this.TimeDepthDataSet, 
		        this.LogDataSet, 
		        this.ForecastTemplateSet, 
		        this.GeophoneSet, 
		        this.TForecastSet, 
		        this.TForecastTemplateSet, 
		        this.TVolumeSet, 
		        this.TEcoCaseSet, 
		        this.BaseManagerObjectSet, 
		        this.GridSet, 
		        this.SeismicData2DSet, 
		        this.SeismicLine2DSet, 
		        this.FaultSet, 
		        this.FaultPolygonSet, 
		        this.VendorKeySet, 
		        this.CompletionHeaderSet, 
		        this.TCompletionHeaderSet, 
		        this.SeismicSurvey3DSet, 
		        this.AbsObjSet, 
		        this.AbsObjAttribSet, 
		        this.AbsObjAVStringSet, 
		        this.AbsObjHeaderSet, 
		        this.SurfaceSet, 
		        this.ZoneSet, 
		        this.ZoneAttributeDefinitionSet, 
		        this.ZoneIntervalSet, 
		        this.ZoneAttributeFloatSet, 
		        this.TZoneSet, 
		        this.TZoneIntervalAV2Set, 
		        this.ZoneAttributeDateSet, 
		        this.ZoneAttributeTextSet, 
		        this.BoreholeNoteTextSet, 
		        this.BoreholeNoteAttributeSet, 
		        this.CoordinateSystemSet, 
		        this.WellFootageSet, 
		        this.TWellFootageSet, 
		        this.BoreholeFootageSet, 
		        this.BoreholeLandingFootageSet, 
		        this.WellLocationSet, 
		        this.TTestHeaderSet, 
		        this.TTestOfInitialPotentialOrProductionSet, 
		        this.TTestPerforationSet, 
		        this.TTestTreatmentSet, 
		        this.TWellTexasSet, 
		        this.WellTexasSet, 
		        this.BoreholeTexasSet, 
		        this.TTestFormationSet, 
		        this.TestFormationSet, 
		        this.TestAofSet, 
		        this.TestAof4PointSet, 
		        this.TestPipeRecoverySet, 
		        this.TestMaterialsToSurfaceSet, 
		        this.TWellTownshipRangeSet, 
		        this.WellTownshipRangeSet, 
		        this.BoreholeTownshipRangeSet, 
		        this.TWellOffshoreSet, 
		        this.WellOffshoreSet, 
		        this.BoreholeOffshoreSet, 

		        this.CoreRecoveryOperationSet, 
		        this.CoreDescriptionSet, 
		        this.TTestMonthlyProductionSet, 
		        this.TTestSurfacePressureSet, 
		        this.CompletionSqueezeSet, 
		        this.ProductionDispositionHistorySet, 
		        this.TCompletionTubingSet, 
		        this.CompletionTubingSet, 
		        this.TCompletionPerfSet, 
		        this.CompletionPerfSet, 
		        this.DrillCasingSet, 
		        this.DrillLinerSet, 
		        this.DrillMudReportSet, 
		        this.BottomLocationEventSet, 
		        this.TProductionVolumeHistorySet, 
		        this.TTubingEquipmentSet, 
		        this.TubingEquipmentSet, 
		        this.TCompletionPackerSet, 
		        this.CompletionPackerSet, 
		        this.LogTemplateSet, 
		        this.TLogTemplateSet, 
		        this.PreferedLogTemplateSet, 
		        this.TPointSetAttributesSet, 
		        this.PointSetAttributesSet, 
		        this.TControlPointSetSet, 
		        this.HorizonSet, 
		        this.FormationTopPickSet, 
		        this.SeismicData3DSet, 
		        this.DatumShiftSet, 
		        this.DatumShiftDetailSet, 
		        this.DrillObjectiveSet, 
		        this.DrillLogSet, 
		        this.DrillShowSet, 
		        this.DrillLostCirculationSet, 
		        this.BoreholeRemarkSet, 	
		        this.TCommentSet, 
		        this.WellPlanSet, 
		        this.WellPlanPointSet, 
		        this.FaultCutNameSet, 
		        this.FaultCutPickSet, 
		        this.TWellPlanPointSet, 
		        this.CountySet, 
		        this.SourceSet, 
		        this.StateSet, 
		        this.CountrySet, 
		        this.UnitSet, 
		        this.TestBottomHolePressureSet, 
		        this.ControlPointSet3DSet, 
		        this.CoreAnalysisSet, 
		        this.CompletionTreatmentSet, 
		        this.TWellNEandOhioSet, 
		        this.WellNEandOhioSet, 
		        this.BoreholeNEandOhioSet, 

		        this.TTestBottomHolePressureSet, 
		        this.TestSurfacePressureSet, 
		        this.LogTypeSet, 
		        this.LogCurveNameSet, 
		        this.FolderSet, 
		        this.RasterLogSectionSet, 
		        this.RasterLogFileSet, 
		        this.RasterLogDepthCalibrationSet, 
		        this.TRasterLogTrackSet, 
		        this.RasterLogTrackSet, 
		        this.IntervalNameSet, 
		        this.IntervalRecordSet, 
		        this.IntervalRuleGroupSet, 
		        this.RuleGroupSet, 
		        this.RuleFeatureSet, 
		        this.RuleElementSet, 
		        this.IntervalAttributeSet, 
		        this.DisplayAttributeSet, 
		        this.RuleTextSettingSet, 
		        this.RulePatternSettingSet, 
		        this.RuleSymbolSettingSet, 
		        this.RuleLineSettingSet, 
		        this.IntervalNumericValueSet, 
		        this.TIntervalDateTimeValueSet, 
		        this.IntervalTimeValueSet, 
		        this.IntervalDateTimeValueSet, 
		        this.IntervalTextValueSet, 
		        this.TZoneAttributeDefinitionSet, 
		        this.ProducingReservoirSet, 
		        this.SharedNameBaseSet, 
		        this.ProductionFlowHistorySet, 
		        this.RasterLogNameSet, 
		        this.ProductionVolumeHistorySet, 
		        this.ProductionImportedCumulativeSet, 
		        this.ProductionCumulativeCustomizedSet, 
		        this.ProductionCumulativeTotalSet, 
		        this.PickedIntervalNameSet, 
		        this.PickedIntervalSet, 
		        this.CoreFormationSet, 
		        this.CoreSampleAnalysisSet, 
		        this.CompositeLogNameSet, 
		        this.CoreSampleDescriptionSet, 
		        this.CompositeLogAttributeSet, 
		        this.CompositeLogIntervalSet, 
		        this.FormationTestHeaderSet, 
		        this.ProductionTestHeaderSet, 
		        this.TestMonthlyProductionSet, 
		        this.TestInitialPotentialSet, 
		        this.TestInitialPotentialPerforationSet, 
		        this.TestProductionSet, 
		        this.TestInitialPotentialTreatmentSet, 
		        this.TestProductionTreatmentSet, 
		        this.TestProductionPerforationSet, 
		        this.SyntheticSet, 
		        this.TSyntheticSet, 
		        this.ContourSet, 
		        this.WellSubsetSet, 
		        this.FormationTopAliasSet, 
		        this.WellSubsetSpatialSet, 
		        this.TWellSubsetSet, 
		        this.RasterLogAliasSet, 
		        this.RasterLogNameAliasSet, 
		        this.LineSettingSet, 
		        this.SymbolSettingSet, 
                this.FaultPolylineSet,
                this.RasterLogAliasParamSet,
                this.FaultPolylineNameSet,
                this.FaultPolylineSubSetSet,
                this.FaultPolylineSubSetSettingSet,
                this.GeobodySet,
                this.GeobodyAttributeSet
	        };
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="StartTrackingOnDispose"]/Docs/*'/>
        public void StartTrackingOnDispose()
        {
            this.OnStartTrackingOnDispose();

        }


       /// <include file='Comments.xml' path='Comments/Method[@name="OnStartTrackingOnDispose"]/Docs/*'/>
        private void OnStartTrackingOnDispose()
        {

            // Unchanged, Added and Modified entries are visited; Deleted and Detached entries are
            // left as they are.
            foreach (ObjectStateEntry entry in this.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Unchanged | System.Data.EntityState.Added | System.Data.EntityState.Modified))
            {
                // Relationship entries are skipped, and the null check skips any other entry that
                // has no entity. Each remaining entity is cast to ICallemexEntity before tracking
                // starts.
                if (!entry.IsRelationship)
                {
                    if (entry.Entity != null)
                        ((ICallemexEntity)entry.Entity).StartTracking();
                }
            }
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="SetNextID"]/Docs/*'/>
        public void SetNextID(CallemexEntity entity)
        {
            // Each create method in this class gets its Id through this call, which delegates to
            // Common.
            this.Common.SetNextID(entity);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="ReserveRangeOfIds"]/Docs/*'/>
        public void ReserveRangeOfIds(CallemexEntity entity, int idCount)
        {
            // The entity and count are passed to Common unchanged.
            this.Common.ReserveRangeOfIds(entity, idCount);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="ApplyChanges"]/Docs/*'/>
        public void ApplyChanges(ICallemexEntity entity)
        {
            // A new ObjectContextWrapper is built around this context for each call.
            new ObjectContextWrapper(this).ApplyChanges(entity);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="DeleteObject"]/Docs/*'/>
        public void DeleteObject(ICallemexEntity entity)
        {
            // The entity is first marked deleted on itself and then removed through the base
            // context.
            entity.InternalMarkAsDeleted();
            base.DeleteObject(entity);
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="Detach"]/Docs/*'/>
        public void Detach(ICallemexEntity entity)
        {
            // Detach removes the entity from SdkContext rather than from the base context's state
            // manager.
            this.SdkContext.Remove(entity);
        
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="MarkEntitiesAsDeleted"]/Docs/*'/>
        public void MarkEntitiesAsDeleted(Collection<CallemexEntity> entitiesToBeDeleted)
        {
            // An empty collection returns at once, and a null one throws from Any. Related
            // entities are those whose ForeignKey equals the Id of any entity being deleted:
            // deleting Ids 5 and 9 selects entries with ForeignKey 5 or 9, across the Unchanged,
            // Added, Deleted and Modified states.
            if (!entitiesToBeDeleted.Any())
                return;

            // Collect the Ids of the objects that are going to be deleted, so that references can be removed properly
            var entityIdList = entitiesToBeDeleted.Select(entity => entity.Id).ToList();

            // Get the ids of all the entities that are related to the ones that are going to be deleted
            var entitiesRelatedToDeletedItems = this.SdkContext.GetObjectStateEntries(Callemex.ExtensionMethods.GetObjectState(System.Data.EntityState.Unchanged | System.Data.EntityState.Added | System.Data.EntityState.Deleted | System.Data.EntityState.Modified))
                .Where(entity => entityIdList.Contains(entity.ForeignKey))
                .Select(entity => (CallemexEntity)entity)
                .ToList();

            // Mark any entities which will remain that are related to the entities that are going to be removed as modified;
            // this will force the database to clear the references at the store level.            
            foreach (var entity in entitiesRelatedToDeletedItems.Where(entity => entity.IsTemporaryId == false).ToList())
            {
                // Only entities that already have a real Id are marked modified. Related entities
                // with a temporary Id are left as they are.
                entity.StartTracking().MarkAsModified();
            }

            entityIdList = entitiesRelatedToDeletedItems.Select(entity => entity.Id).ToList();

            // Now apply the changes
            foreach (var entity in entitiesToBeDeleted.Where(entity => entity.IsTemporaryId).ToList())
            {
                // Only entities with a temporary Id go through ApplyChanges in this loop; entities
                // with a stored Id are not passed to it here.
                this.ApplyChanges(entity);
            }
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="GetChildAbsObjAttribIdsForAbsObj"]/Docs/*'/>
        public List<int> GetChildAbsObjAttribIdsForAbsObj(int AbsObjId)
        {
            // Selects the Ids of AbsObjAttrib rows with the given AbsObjId. The first ToList runs
            // the query, then Distinct drops repeated Ids in memory. An unknown AbsObjId gives an
            // empty list.
            return this.AbsObjAttribSet
                .Where(p => p.AbsObjId == AbsObjId)
                .Select(p => p.Id)
                .ToList()
                .Distinct()
                .ToList();
        }

        /// <include file='Comments.xml' path='Comments/Method[@name="GetChildAbsObjAVStringIdsForAbsObjAttrib"]/Docs/*'/>
        public List<int> GetChildAbsObjAVStringIdsForAbsObjAttrib(int AbsObjAttribId)
        {
            // Works the same way as GetChildAbsObjAttribIdsForAbsObj, but over AbsObjAVString rows
            // matched on AbsObjAttribId.
            return this.AbsObjAVStringSet
                .Where(p => p.AbsObjAttribId == AbsObjAttribId)
                .Select(p => p.Id)
                .ToList()
                .Distinct()
                .ToList();
        }
    }
}

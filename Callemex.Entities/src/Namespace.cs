/*
 * Wraps a plain POCO namespace record in a change-tracked entity that the data layer can query,
 * validate, serialize and bulk-save. Every property getter and setter goes through base-class
 * helpers over the wrapped PocoInstance, so the POCO holds the actual values while the base class
 * records changes. Two child collections, AuthoredNames and SharedNames, are built lazily from the
 * POCO's collections and kept in step with them by collection-changed handlers. The natural key is
 * the pair Type and SubType, which drives key validation, the composite key string and the cached
 * _dbCompositeKeysString cleared in their setters. Table names and the property-to-column map
 * serve bulk database work such as UpdateEntitysFromDb.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    [DataContract(IsReference = true)]
    [KnownType(typeof(AuthoredName))]
    [KnownType(typeof(SharedName))]
    [TableGuid("{70A00018-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00018-1D5F-11D1-8BD2-006008A4FABF}")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public class Namespace : global::Callemex.Entities.CallemexEntity, global::Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        #region Static Definitions
        /// <summary>
        /// Records which properties form the natural key and whether each is required;
        /// IsNaturalKeyRequired reads it and throws for any name not listed, so only "Type" and
        /// "SubType" are accepted, and both report true.
        /// </summary>
        private static global::System.Collections.Generic.Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new global::System.Collections.Generic.Dictionary<string, bool> 
        { 
        { "Type", true },
        { "SubType", true },
        }; // _directory

        /// <summary>
        /// Maps each entity property name to its database column, returned unchanged by
        /// DBAttributeColumnPairs; spellings differ in case, for example "Id" to "ID" and
        /// "LastModifyById" to "LastModifyByID", so a new property needs an entry with the exact
        /// column name.
        /// </summary>
        private static global::System.Collections.Generic.Dictionary<string, string> _dBAttributeColumnPairs = new global::System.Collections.Generic.Dictionary<string, string> 
        { 
        { "Id", "ID" },
        { "Name", "Name" },
        { "Type", "Type" },
        { "SubType", "SubType" },
        { "ReadOnly", "ReadOnly" },
        { "CreateById", "CreateByID" },
        { "CreateDate", "CreateDate" },
        { "LastModifyById", "LastModifyByID" },
        { "LastModifyDate", "LastModifyDate" },
        }; // _dBAttributeColumnPairs

        /// <summary>
        /// This class is a collection of all property names.
        /// </summary>
        public static class PropertyName
        {
            public const string  Id = "Id";
            public const string Name = "Name";
            public const string Type = "Type";
            public const string SubType = "SubType";
            public const string ReadOnly = "ReadOnly";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            /// <summary>
            /// IsNaturalKeyModified tests recorded original values against this list, so it must
            /// name the same properties as the dictionary above and CompositeKeys.
            /// </summary>
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new string[] { Type, SubType });
        } // class PropertyName

        /// <summary>
        /// Builds a projected queryable over Namespace entities backed by the POCO Namespace set;
        /// both arguments are converted with "as", so if TEntity is not Namespace they reach the
        /// constructor as null instead of throwing here.
        /// </summary>
        public override global::Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(global::Callemex.IKingdomQueryable<TEntity> kingdomQueryable, global::System.Linq.Expressions.Expression<global::System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new global::Callemex.SelectedKingdomQueryable<Namespace, GARRALIN.Kingdom.POCO.Namespace, TResult>(kingdomQueryable as global::Callemex.IKingdomQueryable<Namespace>, originalExpression as global::System.Linq.Expressions.Expression<global::System.Func<Namespace, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the projecting overload, but passes a null expression; the local is declared
        /// with its full type so the generic constructor still resolves.
        /// </summary>
        public override global::Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(global::Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<Namespace, TEntity>> originalExpression = null;
            return new global::Callemex.SelectedKingdomQueryable<Namespace, GARRALIN.Kingdom.POCO.Namespace, TEntity>(kingdomQueryable as global::Callemex.IKingdomQueryable<Namespace>, originalExpression, currentAuthorId);
        }

        /// <summary>
        /// Shared by both public constructors: gives the entity a fresh POCO and registers it with
        /// the base class as Added with the Create option.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Namespace();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        #endregion
        #region Constructors
        /// <summary>
        /// Default Constructor
        /// </summary>
        public Namespace()
        {
            InitializeNewEntity();
        }
        /// <summary>
        /// Wraps a POCO already loaded from the database, registered as Unchanged with no CRUD
        /// option rather than as a new record.
        /// </summary>
        internal Namespace(GARRALIN.Kingdom.POCO.Namespace poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public Namespace(CRUDOption option)
        {
            InitializeNewEntity();
            // Assigned after InitializeNewEntity, so the caller's option is applied last, after
            // the Create option passed there.
            EntityCRUDOption = option;
        }
        #endregion
        #region Loaded from Database

        /// <summary>
        /// Every property reads and writes through this POCO, so it must be set before any property
        /// is touched; each of the three constructors sets it first.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Namespace PocoInstance;

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            // Hands the POCO to the base class through the interface type it works with.
            get { return PocoInstance; }
        }

        #endregion
        #region Primitive Properties
        
        [DataMember]
        public string Name 
        { 
            get
            {
                return GetPropertyValue<string>("Name",PocoInstance.Name);
            }
            set
            {
                // Of the three callbacks, only the first does work: it writes the accepted value
                // into PocoInstance; the other two return immediately.
                ValidateStringProperty("Name",Name,value, PocoInstance.Name,true,255,false, (newValue) => { PocoInstance.Name = newValue; }, newValue => { return;}, () => { return;});
            }
        }
        
        [DataMember]
        public string Type 
        { 
            get
            {
                return GetPropertyValue<string>("Type",PocoInstance.Type);
            }
            set
            {
				// Type is part of the natural key, so the cached composite key string is discarded
				// whenever Type is assigned, before validation runs.
				_dbCompositeKeysString = null;
                ValidateStringProperty("Type",Type,value, PocoInstance.Type,true,255,false, (newValue) => { PocoInstance.Type = newValue; }, newValue => { return;}, () => { return;});
            }
        }
        
        [DataMember]
        public string SubType 
        { 
            get
            {
                return GetPropertyValue<string>("SubType",PocoInstance.SubType);
            }
            set
            {
				// Same as for Type: SubType is the second natural key part, so the cached
				// composite key string is discarded first.
				_dbCompositeKeysString = null;
                ValidateStringProperty("SubType",SubType,value, PocoInstance.SubType,true,255,false, (newValue) => { PocoInstance.SubType = newValue; }, newValue => { return;}, () => { return;});
            }
        }
        
        [DataMember]
        public string ReadOnly 
        { 
            get
            {
                return GetPropertyValue<string>("ReadOnly",PocoInstance.ReadOnly);
            }
            set
            {
                // Unlike Name, Type and SubType, which pass 255 in this argument position,
                // ReadOnly passes 1.
                ValidateStringProperty("ReadOnly",ReadOnly,value, PocoInstance.ReadOnly,true,1,false, (newValue) => { PocoInstance.ReadOnly = newValue; }, newValue => { return;}, () => { return;});
            }
        }
                
        /// <summary>
        /// PLEASE NOTE THAT THE SET ACCESSOR IS INTERNAL FOR THIS PROPERTY.  This accessor was changed because 
        /// there is a database trigger that changes this value on updates for Added entities.  We do not want our 
        /// change tracking to detect changes to this property in our change tracking logic that happens in the SaveChanges()
        /// method.  If this accessor is made public then these property changes will be detected.
        /// </summary>
        [DataMember]
        public int? CreateById
        { 
            get
            {
                // Ids are read through GetNullableIdValue rather than GetPropertyValue, unlike the
                // string and date properties.
                return GetNullableIdValue("CreateById",PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById",CreateById, value, PocoInstance.CreateById, (newValue) => { PocoInstance.CreateById = newValue; }, newValue => { return;}, () => { return;});
            }
        }
       
        /// <summary>
        /// PLEASE NOTE THAT THE SET ACCESSOR IS INTERNAL FOR THIS PROPERTY.  This accessor was changed because 
        /// there is a database trigger that changes this value on updates for Added entities.  We do not want our 
        /// change tracking to detect changes to this property in our change tracking logic that happens in the SaveChanges()
        /// method.  If this accessor is made public then these property changes will be detected.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        { 
            get
            {
                return GetPropertyValue<DateTime?>("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate",CreateDate,value, PocoInstance.CreateDate, (newValue) => { PocoInstance.CreateDate = newValue; }, newValue => { return;}, () => { return;});
            }
        }

		/// <summary>
		/// The only write to this internal setter within this class comes from the explicit
		/// IEntityWithAuditUserInfo.SetLastModifyById below.
		/// </summary>
		[DataMember]
        public int? LastModifyById
        {
			get
            {
                return GetNullableIdValue("LastModifyById",PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById",LastModifyById, value, PocoInstance.LastModifyById, (newValue) => { PocoInstance.LastModifyById = newValue; }, newValue => { return;}, () => { return;});
			}
		}
       
        [DataMember]
        public DateTime? LastModifyDate
        { 
            get
            {
                return GetPropertyValue<DateTime?>("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate",LastModifyDate,value, PocoInstance.LastModifyDate, (newValue) => { PocoInstance.LastModifyDate = newValue; }, newValue => { return;}, () => { return;});
            }
        }
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// Internal, unlike SharedNames. On first access each child POCO is wrapped through
        /// GetOrCreateEntity; the fixup handler is subscribed only after the loop, because
        /// otherwise each initial Add would run FixupAuthoredNames and add the POCO again to the
        /// very collection being enumerated.
        /// </summary>
        [DataMember]
        internal TrackableCollection<AuthoredName> AuthoredNames
        {
            get
            {
                if (_authoredNames == null)
                {
                    _authoredNames = new TrackableCollection<AuthoredName>();
                    foreach (var child in PocoInstance.AuthoredNames)
                    {
                        _authoredNames.Add(child.GetOrCreateEntity<AuthoredName>());
                    }
                    
                    _authoredNames.CollectionChanged += FixupAuthoredNames;
                }
                return _authoredNames;
            }
        }
        private TrackableCollection<AuthoredName> _authoredNames;
        
        /// <summary>
        /// Public child collection built with the same lazy pattern as AuthoredNames, subscribing
        /// FixupSharedNames only after the initial fill.
        /// </summary>
        [DataMember]
        public TrackableCollection<SharedName> SharedNames
        {
            get
            {
                if (_sharedNames == null)
                {
                    _sharedNames = new TrackableCollection<SharedName>();
                    foreach (var child in PocoInstance.SharedNames)
                    {
                        _sharedNames.Add(child.GetOrCreateEntity<SharedName>());
                    }
                    
                    _sharedNames.CollectionChanged += FixupSharedNames;
                }
                return _sharedNames;
            }
        }
        private TrackableCollection<SharedName> _sharedNames;
        
        public override string EntitySetName
        {
           get
           {
               return "NamespaceSet";
           }
        }

        #endregion

        #region IEnumerable<ICallemexEntity> ICallemexEntity Members

        /// <summary>
        /// Reading this property forces lazy creation of both child collections; a new list is
        /// returned each time, holding AuthoredNames first and then SharedNames.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> allNavigationEntities = new List<ICallemexEntity>();
                
                if (!AuthoredNames.IsNullOrEmpty())
                    allNavigationEntities.AddRange(AuthoredNames);
                    
                if (!SharedNames.IsNullOrEmpty())
                    allNavigationEntities.AddRange(SharedNames);
                    
                return allNavigationEntities;
            }
        }

        /// <summary>
        /// Visits each SharedName child first, passing this entity as its parent; AuthoredNames are
        /// not visited. Afterwards, if IsEntityValid is true, an InvalidParent ConstraintException
        /// naming the parent's type and this type is passed to errorHandler.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            foreach (SharedName childSharedName in SharedNames)
            {
                childSharedName.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (IsEntityValid)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }

        #endregion


        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Keeps the POCO collection, each child's back-reference and the change tracker in step
        /// with AuthoredNames. During deserialization nothing is propagated, so items restored into
        /// the collection are not added to the POCO or recorded as new. A Replace event carries
        /// both NewItems and OldItems, and the additions are handled before the removals.
        /// </summary>
        void FixupAuthoredNames(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
                
            if (e.NewItems != null)
            {
                foreach (AuthoredName item in e.NewItems)
                {
                    PocoInstance.AuthoredNames.Add(item.PocoInstance);
                    item.Namespace = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "AuthoredNames");
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (AuthoredName item in e.OldItems)
                {
                    PocoInstance.AuthoredNames.Remove(item.PocoInstance);
                    // The back-reference is cleared only if it still points here, so a child
                    // already moved to another Namespace keeps its new parent.
                    if (ReferenceEquals(item.Namespace, this))
                        item.Namespace = null;
                        
                    FixupChangeTrackerForRemovedItemOneToMany(item, "AuthoredNames");
                }
            }
        }
        /// <summary>
        /// Same handling as FixupAuthoredNames, applied to SharedNames and the POCO's SharedNames
        /// collection.
        /// </summary>
        void FixupSharedNames(object sender, global::System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
                
            if (e.NewItems != null)
            {
                foreach (SharedName item in e.NewItems)
                {
                    PocoInstance.SharedNames.Add(item.PocoInstance);
                    item.Namespace = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "SharedNames");
                }
            }
        
            if (e.OldItems != null)
            {
                foreach (SharedName item in e.OldItems)
                {
                    PocoInstance.SharedNames.Remove(item.PocoInstance);
                    // Guards against clearing the parent of a child that was reassigned to another
                    // Namespace before being removed here.
                    if (ReferenceEquals(item.Namespace, this))
                        item.Namespace = null;
                        
                    FixupChangeTrackerForRemovedItemOneToMany(item, "SharedNames");
                }
            }
        }
        #region Entity Methods

        /// <summary>
        /// True when any property with a recorded original value is Type or SubType; if only Name
        /// has been changed, the only key is "Name" and the result is false.
        /// </summary>
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any((e) => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        
        internal override bool IsNaturalKeyValid()
        {
            // naturalKeyError is reset before the checks, and each check returns at its first
            // failure, so SubType is not examined when Type fails.
            naturalKeyError = "";

            if (!ValidateNaturalKey("Namespace.Type", Type)) return false;
            if (!ValidateNaturalKey("Namespace.SubType", SubType)) return false;

            return true;
        }
        
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            // Any name other than "Type" or "SubType" throws InvalidOperationException instead of
            // returning false.
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            	 throw new InvalidOperationException("It is not valid property Name");
			return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        
        /// <summary>
        /// Joins Type and SubType with ":" and writes a null part as nothing: Type "A" with SubType
        /// "B" gives "A:B", Type "A" with null SubType gives "A:", and both null give ":".
        /// </summary>
        internal override string GetCompositekeysString()
        {
            StringBuilder natrualKeyString = new StringBuilder();
            string delimiter = "";
		
			natrualKeyString.Append(delimiter);
            if (Callemex.ObjectExtensions.IsNotNull(Type)) natrualKeyString.Append(Type.ToString());
			delimiter = ":";
		
            natrualKeyString.Append(delimiter);
            if (Callemex.ObjectExtensions.IsNotNull(SubType)) natrualKeyString.Append(SubType.ToString());
			delimiter = ":";
		
            return natrualKeyString.ToString(); // Empty is a valid Key
        }
        
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                // A new list is built on each read, in the same Type-then-SubType order used by
                // GetCompositekeysString.
                return (new ReadOnlyCollection<string>(new List<string>
			            { 
							 "Type",  
							 "SubType",  
			            }));
            }
        }
        
        // This fixes the Id for all child association references.
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            // The base class receives the id first; then every child in both collections is given
            // it as NamespaceId. Reading AuthoredNames and SharedNames here also creates them if
            // they were not yet loaded.
            base.SetIdAndUpdateItsAssociationReferenceId(id);
                    
            foreach (AuthoredName c in AuthoredNames)
            {
                c.NamespaceId = id;
            }
            
            foreach (SharedName c in SharedNames)
            {
                c.NamespaceId = id;
            }
        }

        internal override string EntityQueryTableName
        {
            // The default query path uses this mixed-case table name, while the Oracle path below
            // uses the upper-case form.
            get { return "T_NameSpace";  }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return "T_NAMESPACE";  }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            // Each element is converted with "as", so any entity that is not a Namespace becomes a
            // null entry in the list passed to AsDataReader.
            return entities.Select(e => e as Namespace).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            // Returns without work for a null or empty list or a null pocoContext; the context
            // wrapper is not checked and is not used below.
            if ((entities == null) || entities.Count() == 0 || (pocoContext == null))
                return;

            List<int> ids = entities.Select((e) => e.Id).ToList();

            // Reads without tracking, so the POCOs loaded here are not attached to pocoContext;
            // the query is enumerated twice, once for the dictionary and once for the id list.
            IQueryable<global::GARRALIN.Kingdom.POCO.Namespace> pocoes =
                pocoContext.NamespaceSet.AsNoTracking<global::GARRALIN.Kingdom.POCO.Namespace>().WhereIn((e) => e.Id, ids);

            Dictionary<int, global::GARRALIN.Kingdom.POCO.Namespace> pocoDictionaryForUpdate = 
                pocoes.ToDictionary((e) => e.Id);

            List<int> dbIds = pocoes.Select( (e) => e.Id).ToList();
            
            
            // The foreach casts each element to Namespace, so the list must hold only Namespace
            // entities or an InvalidCastException is thrown.
            foreach(Namespace entity in entities)
            {
                // Entities whose Id has no row in dbIds are skipped, which is what keeps the
                // dictionary lookup below from throwing KeyNotFoundException.
                if (IdDoesNotExistsInDatabase(dbIds, entity))
                    continue;
                
                GARRALIN.Kingdom.POCO.Namespace dbPoco = pocoDictionaryForUpdate[entity.Id];

                // Tracking is stopped for the whole copy and restarted at the end, so values taken
                // from dbPoco are applied while tracking is off.
                entity.StopTracking();
                
                // Sets the BulkLoad flag with a bitwise OR, keeping any bulk action flags the
                // entity already had.
                entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbPoco);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                entity.StartTracking();
            }
        }
        
        internal void ValidateEntity()
        {
        }
		
        /// <summary>
        /// Implemented explicitly so audit code can set LastModifyById through the interface even
        /// though the property's setter is internal.
        /// </summary>
        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
		#endregion
    }
}

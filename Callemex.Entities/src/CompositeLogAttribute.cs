namespace Callemex.Entities
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using GARRALIN.Kingdom.POCO;
    using Callemex.Data.Objects;
    using Callemex;
    using System;
    using System.Collections.Specialized;
    using System.Data;
    using System.Linq.Expressions;
    using System.Data.Entity;
    using System.Globalization;

    [TableGuid("{70A00054-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{C42991F9-D2E9-4476-BA71-83F07FEC39D1}")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(CompositeLogName))]
[KnownType(typeof(Symbol))]
[KnownType(typeof(DisplayInfo))]
[KnownType(typeof(CompositeLogInterval))]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    public class CompositeLogAttribute : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor, IInternalHasDisplayInfo
    {
        internal GARRALIN.Kingdom.POCO.CompositeLogAttribute PocoInstance;
        private CompositeLogName _compositeLogName;
        private Symbol _symbol;
        private TrackableCollection<DisplayInfo> _displayInfoCollection;
        private TrackableCollection<CompositeLogInterval> _compositeLogIntervals;
        private CompositeLogDisplayInfo _compositeLogDisplayInfo;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<System.Func<CompositeLogAttribute, TResult>> exp;
            exp = originalExpression as System.Linq.Expressions.Expression<System.Func<CompositeLogAttribute, TResult>>;
            return new SelectedKingdomQueryable<CompositeLogAttribute, GARRALIN.Kingdom.POCO.CompositeLogAttribute, TResult>(kingdomQueryable as IKingdomQueryable<CompositeLogAttribute>, exp, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<System.Func<CompositeLogAttribute, TEntity>> exp = null;
            return new SelectedKingdomQueryable<CompositeLogAttribute, GARRALIN.Kingdom.POCO.CompositeLogAttribute, TEntity>(kingdomQueryable as IKingdomQueryable<CompositeLogAttribute>, exp, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            // Initilalize PocoInstance to the backing instance of this entity
            this.PocoInstance = new GARRALIN.Kingdom.POCO.CompositeLogAttribute();

            // Initialize internal flags
            // Set the Data state to new
            // Set the entity CRUDOption to Create
            this.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }

        public CompositeLogAttribute()
        : base()
        {
            this.InitializeNewEntity();
        }

        internal CompositeLogAttribute(GARRALIN.Kingdom.POCO.CompositeLogAttribute poco)
        : base()
        {
            this.PocoInstance = poco; // poco *should* be valid, but it could be null
            this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        public CompositeLogAttribute(CRUDOption option)
        : this()
        {
            this.EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        #region Property - Values

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue<string>("Name", PocoInstance.Name); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("Name", this.Name, value, this.PocoInstance.Name, false, 255, false, (string newValue) => { this.SetPocoName(newValue); }, (string newValue) => { }, () => { });
            }
        }

        private void SetPocoName(string newValue)
        {
            PocoInstance.Name = newValue;
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue<string>("Abbreviation", PocoInstance.Abbreviation); }
            set
            {
                ValidateStringProperty("Abbreviation", this.Abbreviation, value, this.PocoInstance.Abbreviation, true, 255, false, (string newValue) => { this.SetPocoAbbreviation(newValue); }, (string newValue) => { }, () => { });
            }
        }

        private void SetPocoAbbreviation(string newValue)
        {
            PocoInstance.Abbreviation = newValue;
        }

        [DataMember]
        public int? SymbolId
        {
            get { return this.GetNullableIdValue("SymbolId", PocoInstance.SymbolId); }
            set
            {
                    ValidateNullableIntReferenceIdProperty("SymbolId", this.SymbolId, value, this.PocoInstance.SymbolId, (int? newValue) => { this.SetPocoSymbolId(newValue); }, (int? newValue) => { }, () => { }, (int? newValue) => { ResetSymbol(newValue); });
            }
        }

        private void SetPocoSymbolId(int? newValue)
        {
            PocoInstance.SymbolId = newValue;
        }

        private void ResetSymbol(int? newValue)
        {
            if(IsDeserializing) { return; }
            if (this.Symbol != null && this.Symbol.Id != newValue)
            {
                if (this.Symbol.Id > 0 || !newValue.IsNull())
                    this.Symbol = null;
            }
        }

        [DataMember]
        public int CompositeLogNameId
        {
            get { return GetPropertyValue<int>("CompositeLogNameId", PocoInstance.CompositeLogNameId); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("CompositeLogNameId", this.CompositeLogNameId, value, this.PocoInstance.CompositeLogNameId, (int newValue) => { this.SetPocoCompositeLogNameId(newValue); }, (int newValue) => { }, () => { }, (int newValue) => { ResetCompositeLogName(newValue); });
            }
        }

        private void SetPocoCompositeLogNameId(int newValue)
        {
            PocoInstance.CompositeLogNameId = newValue;
        }

        private void ResetCompositeLogName(int newValue)
        {
            if(IsDeserializing) { return; }
            if (this.CompositeLogName != null && this.CompositeLogName.Id != newValue)
            {
                if (this.CompositeLogName.Id > 0 || !newValue.IsNull())
                    this.CompositeLogName = null;
            }
        }

        [DataMember]
        public string Description
        {
            get { return GetPropertyValue<string>("Description", PocoInstance.Description); }
            set
            {
                ValidateStringProperty("Description", this.Description, value, this.PocoInstance.Description, true, 255, false, (string newValue) => { this.SetPocoDescription(newValue); }, (string newValue) => { }, () => { });
            }
        }

        private void SetPocoDescription(string newValue)
        {
            PocoInstance.Description = newValue;
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue<int>("OwningAuthorId", PocoInstance.OwningAuthorId); }
              set
              {
                  _dbCompositeKeysString = null;
                 ValidateIntNonReferenceIdProperty("OwningAuthorId", 
                                                    this.OwningAuthorId,
                                                    value, 
                                                    this.PocoInstance.OwningAuthorId, 
                                                    (int newValue) => { this.SetPocoOwningAuthorId(newValue); }, 
                                                    (int newValue) => { this.OnOwningAuthorIdChanging(newValue); }, 
                                                    () => { });
            }
        }

          private void OnOwningAuthorIdChanging(int value)
          {
              this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, "OwningAuthorId");
          }

        private void SetPocoOwningAuthorId(int newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }

        [DataMember]
        public int? CreateById
        {
            get { return this.GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                    ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, (int? newValue) => { this.SetPocoCreateById(newValue); }, (int? newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                    ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, (DateTime? newValue) => { this.SetPocoCreateDate(newValue); }, (DateTime? newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public int? LastModifyById
        {
            get { return this.GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                    ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, (int? newValue) => { this.SetPocoLastModifyById(newValue); }, (int? newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                    ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, (DateTime? newValue) => { this.SetPocoLastModifyDate(newValue); }, (DateTime? newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region Property - Navigation

        [DataMember]
        public CompositeLogName CompositeLogName
        {
            get
            {
                if (_compositeLogName == null && PocoInstance.CompositeLogName != null)
                {
                    _compositeLogName = PocoInstance.CompositeLogName.GetOrCreateEntity<CompositeLogName>();
                }
                return _compositeLogName;
            }
            set
            {
                if (this.CompositeLogName != value || value == null)
                {
                    var previousValue = this._compositeLogName;
                    this._compositeLogName = value;
                    PocoInstance.CompositeLogName = value == null ? null : value.PocoInstance;
                    FixupCompositeLogName(previousValue);
                    OnNavigationPropertyChanged("CompositeLogName");
                }
            }
        }

        [DataMember]
        public Symbol Symbol
        {
            get
            {
                if (_symbol == null && PocoInstance.Symbol != null)
                {
                    _symbol = PocoInstance.Symbol.GetOrCreateEntity<Symbol>();
                }
                return _symbol;
            }
            set
            {
                if ((this.Symbol != value) || (value == null))
                {
                    var previousValue = this._symbol;
                    this._symbol = value;
                    PocoInstance.Symbol = value == null ? null : value.PocoInstance;
                    FixupSymbol(previousValue);
                    OnNavigationPropertyChanged("Symbol");
                }
            }
        }

        [DataMember]

        internal TrackableCollection<DisplayInfo> DisplayInfoCollection
        {
            get
            {
                if (_displayInfoCollection == null)
                {
                    _displayInfoCollection = new TrackableCollection<DisplayInfo>();
                    foreach (GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity pocoReferenceInstance in PocoInstance.DisplayInfoCollection)
                    {
                        this._displayInfoCollection.Add(pocoReferenceInstance.GetOrCreateEntity<DisplayInfo>());
                    }
                    this._displayInfoCollection.CollectionChanged += FixupDisplayInfoCollection;
                }
                return _displayInfoCollection;
            }
        }
        [DataMember]

        public TrackableCollection<CompositeLogInterval> CompositeLogIntervals
        {
            get
            {
                if (_compositeLogIntervals == null)
                {
                    _compositeLogIntervals = new TrackableCollection<CompositeLogInterval>();
                    foreach (GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity pocoReferenceInstance in PocoInstance.CompositeLogIntervals)
                    {
                        this._compositeLogIntervals.Add(pocoReferenceInstance.GetOrCreateEntity<CompositeLogInterval>());
                    }
                    this._compositeLogIntervals.CollectionChanged += FixupCompositeLogIntervals;
                }
                return _compositeLogIntervals;
            }
        }

        #endregion

        #region Factory Method

        /// <summary>
        /// Create CompositeLogAttribute objects marked as deleted.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new Collection<CallemexEntity>();

            var result = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                result.Add(CreateEntityAsDeleted(id));
            }

            return result;
        }


        internal static CompositeLogAttribute CreateEntityAsDeleted(int id)
        {
            CompositeLogAttribute compositeLogAttribute = new CompositeLogAttribute
            {
                Id = id
            };

            compositeLogAttribute.MarkAsDeleted();
            return compositeLogAttribute;
        }

        #endregion


        public override string EntitySetName
        {
            get { return "CompositeLogAttributeSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> list = new List<ICallemexEntity>();

                if (CompositeLogName.IsNotNull())
                {
                    list.Add(CompositeLogName);
                }

                if (Symbol.IsNotNull())
                {
                    list.Add(Symbol);
                }

                if (!DisplayInfoCollection.IsNullOrEmpty())
                {
                list.AddRange(DisplayInfoCollection);
                }

                if (!CompositeLogIntervals.IsNullOrEmpty())
                {
                list.AddRange(CompositeLogIntervals);
                }
                return list;		
            }
        }
        
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            foreach (CompositeLogInterval childEntity in CompositeLogIntervals)
            {
                childEntity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }            

            if (this.IsEntityValid)
            {
                var errorMessage = String.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);

                errorHandler(this, new ConstraintException(errorMessage));
            }
        }
        protected override void ClearNavigationProperties()
        {
            this.CompositeLogName = null;
            this.Symbol = null;
        }


        private void FixupCompositeLogName(CompositeLogName previousValue)
        {
            if(IsDeserializing) { return; }
            if (previousValue != null)
            {
                previousValue.CompositeLogAttributes.Remove(this);
            }

            if (this.CompositeLogName != null)
            {
                this.CompositeLogName.CompositeLogAttributes.Add(this);
                this.CompositeLogNameId = this.CompositeLogName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CompositeLogName")
                    && (ChangeTracker.OriginalValues["CompositeLogName"] == this.CompositeLogName))
                {
                    ChangeTracker.OriginalValues.Remove("CompositeLogName");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CompositeLogName", previousValue);
                }
                if (this.CompositeLogName != null && !this.CompositeLogName.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.CompositeLogName.StartTracking();
                }
            }
        }

        private void FixupSymbol(Symbol previousValue, bool skipKeys = false)
        {
            if(IsDeserializing) { return; }
            if (previousValue != null)
            {
                previousValue.CompositeLogAttributes.Remove(this);
            }

            if (this.Symbol != null)
            {
                this.Symbol.CompositeLogAttributes.Add(this);
                this.SymbolId = this.Symbol.Id;
            }
            else if(!skipKeys)
            {
                this.SymbolId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Symbol")
                    && (ChangeTracker.OriginalValues["Symbol"] == this.Symbol))
                {
                    ChangeTracker.OriginalValues.Remove("Symbol");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Symbol", previousValue);
                }
                if (this.Symbol != null && !this.Symbol.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Symbol.StartTracking();
                }
            }
        }

        private void FixupDisplayInfoCollection(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(IsDeserializing) { return; }
            
            if (e.NewItems != null)
            {
                foreach (DisplayInfo item in e.NewItems)
                {
                    this.PocoInstance.DisplayInfoCollection.Add(item.PocoInstance);
                    item.CompositeLogAttribute = this; 
                    FixupChangeTrackerForAddedItemOneToMany(item, "DisplayInfoCollection");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DisplayInfo item in e.OldItems)
                {
                    this.PocoInstance.DisplayInfoCollection.Remove(item.PocoInstance);
                    if (item.CompositeLogAttribute == this)
                    {
                        item.CompositeLogAttribute = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DisplayInfoCollection");
                }
            }
        }
        private void FixupCompositeLogIntervals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(IsDeserializing) { return; }
            
            if (e.NewItems != null)
            {
                foreach (CompositeLogInterval item in e.NewItems)
                {
                    this.PocoInstance.CompositeLogIntervals.Add(item.PocoInstance);
                    item.CompositeLogAttribute = this; 
                    FixupChangeTrackerForAddedItemOneToMany(item, "CompositeLogIntervals");
                }
            }

            if (e.OldItems != null)
            {
                foreach (CompositeLogInterval item in e.OldItems)
                {
                    this.PocoInstance.CompositeLogIntervals.Remove(item.PocoInstance);
                    if (item.CompositeLogAttribute == this)
                    {
                        item.CompositeLogAttribute = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "CompositeLogIntervals");
                }
            }
        }

        #region Explicit Natural Key Implementation

        internal override bool IsNaturalKeyModified()
        {

            return ChangeTracker.OriginalValues.Any(e => (PropertyName.NaturalKeyPropertyNames.Contains(e.Key)));
        }

        internal override bool IsNaturalKeyValid()
        {
            this.naturalKeyError = "";
            if (!this.ValidateNaturalKey("CompositeLogAttribute.Name", this.Name))
                return false;
            if (!this.ValidateNaturalKey("CompositeLogAttribute.CompositeLogNameId", this.CompositeLogNameId))
                return false;
            if (!this.ValidateNaturalKey("CompositeLogAttribute.OwningAuthorId", this.OwningAuthorId))
                return false;
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if(!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder compositekeysString = new StringBuilder();
            var delimiter = "";

            compositekeysString.Append(delimiter);
            if (Name.IsNotNull())
            {
                compositekeysString.Append(Name.ToString(CultureInfo.InvariantCulture));
            }
            delimiter = ":";

            compositekeysString.Append(delimiter);
            if (CompositeLogNameId.IsNotNull())
            {
                compositekeysString.Append(CompositeLogNameId.ToString(CultureInfo.InvariantCulture));
            }
            delimiter = ":";

            compositekeysString.Append(delimiter);
            if (OwningAuthorId.IsNotNull())
            {
                compositekeysString.Append(OwningAuthorId.ToString(CultureInfo.InvariantCulture));
            }
            delimiter = ":";
            return compositekeysString.ToString();
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            { "Name", true },
            { "CompositeLogNameId", true },
            { "OwningAuthorId", true },
        };

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                // Identification Keys
                return new ReadOnlyCollection<string>(new List<string>
                               {                                            
                                 "Name",                                            
                                 "CompositeLogNameId",                                            
                                 "OwningAuthorId"
                               });
            }
        }
        #endregion
        
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            foreach (DisplayInfo child in this.DisplayInfoCollection)
            {
                child.ParentId = id;
            }
            foreach (CompositeLogInterval child in this.CompositeLogIntervals)
            {
                child.CompositeLogAttributeId = id;
            }

        }
        
        internal override string EntityQueryTableName
        {
          get
          {            
                return @"
              SELECT an.ID, an.Name, an.Abbreviation, an.OwningAuthorID, an.Description, an.SymbolID, ns.ID as CompositeLogNameID,
                an.CreateByID, an.CreateDate, an.LastModifyByID, an.LastModifyDate
              FROM T_AuthoredName AS an
              INNER JOIN T_NameSpace AS ns ON ns.Type = '{70A00036-1D5F-11D1-8BD2-006008A4FABF}'
              AND ns.SubType = '{70A00036-1D5F-11D1-8BD2-006008A4FABF}'
              AND an.NameSpaceID = ns.ID
            ";
          }
        }

        internal override string EntityQueryOracleTableName
        {
          get
          {            
                return @"
              SELECT AN.ID, AN.NAME, AN.ABBREVIATION, AN.OWNINGAUTHORID, AN.DESCRIPTION, AN.SYMBOLID, NS.ID COMPOSITELOGNAMEID,
                AN.CREATEBYID, AN.CREATEDATE, AN.LASTMODIFYBYID, AN.LASTMODIFYDATE
              FROM T_AUTHOREDNAME AN
              INNER JOIN T_NAMESPACE NS ON NS.TYPE = '{70A00036-1D5F-11D1-8BD2-006008A4FABF}'
              AND NS.SUBTYPE = '{70A00036-1D5F-11D1-8BD2-006008A4FABF}'
              AND AN.NAMESPACEID = NS.ID
            ";
          }
        }

        #region Properties - DBAttributeColumn Mapping
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>

        {
            { PropertyName.OwningAuthorId, "OwningAuthorID" },
            { PropertyName.Id, "ID" },
            { PropertyName.CompositeLogNameId, "CompositeLogNameID" },
            { PropertyName.SymbolId, "SymbolID" },
            { PropertyName.Description, "Description" },
            { PropertyName.Abbreviation, "Abbreviation" },
            { PropertyName.Name, "Name" },
            { PropertyName.CreateById, "CreateByID" },
            { PropertyName.CreateDate, "CreateDate" },
            { PropertyName.LastModifyById, "LastModifyByID" },
            { PropertyName.LastModifyDate, "LastModifyDate" },

        };
		#endregion //Properties - DBAttributeColumn Mapping
        
        #region BulkLoad Method

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {            
            return entities.Select(e => e as CompositeLogAttribute).ToList().AsDataReader<CompositeLogAttribute>();
        }

        #endregion //BulkLoad Method

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
             if (ChangeTracker.OriginalValues.ContainsKey("CompositeLogName")) { ChangeTracker.OriginalValues.Remove("CompositeLogName"); }
             if (ChangeTracker.OriginalValues.ContainsKey("Symbol")) { ChangeTracker.OriginalValues.Remove("Symbol"); }
        }

        public override bool IsView
        {
            get
            {
                return true;
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null) return;

            var entityIds = entities.Select(e => e.Id).ToList();

            var query = pocoContext.CompositeLogAttributeSet
                .AsNoTracking()
                .WhereIn(e => e.Id, entityIds);

            var pocoDictionary = query.ToDictionary(e => e.Id);

            var dbIds = query.Select(e => e.Id).ToList();

            foreach (CompositeLogAttribute entity in entities)
            {
                if (this.IdDoesNotExistsInDatabase(dbIds, entity)) continue;

                var poco = pocoDictionary[entity.Id];

                entity.StopTracking();
                entity.BulkActions = entity.BulkActions | CallemexEntity.BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        #region Custom Code

        #region poco initializeModifiedPaths
        internal void ValidateEntity()
        {
            this.OnOwningAuthorIdChanging(this.OwningAuthorId);     
        }
        #endregion

        #region IEntityWithAuditUserInfo

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #endregion IEntityWithAuditUserInfo

        #region UDnS
        #endregion

        #region CompositeLogDisplayInfo

        public CompositeLogDisplayInfo DisplayInfo
        {
            get
            {
                if (_compositeLogDisplayInfo == null)
                {
                    _compositeLogDisplayInfo = new CompositeLogDisplayInfo();
                }

                return _compositeLogDisplayInfo;
            }
            set
            {
                _compositeLogDisplayInfo = value;
                DisplayInfoCollection.Clear();
            }
        }

        int IInternalHasDisplayInfo.OwningAuthorId
        {
            get
            {
                return OwningAuthorId;
            }
        }

        TrackableCollection<DisplayInfo> IInternalHasDisplayInfo.DisplayInfoCollection
        {
            get { return DisplayInfoCollection; }
        }

        int IInternalHasDisplayInfo.Id
        {
            get { return Id; }
        }

        IDisplayInfoEntity IInternalHasDisplayInfo.DisplayInfo
        {
            get { return DisplayInfo; }
        }

        #endregion CompositeLogDisplayInfo
        #endregion

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Abbreviation = "Abbreviation";
            public const string SymbolId = "SymbolId";
            public const string CompositeLogNameId = "CompositeLogNameId";
            public const string Description = "Description";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { 
                PropertyName.Name,
                PropertyName.CompositeLogNameId,
                PropertyName.OwningAuthorId
             });
        }

    }
}

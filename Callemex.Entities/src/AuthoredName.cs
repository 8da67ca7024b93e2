namespace Callemex.Entities
{
    using Callemex;
    using Callemex.Data.Objects;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Entity;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Namespace))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DisplayInfo))]
    [TableGuidAttribute("{70A00054-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00054-1D5F-11D1-8BD2-006008A4FABF}")]
    public class AuthoredName : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo, Callemex.Data.Objects.ICallemexEntityWithOwningAuthor
    {
        internal GARRALIN.Kingdom.POCO.AuthoredName PocoInstance;
        /// <summary>
        /// Overriding this method to provide concrete implementation of SelectedKingdomQueryable
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="kingdomQueryable">The kingdom queryable.</param>
        /// <param name="originalExpression">The original expression.</param>
        /// <param name="currentAuthorId">The current author id.</param>
        /// <returns></returns>
        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<AuthoredName, GARRALIN.Kingdom.POCO.AuthoredName, TResult>(kingdomQueryable as IKingdomQueryable<AuthoredName>, originalExpression as Expression<Func<AuthoredName, TResult>>, currentAuthorId);
        }
        
        /// <summary>
        /// Overriding this method to provide concrete implementation of SelectedKingdomQueryable
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="kingdomQueryable">The kingdom queryable.</param>
        /// <param name="currentAuthorId">The current author id.</param>
        /// <returns></returns>
        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<AuthoredName, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<AuthoredName, GARRALIN.Kingdom.POCO.AuthoredName, TEntity>(kingdomQueryable as IKingdomQueryable<AuthoredName>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.AuthoredName();
            base.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.None);
        }

        public AuthoredName()
        {
            this.InitializeNewEntity();
        }
        
        internal AuthoredName(GARRALIN.Kingdom.POCO.AuthoredName poco)
        {
            this.PocoInstance = poco;
            base.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }
                
        public AuthoredName(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        
        [System.ComponentModel.DisplayNameAttribute("name")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return base.GetPropertyValue<string>("Name", this.PocoInstance.Name);
            }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateStringProperty("Name", this.Name, value, this.PocoInstance.Name, false, 255, false, newValue => SetPocoName(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }

        [System.ComponentModel.DisplayNameAttribute("abbreviation")]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Abbreviation
        {
            get
            {
                return base.GetPropertyValue<string>("Abbreviation", this.PocoInstance.Abbreviation);
            }
            set
            {
                ValidateStringProperty("Abbreviation", this.Abbreviation, value, this.PocoInstance.Abbreviation, true, 255, false, newValue => SetPocoAbbreviation(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoAbbreviation(string newValue)
        {
            this.PocoInstance.Abbreviation = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> TypeId
        {
            get
            {
                return base.GetNullableIdValue("TypeId", this.PocoInstance.TypeId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("TypeId", this.TypeId, value, this.PocoInstance.TypeId, newValue => SetPocoTypeId(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoTypeId(Nullable<int> newValue)
        {
            this.PocoInstance.TypeId = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OwningAuthorId
        {
            get
            {
                return base.GetPropertyValue<int>("OwningAuthorId", this.PocoInstance.OwningAuthorId);
            }
            internal set
            {
                this._dbCompositeKeysString = null;
                ValidateIntNonReferenceIdProperty("OwningAuthorId", this.OwningAuthorId, value, this.PocoInstance.OwningAuthorId, newValue => SetPocoOwningAuthorId(newValue), newValue => { OnOwningAuthorIdChanging(newValue); }, () => {});
            }
        }

        private void OnOwningAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, this.PocoInstance.OwningAuthorId, "OwningAuthorId");
        }

        private void SetPocoOwningAuthorId(int newValue)
        {
            this.PocoInstance.OwningAuthorId = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SymbolId
        {
            get
            {
                return base.GetPropertyValue<int>("SymbolId", this.PocoInstance.SymbolId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("SymbolId", this.SymbolId, value, this.PocoInstance.SymbolId, newValue => SetPocoSymbolId(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoSymbolId(int newValue)
        {
            this.PocoInstance.SymbolId = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NamespaceId
        {
            get
            {
                return base.GetPropertyValue<int>("NamespaceId", this.PocoInstance.NamespaceId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("NamespaceId", this.NamespaceId, value, this.PocoInstance.NamespaceId, newValue => SetPocoNamespaceId(newValue), newValue => {}, () => {}, newValue => { ResetNamespace(newValue);});
            }
        }

        private void SetPocoNamespaceId(int newValue)
        {
            this.PocoInstance.NamespaceId = newValue;
        }

        private void ResetNamespace(int newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (this.Namespace == null)
            {
                return;
            }

            if(this.Namespace.Id == newValue)
            { 
                return; 
            }

            if (this.Namespace.Id > 0 || !newValue.IsNull())
            {
                this.Namespace = null;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
        {
            get
            {
                return base.GetPropertyValue<string>("Description", this.PocoInstance.Description);
            }
            set
            {
                ValidateStringProperty("Description", this.Description, value, this.PocoInstance.Description, true, 255, false, newValue => SetPocoDescription(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoDescription(string newValue)
        {
            this.PocoInstance.Description = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CreateById
        {
            get
            {
                return base.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, newValue => SetPocoCreateById(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoCreateById(Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> CreateDate
        {
            get
            {
                return base.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, newValue => SetPocoCreateDate(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoCreateDate(Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> LastModifyById
        {
            get
            {
                return base.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, newValue => SetPocoLastModifyById(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoLastModifyById(Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return base.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, newValue => SetPocoLastModifyDate(newValue), newValue => {}, () => {});
            }
        }

        private void SetPocoLastModifyDate(Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Namespace Namespace
        {
            get
            {
                if (this._namespace == null && this.PocoInstance.Namespace != null)
                {
                    this._namespace = this.PocoInstance.Namespace.GetOrCreateEntity<Namespace>();
                }
                return this._namespace;
            }
            set
            {
                if (this.Namespace != value || value == null)
                {
                    var previousValue = this._namespace;
                    this._namespace = value;
                    this.PocoInstance.Namespace = value == null ? null : value.PocoInstance;
                    this.FixupNamespace(previousValue);
                    this.OnNavigationPropertyChanged("Namespace");
                }
            }
        }
        private Namespace _namespace;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal Callemex.Data.Objects.TrackableCollection<DisplayInfo> DisplayInfoCollection
        {
            get
            {
                if ((this._displayInfoCollection == null))
                {
                    this._displayInfoCollection = new Callemex.Data.Objects.TrackableCollection<DisplayInfo>();
                    var pocoCollection = this.PocoInstance.DisplayInfoCollection;
                    foreach (GARRALIN.Kingdom.POCO.DisplayInfo e in pocoCollection)
                    this._displayInfoCollection.Add(e.GetOrCreateEntity<DisplayInfo>());
                    
                    this._displayInfoCollection.CollectionChanged += FixupDisplayInfoCollection;
                }
                return this._displayInfoCollection;
            }
        }
        private Callemex.Data.Objects.TrackableCollection<DisplayInfo> _displayInfoCollection;
        
        /// <summary>
        /// Overrides the EntitySetName
        /// </summary>
        /// <value></value>
        public override string EntitySetName
        {
            get
            {
                return "AuthoredNameSet";
            }
             
        }
        /// <summary>
        /// Returns all entities related to the current entity
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new List<Callemex.Data.Objects.ICallemexEntity>();
                if (this.Namespace.IsNotNull()) list.Add(this.Namespace);
                if (!this.DisplayInfoCollection.IsNullOrEmpty()) list.AddRange(this.DisplayInfoCollection);
                return list;
            }
        }
        
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string error = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(error));             
            }
        }
        protected override void ClearNavigationProperties()
        {
                      this.Namespace = null;
                    }
        
        private void FixupNamespace(Callemex.Entities.Namespace previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
        
            if (previousValue != null)
            {
                previousValue.AuthoredNames.Remove(this);
            }
        
            if (this.Namespace != null)
            {
                this.Namespace.AuthoredNames.Add(this);
                this.NamespaceId = this.Namespace.Id;
            }
        
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Namespace")
                    && (this.ChangeTracker.OriginalValues["Namespace"] == this.Namespace))
                {
                    // We're setting the FK back to the same value so remove from original values
                    this.ChangeTracker.OriginalValues.Remove("Namespace");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("Namespace", previousValue);
                }
                if (this.Namespace != null && !this.Namespace.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Namespace.StartTracking();
                }
            }
        }
        private void FixupDisplayInfoCollection(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }
            if ((e.NewItems != null))
            {
                foreach (DisplayInfo item in e.NewItems)
                {
                    this.PocoInstance.DisplayInfoCollection.Add(item.PocoInstance);
                    item.AuthoredName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DisplayInfoCollection");
                }
            }
            if ((e.OldItems != null))
            {
                foreach (DisplayInfo item in e.OldItems)
                {
                    this.PocoInstance.DisplayInfoCollection.Remove(item.PocoInstance);
                    if (item.AuthoredName == this)
                    {
                        item.AuthoredName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "DisplayInfoCollection");
                }
            }
        }
        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => AuthoredName.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        internal override bool IsNaturalKeyValid()
        {
            
            naturalKeyError = "";
            if (!ValidateNaturalKey("AuthoredName.Name", this.Name))
                return false;
            if (!ValidateNaturalKey("AuthoredName.OwningAuthorId", this.OwningAuthorId))
                return false;
            if (!ValidateNaturalKey("AuthoredName.NamespaceId", this.NamespaceId))
                return false;
            return true;
        }
        private static Dictionary<string,bool> _IsNaturalKeyAndRequiredPropertyDirectory = 
         new Dictionary<string,bool> {
                    {"Name",true},{"OwningAuthorId",true},{"NamespaceId",true},
                };
        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
               throw new InvalidOperationException("It is not valid property Name");
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }
        internal override string GetCompositekeysString()
        {
            string separator = "";
            StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(separator);
            if (this.Name.IsNotNull())  sb.Append(this.Name.ToString(CultureInfo.InvariantCulture)); 
            separator = ":";
            sb.Append(separator);
            if (this.OwningAuthorId.IsNotNull())  sb.Append(this.OwningAuthorId.ToString(CultureInfo.InvariantCulture)); 
            separator = ":";
            sb.Append(separator);
            if (this.NamespaceId.IsNotNull())  sb.Append(this.NamespaceId.ToString(CultureInfo.InvariantCulture)); 
            separator = ":";
            return sb.ToString();
        }
        internal override System.Collections.ObjectModel.ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>{"Name","OwningAuthorId","NamespaceId",});
            }
        }
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var item in this.DisplayInfoCollection)
            {
                item.ParentId = id;
            }
        }
        
        #region UpdateDataBase Action operation Dispatcher
        
        internal override string EntityQueryTableName
        {
            get { return "T_AuthoredName"; }
        }
        
        internal override string EntityQueryOracleTableName
        {
            get { return "T_AUTHOREDNAME"; }
        }

        private static 
         Dictionary<string,string> _dBAttributeColumnPairs = 
         new Dictionary<string,string> {
           {"Description","Description"}, {"NamespaceId","NameSpaceID"}, {"SymbolId","SymbolID"}, {"OwningAuthorId","OwningAuthorID"}, {"Id","ID"}, {"TypeId","TypeID"}, {"Abbreviation","Abbreviation"}, {"Name","Name"}, {"CreateById","CreateByID"}, {"CreateDate","CreateDate"}, {"LastModifyById","LastModifyByID"}, {"LastModifyDate","LastModifyDate"}
         };
        
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                 return _dBAttributeColumnPairs;
            }
        }
        
        internal override System.Data.IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
        {
            return entities.Select(e => e as AuthoredName).ToList().AsDataReader();
        }
        
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
        
                     if (this.ChangeTracker.OriginalValues.ContainsKey("Namespace")) this.ChangeTracker.OriginalValues.Remove("Namespace");
                    
        }
        
        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext,  List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return ;
            var ids = entities.Select(e => e.Id).ToList();
            var query = (pocoContext.AuthoredNameSet.AsNoTracking()).WhereIn(e => e.Id, ids);
            var dictionary = query.ToDictionary(e => e.Id);
            var insertedIds = query.Select(e => e.Id).ToList();
            foreach (AuthoredName item in entities)
            {
                if (IdDoesNotExistsInDatabase(insertedIds, item)) 
                    continue;
                    
                var local = dictionary[item.Id];  
                item.StopTracking();
                item.BulkActions = (BulkActionFlags)((int)item.BulkActions | (int)BulkActionFlags.BulkLoad);
                item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(local);
                item.RemoveModifiedNavigationPropertyFromModifiedList();
                item.StartTracking();               
            }
        }
        #endregion
        
        internal void ValidateEntity()
        {
            OnOwningAuthorIdChanging(this.OwningAuthorId);            
        }
        #region IEntityWithAuditUserInfo Members

        
    void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
	{
	    this.LastModifyById = id;
	}
    
	#endregion
        internal override void CustomInitialization()
        {
                    
                //Allow all entity to be public to all the user
                    AllowedPublicAuthor = true;
                    
        }
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Abbreviation = "Abbreviation";
            public const string TypeId = "TypeId";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string SymbolId = "SymbolId";
            public const string NamespaceId = "NamespaceId";
            public const string Description = "Description";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames = new System.Collections.ObjectModel.Collection<string>(new List<string> { "Name", "OwningAuthorId", "NamespaceId"});
        }
    }
}

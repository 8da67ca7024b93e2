namespace Callemex.Entities
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Collections.Specialized;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex.Data.Objects;
    using System.Globalization;
    using System.Data.Entity;
    using Callemex;
    using Callemex.Entities;
    using Callemex.Data;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(IntervalRecord))]
    [KnownType(typeof(IntervalAttribute))]
    [TableGuidAttribute("{C2F1427A-4187-413C-AAEB-DA8229813397}"), ObjectGuidAttribute("{C2F1427A-4187-413C-AAEB-DA8229813397}")]
    public class IntervalName : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Public Static Members

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory =
            new Dictionary<string, bool>() { { "Name", true } };

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>(){ 
            { "Id", "ID" },
            { "Description", "Description" },
            { "Name", "Name" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" }
             };

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>() { "Name" });
        }

        #endregion Public Static Members

        #region Fields/Constructors

        internal GARRALIN.Kingdom.POCO.IntervalName PocoInstance;
        private TrackableCollection<IntervalRecord> _intervalRecords;
        private TrackableCollection<IntervalAttribute> _intervalAttributes;

        /// <summary>
        /// Used by the queryable as a factory method to return a untyped ISelectedKingdomQueryable. 
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalName, GARRALIN.Kingdom.POCO.IntervalName, TResult>(
                kingdomQueryable as IKingdomQueryable<IntervalName>, originalExpression as Expression<Func<IntervalName, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Used by the queryable as a factory method to return a typed ISelectedKingdomQueryable. 
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(
            IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<IntervalName, TEntity>> selectTypedExpression = null;
            return new SelectedKingdomQueryable<IntervalName, GARRALIN.Kingdom.POCO.IntervalName, TEntity>(
                kingdomQueryable as IKingdomQueryable<IntervalName>, selectTypedExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.IntervalName();
            base.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public IntervalName()
            : base()
        {
            InitializeNewEntity();
        }

        internal IntervalName(GARRALIN.Kingdom.POCO.IntervalName poco)
        {
            this.PocoInstance = poco;
            base.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Used internally when create an instance of CallemexEntity through its default constructor.
        /// </summary>
        public IntervalName(CRUDOption option)
            : base()
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }


        #endregion Fields/Constructors

        #region Primitive Property

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string Name
        {
            get
            {
                return GetPropertyValue<string>(
                                PropertyName.Name, this.PocoInstance.Name);
            }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateStringProperty(
                                    PropertyName.Name, this.Name, value, this.PocoInstance.Name, false, 255, false,
                    newValue => { this.PocoInstance.Name = newValue; },
                    newValue => { },
                    () => { }
                    );
            }
        }

        private void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string Description
        {
            get
            {
                return GetPropertyValue<string>(
                                PropertyName.Description, this.PocoInstance.Description);
            }
            set
            {
                ValidateStringProperty(
                                    PropertyName.Description, this.Description, value, this.PocoInstance.Description, true, 4000, false,
                    newValue => { this.PocoInstance.Description = newValue; },
                    newValue => { },
                    () => { }
                    );
            }
        }

        private void SetPocoDescription(string newValue)
        {
            this.PocoInstance.Description = newValue;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(
                                PropertyName.CreateById, this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                                    PropertyName.CreateById, this.CreateById, value, this.PocoInstance.CreateById, newValue => { this.PocoInstance.CreateById = newValue; },
                    newValue => { },
                    () => { }
                    );
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue(
                                PropertyName.CreateDate, this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                                    PropertyName.CreateDate, this.CreateDate, value, this.PocoInstance.CreateDate, newValue => { this.PocoInstance.CreateDate = newValue; },
                    newValue => { },
                    () => { }
                    );
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(
                                PropertyName.LastModifyById, this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                                    PropertyName.LastModifyById, this.LastModifyById, value, this.PocoInstance.LastModifyById, newValue => { this.PocoInstance.LastModifyById = newValue; },
                    newValue => { },
                    () => { }
                    );
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(
                                PropertyName.LastModifyDate, this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                                    PropertyName.LastModifyDate, this.LastModifyDate, value, this.PocoInstance.LastModifyDate, newValue => { this.PocoInstance.LastModifyDate = newValue; },
                    newValue => { },
                    () => { }
                    );
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        #endregion Primitive Property

        #region Navigation Property

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public TrackableCollection<IntervalRecord> IntervalRecords
        {
            get
            {
                if (this._intervalRecords == null)
                {
                    this._intervalRecords = new TrackableCollection<IntervalRecord>();
                    foreach (IKingdomPocoEntity pocoEntity in this.PocoInstance.IntervalRecords)
                    {
                        this._intervalRecords.Add(pocoEntity.GetOrCreateEntity<IntervalRecord>());
                    }
                    this._intervalRecords.CollectionChanged += FixupIntervalRecords;
                }
                return this._intervalRecords;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public TrackableCollection<IntervalAttribute> IntervalAttributes
        {
            get
            {
                if (this._intervalAttributes == null)
                {
                    this._intervalAttributes = new TrackableCollection<IntervalAttribute>();
                    foreach (IKingdomPocoEntity pocoEntity in this.PocoInstance.IntervalAttributes)
                    {
                        this._intervalAttributes.Add(pocoEntity.GetOrCreateEntity<IntervalAttribute>());
                    }
                    this._intervalAttributes.CollectionChanged += FixupIntervalAttributes;
                }
                return this._intervalAttributes;
            }
        }

        #endregion Navigation Property

        #region Other

        public override string EntitySetName
        {
            get { return "IntervalNameSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<ICallemexEntity> allNavEntities = new List<ICallemexEntity>();
                if (!this.IntervalRecords.IsNullOrEmpty())
                {
                    allNavEntities.AddRange(this.IntervalRecords);
                }
                if (!this.IntervalAttributes.IsNullOrEmpty())
                {
                    allNavEntities.AddRange(this.IntervalAttributes);
                }
                return allNavEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            // mark self and all children to be invalidated with errorHandler
            foreach (IntervalRecord child in IntervalRecords)
            {
                child.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            foreach (IntervalAttribute child in IntervalAttributes)
            {
                child.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (IsEntityValid)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private void FixupIntervalRecords(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (IntervalRecord item in e.NewItems)
                {
                    this.PocoInstance.IntervalRecords.Add(item.PocoInstance);
                    item.IntervalName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalRecords");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalRecord item in e.OldItems)
                {
                    this.PocoInstance.IntervalRecords.Remove(item.PocoInstance);
                    if (item.IntervalName == this)
                    {
                        item.IntervalName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalRecords");
                }
            }
        }

        private void FixupIntervalAttributes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (IntervalAttribute item in e.NewItems)
                {
                    this.PocoInstance.IntervalAttributes.Add(item.PocoInstance);
                    item.IntervalName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "IntervalAttributes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (IntervalAttribute item in e.OldItems)
                {
                    this.PocoInstance.IntervalAttributes.Remove(item.PocoInstance);
                    if (item.IntervalName == this)
                    {
                        item.IntervalName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "IntervalAttributes");
                }
            }
        }



        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            this.naturalKeyError = "";
            if (!ValidateNaturalKey("IntervalName.Name", this.Name))
            {
                return false;
            }
            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder generatedString = new StringBuilder();
            string separator = "";
            generatedString.Append(separator);
            if (this.Name.IsNotNull())
            {
                generatedString.Append(this.Name.ToString(CultureInfo.InvariantCulture));
            }
            separator = ":";
            return generatedString.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>(){ 
                    "Name"
                });
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

            foreach (IntervalRecord child in this.IntervalRecords)
            {
                child.IntervalNameId = id;
            }
            foreach (IntervalAttribute child in this.IntervalAttributes)
            {
                child.IntervalNameId = id;
            }
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_IntervalName";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_INTERVALNAME";
            }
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
            return (from e in entities select e as IntervalName).ToList().AsDataReader<IntervalName>();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            #region if exit if context doesn't exist in Db
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            #endregion

            #region Load POCO Entities from Db

            var dbIds = entities.Select(e => e.Id).ToList();
            var dbPocoEntities = pocoContext.IntervalNameSet.AsNoTracking()
                                                     .WhereIn(e => e.Id, dbIds);
            var dbDict = dbPocoEntities.ToDictionary(e => e.Id);

            var allIdsInDb = dbPocoEntities.Select(e => e.Id).ToList();

            #endregion Load POCO Entities from Db

            #region update each input entity based on its corresponding poco in Db

            foreach (IntervalName entity in entities)
            {
                if (IdDoesNotExistsInDatabase(allIdsInDb, entity))
                {
                    continue; // if an entity doesn't exists in DB, just go to the next entity
                }

                var pocoEntity = dbDict[entity.Id];

                (entity as IObjectWithChangeTracker).StopTracking();

                entity.BulkActions = entity.BulkActions | CallemexEntity.BulkActionFlags.BulkLoad;

                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();

                (entity as IObjectWithChangeTracker).StartTracking();
            }
            #endregion update each input entity based on its corresponding poco in Db

        }

        internal void ValidateEntity()
        {
            
        }
        #endregion Other

        #region IEntityWithAuditUserInfo Members

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #endregion
    }
}

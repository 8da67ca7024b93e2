namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Data.Entity;
    using System.Runtime.Serialization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Globalization;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using GARRALIN.Kingdom.POCO;
    using System.Text;
    using Callemex;
 
    /// <summary>
    /// Wrapper class for GARRALIN.Kingdom.POCO.SeismicType
    /// </summary>
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(SeismicData2))]
    [TableGuidAttribute("{70A00050-1D5F-11D1-8BD2-006008A4FABF}")]        [ObjectGuidAttribute("{70A00050-1D5F-11D1-8BD2-006008A4FABF}")]
    public class SeismicType : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Static Directories 
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
        {
            {"Name",true},
        };
        
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            { "Id", "ID" },
            { "Name", "Name" },
            { "ZType", "ZType" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" },
        };
        #endregion

        #region Static Methods
        
        /// <summary>
        /// This function is use to create Expression for Select Query
        /// </summary>
        /// <typeparam name="TResult">Type to which final result need to be converted</typeparam>
        /// <param name="kingdomQueryable">IKingdomQueryable to create new instance</param>
        /// <param name="originalExpression">Expression to be used to convert result</param>
        /// <param name="currentAuthorId">Author id or record to identify modified properties</param>
        /// <returns>new expresion for Select Query</returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicType, GARRALIN.Kingdom.POCO.SeismicType, TResult>(kingdomQueryable as IKingdomQueryable<SeismicType>, originalExpression as Expression<Func<SeismicType, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// This function is use to create Expression with current instance of SeismicType (Default Select)
        /// </summary>
        /// <returns>new expresion for Select Query</returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<SeismicType, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<SeismicType, GARRALIN.Kingdom.POCO.SeismicType, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicType>, originalExpression, currentAuthorId);
        }
        #endregion        

        #region Member Variables
        internal global::GARRALIN.Kingdom.POCO.SeismicType PocoInstance; 
        private Callemex.Data.Objects.TrackableCollection<SeismicData2> _seismicData2;
        #endregion 
        #region Constructors
 
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.SeismicType();
            BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.None);
        }

        public SeismicType()
        {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// This constructor should be used for creating proxies for existing records fetched from database.
        /// </summary>
        /// <param name="poco">POCO object for this wrapper class</param>
        internal SeismicType(GARRALIN.Kingdom.POCO.SeismicType poco)
        {
            this.PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);


        }

        /// <summary>
        /// This constructor can be used to create
        /// composite entity from it's constituent type
        /// </summary>
        /// <param name="option">CRUD operation</param>
        public SeismicType(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        #endregion
        #region POCO Wrapped

        /// <summary>
        /// Returns the POCO object associated with this wrapper entity
        /// In case you need to use the POCO object directly for any new feature, you should use this property to get POCO object
        /// </summary>
        internal override global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }
        #endregion 
        #region Properties
        
		/// <summary>
		/// Z domain type
		/// </summary>
        [DisplayName("Z domain type")]
        [DataMember]
        public int ZType
        {
            get { return GetPropertyValue("ZType", this.PocoInstance.ZType); }
            set
            {
                this.ValidateIntNonReferenceIdProperty("ZType", this.ZType, value, this.PocoInstance.ZType, SetPocoZType, newValue => { }, () => { });
            }
        }
        private void SetPocoZType(int newValue)
        {
            this.PocoInstance.ZType = newValue;
        }        
        
		/// <summary>
		/// The name of the seismic data type
		/// </summary>
        [DisplayName("The name of the seismic data type")]
        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", this.PocoInstance.Name); }
            set
            {
                _dbCompositeKeysString=null;
                this.ValidateStringProperty("Name", this.Name, value, this.PocoInstance.Name, false, 255, false, SetPocoName, newValue => { }, () => { });
            }
        }
        private void SetPocoName(string newValue)
        {
            this.PocoInstance.Name = newValue;
        }        
                       
		/// <summary>
		/// This is the ID of the Person record that created this Seismic Data Type
		/// </summary>
        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", this.PocoInstance.CreateById); }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
            }
        }
        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }        
        
		/// <summary>
		/// Records the date and time that this Seismic Data Type was created
		/// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", this.PocoInstance.CreateDate); }
            internal set
            {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
            }
        }
        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }        
        
		/// <summary>
		/// this is the ID of the Person record that last modified this Seismic Data Type
		/// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById); }
            internal set
            {
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
            }
        }
        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }        
        
		/// <summary>
		/// Records the date and time that this Seismic Data Type was last modified
		/// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate); }
            internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// POCO property for SeismicData2
        /// </summary>
        [DataMember]
        internal Callemex.Data.Objects.TrackableCollection<SeismicData2> SeismicData2
        {
            get
            {
                if (this._seismicData2 == null)
                {
                    this._seismicData2 = new Callemex.Data.Objects.TrackableCollection<SeismicData2>();
                    foreach (var pocoSeismicData2 in this.PocoInstance.SeismicData2)
                    {
                        this._seismicData2.Add(pocoSeismicData2.GetOrCreateEntity<SeismicData2>());
                    }

                    this._seismicData2.CollectionChanged += FixupSeismicData2;
                }
                return this._seismicData2;
            }
        }       

        #endregion
        #region Entity Metadata
        public override string EntitySetName
        {
            get { return "SeismicTypeSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();

                if (!this.SeismicData2.IsNullOrEmpty()) { entities.AddRange(this.SeismicData2); }

                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                var message = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }
        
        protected override void ClearNavigationProperties ()
        {
        }
        
        // Associations
        // O-M SeismicData2SeismicType
        private void FixupSeismicData2(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SeismicData2 item in e.NewItems)
                {
                    this.PocoInstance.SeismicData2.Add(item.PocoInstance);
                    item.SeismicType = this;

                    FixupChangeTrackerForAddedItemOneToMany(item, "SeismicData2");
                }
            }

            if (e.OldItems != null)
            {
                foreach (SeismicData2 item in e.OldItems)
                {
                    PocoInstance.SeismicData2.Remove(item.PocoInstance);
                    if (item.SeismicType == this)
                    {
                        item.SeismicType = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "SeismicData2");
                }
            }
        }
        #endregion 
        #region Natural Key and Composite Properties
        internal override bool IsNaturalKeyModified()
        {
            return base.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("SeismicType.Name", Name))
                return false;
			return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            StringBuilder builder = new StringBuilder();
            string delimiter = "";
            builder.Append(delimiter);
            if (Name.IsNotNull())
                builder.Append(Name.ToString(CultureInfo.InvariantCulture));
            delimiter = ":";
            return builder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get { return new ReadOnlyCollection<string>(new List<string> { { "Name" } }); }
        }
        #endregion 
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var item in this.SeismicData2)
                item.SeismicTypeId = id;
        }
        internal override string EntityQueryTableName
        {
             get { return "T_SeismicType"; }
        }
        internal override string EntityQueryOracleTableName
        {
             get { return "T_SEISMICTYPE"; }
        }
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
             get { return _dBAttributeColumnPairs; }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (entities.Select(e => e as SeismicType).ToList()).AsDataReader();
        }
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
                return;

            var ids = entities.Select(e => e.Id).ToList();

            var pocoEntities = pocoContext.SeismicTypeSet.AsNoTracking().WhereIn(e => e.Id, ids);

            Dictionary<int, GARRALIN.Kingdom.POCO.SeismicType> idValuePairsPocoEntities = pocoEntities.ToDictionary(
                e => e.Id);

            List<int> dbIds = pocoEntities.Select(e => e.Id).ToList();
            foreach (SeismicType entity in entities)
            {
                if (IdDoesNotExistsInDatabase(dbIds, entity))
                {
                    continue;
                }

                var pocoEntity = idValuePairsPocoEntities[entity.Id];

                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
        internal void ValidateEntity()
        {
        }
        
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string ZType = "ZType";
            public const string Name = "Name";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            
 		    public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> {
                "Name", 
            });
        }
    }
}

namespace Callemex.Entities
{
    using Callemex.Data.Objects;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Text;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
     
    
    [DataContract(IsReference = true)]    
    [KnownType(typeof(SeismicData1))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template","Visual Studio 2010")]
    [TableGuid("{70A0007D-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0007D-1D5F-11D1-8BD2-006008A4FABF}")]
    internal partial class SeismicData3 : CallemexEntity, IEntityWithAuditUserInfo
   {
        internal GARRALIN.Kingdom.POCO.SeismicData3 PocoInstance;

        private SeismicData1 _seismicData1;

       #region Overridden methods

        // For a SELECT SeismicData3Set instance.
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity,TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SeismicData3, GARRALIN.Kingdom.POCO.SeismicData3, TResult>(kingdomQueryable as IKingdomQueryable<SeismicData3>, originalExpression as System.Linq.Expressions.Expression<Func<SeismicData3,TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<SeismicData3, TEntity>> expr = null;
            return new SelectedKingdomQueryable<SeismicData3, GARRALIN.Kingdom.POCO.SeismicData3, TEntity>(kingdomQueryable as IKingdomQueryable<SeismicData3>, expr, currentAuthorId);
        }
        #endregion

        #region New instance initialization 

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SeismicData3();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public SeismicData3()            
        {
            InitializeNewEntity();
        }
       #endregion

        #region Constructor for use by Deserialization and IQueryables
        
        // constructor for SeismicData3 Conversion
        internal SeismicData3(GARRALIN.Kingdom.POCO.SeismicData3 poco)
        {
            this.PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged , CRUDOption.None);
        }
        #endregion
        
        #region New entity constructor with CRUD option
        /// <summary>
        /// Initializes a new instance of the <see cref="SeismicData3" /> class.
        /// </summary>
        /// <param name="option">This CRUD option to a new SeismicData3 entity</param>
        public SeismicData3(CRUDOption option)
                        :
                        this()
        {
            EntityCRUDOption = option;
        }
        #endregion

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return PocoInstance;
            }
        }

        /// <summary>
        /// Seismic data processing entity
        /// </summary>

        [DisplayName("Seismic data processing entity")]
        [DataMember]
        public string DataProcessor
        {
            get
            {
                return GetPropertyValue("DataProcessor", PocoInstance.DataProcessor);
            }
            set
            {
                ValidateStringProperty("DataProcessor", DataProcessor, value, PocoInstance.DataProcessor, true, 255, false, v => SetPocoDataProcessor(v), newValue => { }, () => OnDataProcessorChanging());
                OnDataProcessorChanged();
            }
        }

        /// <summary>
        /// This method is used to update the DataProcessor value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoDataProcessor(string newValue)
        {
            PocoInstance.DataProcessor = newValue;
        }
        partial void OnDataProcessorChanging();

        partial void OnDataProcessorChanged();

        /// <summary>
        /// Seismic data process date
        /// </summary>

        [DisplayName("Seismic data process date")]
        [DataMember]
        public DateTime? DataProcessDate
        {
            get
            {
                return GetPropertyValue("DataProcessDate", PocoInstance.DataProcessDate);
            }
            set
            {
                ValidateDateTimeProperty("DataProcessDate", DataProcessDate, value, PocoInstance.DataProcessDate, v => SetPocoDataProcessDate(v), newValue => { }, () => OnDataProcessDateChanging());
                OnDataProcessDateChanged();
            }
        }

        /// <summary>
        /// This method is used to update the DataProcessDate value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoDataProcessDate(DateTime? newValue)
        {
            PocoInstance.DataProcessDate = newValue;
        }
        partial void OnDataProcessDateChanging();

        partial void OnDataProcessDateChanged();

        /// <summary>
        /// Seismic data source
        /// </summary>

        [DisplayName("Seismic data source")]
        [DataMember]
        public string DataSource
        {
            get
            {
                return GetPropertyValue("DataSource", PocoInstance.DataSource);
            }
            set
            {
                ValidateStringProperty("DataSource", DataSource, value, PocoInstance.DataSource, true, 255, false, v => SetPocoDataSource(v), newValue => { }, () => OnDataSourceChanging());
                OnDataSourceChanged();
            }
        }

        /// <summary>
        /// This method is used to update the DataSource value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoDataSource(string newValue)
        {
            PocoInstance.DataSource = newValue;
        }
        partial void OnDataSourceChanging();

        partial void OnDataSourceChanged();

        /// <summary>
        /// Seismic data load date
        /// </summary>

        [DisplayName("Seismic data load date")]
        [DataMember]
        public DateTime? DataLoadedDate
        {
            get
            {
                return GetPropertyValue("DataLoadedDate", PocoInstance.DataLoadedDate);
            }
            set
            {
                ValidateDateTimeProperty("DataLoadedDate", DataLoadedDate, value, PocoInstance.DataLoadedDate, v => SetPocoDataLoadedDate(v), newValue => { }, () => OnDataLoadedDateChanging());
                OnDataLoadedDateChanged();
            }
        }

        /// <summary>
        /// This method is used to update the DataLoadedDate value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoDataLoadedDate(DateTime? newValue)
        {
            PocoInstance.DataLoadedDate = newValue;
        }
        partial void OnDataLoadedDateChanging();

        partial void OnDataLoadedDateChanged();

        /// <summary>
        /// Data fold
        /// </summary>

        [DisplayName("Data fold")]
        [DataMember]
        public int? DataFold
        {
            get
            {
                return GetPropertyValue("DataFold", PocoInstance.DataFold);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("DataFold", DataFold, value, PocoInstance.DataFold, v => SetPocoDataFold(v), newValue => { }, () => OnDataFoldChanging());
                OnDataFoldChanged();
            }
        }

        /// <summary>
        /// This method is used to update the DataFold value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoDataFold(int? newValue)
        {
            PocoInstance.DataFold = newValue;
        }
        partial void OnDataFoldChanging();

        partial void OnDataFoldChanged();

        [DataMember]
        public int? DataLongDescription_NUM_PTS
        {
            get
            {
                return GetPropertyValue("DataLongDescription_NUM_PTS", PocoInstance.DataLongDescription_NUM_PTS);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("DataLongDescription_NUM_PTS", DataLongDescription_NUM_PTS, value, PocoInstance.DataLongDescription_NUM_PTS, v => SetPocoDataLongDescription_NUM_PTS(v), newValue => { }, () => OnDataLongDescription_NUM_PTSChanging());
                OnDataLongDescription_NUM_PTSChanged();
            }
        }

        /// <summary>
        /// This method is used to update the DataLongDescription_NUM_PTS value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoDataLongDescription_NUM_PTS(int? newValue)
        {
            PocoInstance.DataLongDescription_NUM_PTS = newValue;
        }
        partial void OnDataLongDescription_NUM_PTSChanging();

        partial void OnDataLongDescription_NUM_PTSChanged();

        [DataMember]
        public int? SEGYHeader_NUM_PTS
        {
            get
            {
                return GetPropertyValue("SEGYHeader_NUM_PTS", PocoInstance.SEGYHeader_NUM_PTS);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("SEGYHeader_NUM_PTS", SEGYHeader_NUM_PTS, value, PocoInstance.SEGYHeader_NUM_PTS, v => SetPocoSEGYHeader_NUM_PTS(v), newValue => { }, () => OnSEGYHeader_NUM_PTSChanging());
                OnSEGYHeader_NUM_PTSChanged();
            }
        }

        /// <summary>
        /// This method is used to update the SEGYHeader_NUM_PTS value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoSEGYHeader_NUM_PTS(int? newValue)
        {
            PocoInstance.SEGYHeader_NUM_PTS = newValue;
        }
        partial void OnSEGYHeader_NUM_PTSChanging();

        partial void OnSEGYHeader_NUM_PTSChanged();

        [DataMember]
        public byte[] PackedData
        {
            get
            {
                return GetPropertyValue("PackedData", PocoInstance.PackedData);
            }
            internal set
            {
                ValidateBinaryProperty("PackedData", PackedData, value, PocoInstance.PackedData, v => SetPocoPackedData(v), newValue => { }, () => OnPackedDataChanging());
                OnPackedDataChanged();
            }
        }

        /// <summary>
        /// This method is used to update the PackedData value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoPackedData(byte[] newValue)
        {
            PocoInstance.PackedData = newValue;
        }
        partial void OnPackedDataChanging();

        partial void OnPackedDataChanged();

        /// <summary>
        /// Primary key of parent SeismicData1 entity
        /// </summary>

        [DisplayName("Primary key of parent SeismicData1 entity")]
        [DataMember]
        public int SeismicData1Id
        {
            get
            {
                return GetPropertyValue("SeismicData1Id", PocoInstance.SeismicData1Id);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("SeismicData1Id", SeismicData1Id, value, PocoInstance.SeismicData1Id, v => SetPocoSeismicData1Id(v), newValue => { }, () => OnSeismicData1IdChanging(), newValue => ResetSeismicData1(newValue));
                OnSeismicData1IdChanged();
            }
        }

        /// <summary>
        /// This method is used to update the SeismicData1Id value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoSeismicData1Id(int newValue)
        {
            PocoInstance.SeismicData1Id = newValue;
        }

        /// <summary>
        /// This method resets properties related to the corresponding 
        /// <see cref="SeismicData1" /> navigation property in response to the
        /// setting of the primitive foreign key (for example, the
        /// <see cref="SeismicData1Id" /> property).
        /// This method should not be called from user code as it
        /// will be removed at a later time.
        /// </summary>
        private void ResetSeismicData1(int newValue)
        {
            if (IsDeserializing) return;
            if ( (this.SeismicData1 != null) && (this.SeismicData1.Id  != newValue) )
            {
                 if ( (this.SeismicData1.Id > 0) || ( ! newValue.IsNull()))
                {
                    this.SeismicData1 = null;
                }
            }
        }

        partial void OnSeismicData1IdChanging();

        partial void OnSeismicData1IdChanged();

        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, v => SetPocoCreateById(v), newValue => { }, () => OnCreateByIdChanging());
                OnCreateByIdChanged();
            }
        }

        /// <summary>
        /// This method is used to update the CreateById value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }
        partial void OnCreateByIdChanging();

        partial void OnCreateByIdChanged();

        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, v => SetPocoCreateDate(v), newValue => { }, () => OnCreateDateChanging());
                OnCreateDateChanged();
            }
        }

        /// <summary>
        /// This method is used to update the CreateDate value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
        partial void OnCreateDateChanging();

        partial void OnCreateDateChanged();

        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, v => SetPocoLastModifyById(v), newValue => { }, () => OnLastModifyByIdChanging());
                OnLastModifyByIdChanged();
            }
        }

        /// <summary>
        /// This method is used to update the LastModifyById value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
        partial void OnLastModifyByIdChanging();

        partial void OnLastModifyByIdChanged();

        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, v => SetPocoLastModifyDate(v), newValue => { }, () => OnLastModifyDateChanging());
                OnLastModifyDateChanged();
            }
        }

        /// <summary>
        /// This method is used to update the LastModifyDate value in a POCO object.
        /// This avoids a condition in which the POCO level setter gets called
        /// while the appropriate state manager has that POCO instance in
        /// a current state
        /// This method should not be called from user code.
        /// </summary>
        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
        partial void OnLastModifyDateChanging();

        partial void OnLastModifyDateChanged();

           #region Navigation Properties
    
        // Navigation property for parent SeismicData1 of SeismicData3
        [DataMember]
        internal SeismicData1 SeismicData1
        {
            get
            {
    
                if (_seismicData1 == null && PocoInstance.SeismicData1 != null)
                {
                    // for deserializating partner 
                    _seismicData1 = PocoInstance.SeismicData1.GetOrCreateEntity<SeismicData1>();
                }
                return _seismicData1;
    
            }
            set
            {
                if( this.SeismicData1  != value || value == null )
                {
                    var previousValue = _seismicData1;
                    _seismicData1 = value;
                    PocoInstance.SeismicData1 = ( value == null ) ? null : value.PocoInstance;
                    FixupSeismicData1(previousValue);
                    OnNavigationPropertyChanged("SeismicData1");
                }
            }
        }

        /// <summary>
        /// Creates one SeismicData3 entity marked as deleted for each of the given primary keys.
        /// An empty collection is returned when no keys are given.
        /// This method should not be called by user code.
        /// </summary>        
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }

            var entities = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                entities.Add(SeismicData3.CreateEntityAsDeleted(id));
            }
            return entities;
        }

        /// <summary>
        /// Creates a SeismicData3 entity with the given primary key and marks it as deleted.
        /// This method should not be called by user code.
        /// </summary>        
        internal static SeismicData3 CreateEntityAsDeleted(int id)                                                
        {
            SeismicData3 entity = new SeismicData3{Id = id};
            entity.MarkAsDeleted();            
            return entity;
        }

        /// <summary>
        /// Gets the names of the entity set for the SeismicData3 entities.
        /// </summary>
        public override string EntitySetName
        {
            get
            {
                return "SeismicData3Set";
            }
        }

        /// <summary>
        /// Gets the collection of parent or child entities for the SeismicData3 entity.
        /// </summary>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var navEntities = new List<ICallemexEntity>();                                                                                
    
                   if (this.SeismicData1.IsNotNull())
                    {
                        navEntities.Add(this.SeismicData1);
                    }
                return navEntities;
            }
        }

        /// <summary>
        /// Reports this SeismicData3 entity as invalid through the error handler
        /// when its parent entity is invalid and this entity is still marked valid.
        /// </summary>        
        /// <remarks>This method is an internal method and should never be called from user's code.</remarks>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {          
                string invalidEntityError = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent,patentEntity.GetType().Name, this.GetType().Name); 
                errorHandler(this, new ConstraintException(invalidEntityError));
            }
        }

        // clean up all object references
        protected override void ClearNavigationProperties()
        {
           
            this.SeismicData1 = null;
        }

        private void FixupSeismicData1(SeismicData1 previousValue)
        {            
            
            //Note that deserialization should not be handled here.
            if (IsDeserializing) 
            {
                return;
            }            
                       
            if (previousValue != null)
            {                
                previousValue.SeismicData3.Remove(this);
            }
    
            if (SeismicData1 != null)
            {                
                SeismicData1.SeismicData3.Add(this);
    
                                    SeismicData1Id =SeismicData1.Id;
                            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SeismicData1")
                    && (ChangeTracker.OriginalValues["SeismicData1"] == SeismicData1))
                {
                    ChangeTracker.OriginalValues.Remove("SeismicData1");
                }
                else
                {                    
                    ChangeTracker.RecordOriginalValue("SeismicData1", previousValue);                    
                }
                if (SeismicData1 != null && !SeismicData1.ChangeTracker.ChangeTrackingEnabled)
                {
                    SeismicData1.StartTracking();
                }
            }
        }

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {                        
            naturalKeyError = "";            
            if (!ValidateNaturalKey("SeismicData3.SeismicData1Id", SeismicData1Id))
            {
                return false;
            }
            return true;
        }

        #region IsNaturalKeyRequired

        private static Dictionary<string,bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string,bool>{
    {"SeismicData1Id", true},
    };

    internal override bool IsNaturalKeyRequired(string propertyName)
    {
        if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
        {
            throw new InvalidOperationException("It is not valid property Name");
        }
        return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
    }        



        #endregion

        /// <summary>
        /// Gets the concatenated string value of all primary key properties of this 
        /// instance of the SeismicData3 entity.
        /// The SeismicData1Id foreign key property is  included in this string.
        /// </summary>                        
        /// <remarks>This method is used internally by the CALLEMEX software.
        /// This method should not be called from user code
        /// as it may be removed later.
        /// </remarks>
        internal override string GetCompositekeysString()
        {
            StringBuilder values = new StringBuilder();
            string concate = string.Empty;

            values.Append(concate);
           
    
            if (SeismicData1Id.IsNotNull())
            {                              
                values.Append(SeismicData1Id.ToString(CultureInfo.InvariantCulture));
            }     
                
       concate = ":";

            return values.ToString();
        }
        #endregion
          
        #region Composite/Natural Keys 
        
        /// <summary>
        /// Composite Keys associated with this entity.
        /// </summary>
  
        internal override ReadOnlyCollection<string> CompositeKeys 
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>{ "SeismicData1Id"});
            }
        }                
        #endregion

        #region ICallemexPersist
        
        internal override void SetIdAndUpdateItsAssociationReferenceId (int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_SeismicData3";
            }
        }
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_SEISMICDATA3";
            }
        }
         
        /// <summary>
        /// This is a dictionary pairs with attribute name and the corresponding database column name.
        /// The scripts uses tis dictionary to build complex insert/update/delete script for this entity.
        /// </summary>      
        internal override Dictionary<string, string> DBAttributeColumnPairs 
        { 
            get
            {              
                return _dBAttributeColumnPairs;
            }
        }

        private static Dictionary<string,string> _dBAttributeColumnPairs = new Dictionary<string,string>{
{"PackedData", "PACKEDDATA"},
{"SeismicData1Id", "SeismicDataID"},
{"Id", "ID"},
{"SEGYHeader_NUM_PTS", "SEGYHeader_NUM_PTS"},
{"DataLongDescription_NUM_PTS", "DataLongDescription_NUM_PTS"},
{"DataFold", "DataFold"},
{"DataLoadedDate", "DataLoadedDate"},
{"DataSource", "DataSource"},
{"DataProcessDate", "DataProcessDate"},
{"DataProcessor", "DataProcessor"},
{"CreateById", "CreateByID"},
{"CreateDate", "CreateDate"},
{"LastModifyById", "LastModifyByID"},
{"LastModifyDate", "LastModifyDate"}
};

        /// <summary>
        /// This method creates a data reader object and then populate all property values from the input entities
        /// to the data reader object
        /// </summary>
        /// <param name="entities">These entities are used to create a data reader</param>
        /// <returns>IDataReader</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
             return entities.Select(e => e as SeismicData3).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("SeismicData1"))
            {
                ChangeTracker.OriginalValues.Remove("SeismicData1");
            }
        }
                
        #region Bulk load methods
        /// <summary>
        /// https://stackoverflow.com/questions/57084185/performance-difference-when-using-iqueryablecontains-vs-iqueryableany-to-fi
        /// </summary>        
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count == 0 || pocoContext == null) return;             
            var ids = entities.Select(e => e.Id).ToList();                            
            var dbPocoEntities=  pocoContext.SeismicData3Set.AsNoTracking().WhereIn(e => e.Id, ids);
            //used for improving the performance of fining CallemexEntity from pocEntity with the primary key as key 
            Dictionary<int, GARRALIN.Kingdom.POCO.SeismicData3> callemexEntityDictionay = dbPocoEntities.ToDictionary(e => e.Id);
            var dbEntityIds = dbPocoEntities.Select(e => e.Id ).ToList();
            foreach (SeismicData3 callemexEntity in entities)
            {
                if (IdDoesNotExistsInDatabase(dbEntityIds,callemexEntity)) continue;
                GARRALIN.Kingdom.POCO.SeismicData3 pocEntity = callemexEntityDictionay[callemexEntity.Id];
                callemexEntity.StopTracking();
                callemexEntity.BulkActions |= BulkActionFlags.BulkLoad;
                callemexEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocEntity);
                callemexEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                callemexEntity.StartTracking();
            }
        }
                
        #endregion
        #endregion

        /// <summary>
        /// Simply a place for the developer to override the default validator to perform customized validation.
        /// </summary>
        internal void ValidateEntity()
        {
        }
        #region IAuditable
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string DataProcessor = "DataProcessor";
            public const string DataProcessDate = "DataProcessDate";
            public const string DataSource = "DataSource";
            public const string DataLoadedDate = "DataLoadedDate";
            public const string DataFold = "DataFold";
            public const string DataLongDescription_NUM_PTS = "DataLongDescription_NUM_PTS";
            public const string SEGYHeader_NUM_PTS = "SEGYHeader_NUM_PTS";
            public const string PackedData = "PackedData";
            public const string SeismicData1Id = "SeismicData1Id";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>{
"SeismicData1Id"});
        }
    }
}

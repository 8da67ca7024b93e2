namespace Callemex.Entities
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Linq.Expressions;
    using GARRALIN.Kingdom.POCO;
    using Callemex.Data.Objects;

    #region Callemex Entity - TCompletionHeader

    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuid("{70A00505-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00505-1D5F-11D1-8BD2-006008A4FABF}")]

    internal class TCompletionHeader : CallemexEntity, IEntityWithAuditUserInfo
    {       
        internal GARRALIN.Kingdom.POCO.TCompletionHeader PocoInstance;
      
        /// <summary>
        ///  Gets the instance.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <typeparam name="TResult">The type of the result.</typeparam>
        /// <param name="kingdomQueryable">The kingdom queryable.</param>
        /// <param name="originalExpression">The original expression.</param>
        /// <param name="currentAuthorId">The current author identifier.</param>
        /// <returns></returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TCompletionHeader, GARRALIN.Kingdom.POCO.TCompletionHeader, TResult>(kingdomQueryable as IKingdomQueryable<TCompletionHeader>, originalExpression as Expression<Func<TCompletionHeader, TResult>>, currentAuthorId);
        }

        /// <summary>
        ///  Gets the instance.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="kingdomQueryable">The kingdom queryable.</param>
        /// <param name="currentAuthorId">The current author identifier.</param>
        /// <returns></returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TCompletionHeader, TEntity>> originalExpression = null;

            return new SelectedKingdomQueryable<TCompletionHeader, GARRALIN.Kingdom.POCO.TCompletionHeader, TEntity>(kingdomQueryable as IKingdomQueryable<TCompletionHeader>, originalExpression, currentAuthorId);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCompletionHeader"/> class.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TCompletionHeader();
            BaseInitialize(PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TCompletionHeader"/> class.
        /// </summary>
        public TCompletionHeader()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TCompletionHeader" /> class.
        /// </summary>
        /// <param name="poco">Poco entity to base new instance on.</param>
        internal TCompletionHeader(GARRALIN.Kingdom.POCO.TCompletionHeader poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TCompletionHeader" /> class.
        /// </summary>
        /// <param name="option">CallemexEntity option to set to.</param>
        public TCompletionHeader(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        /// <summary>
        /// Gets the Poco.
        /// </summary>
        /// <value>
        /// The Poco.
        /// </value>
        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }

        #region Public Properties
    
        /// <summary>
        /// Gets or sets the borehole id.
        /// </summary>
        /// <value>
        /// The borehole id.
        /// </value>
        [DataMember]
        public int? BoreholeId
        {
            get 
            {
                return GetNullableIdValue("BoreholeId", PocoInstance.BoreholeId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco borehole id.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoBoreholeId(int? newValue)
        { 
             PocoInstance.BoreholeId = newValue;
        }
    
        /// <summary>
        /// Gets or sets the event date begin.
        /// </summary>
        /// <value>
        /// The event date begin.
        /// </value>
        [DataMember]
        public DateTime? EventDateBegin
        {
            get 
            {
                return GetPropertyValue("EventDateBegin", PocoInstance.EventDateBegin);
            }
            set
            {
                ValidateDateTimeProperty("EventDateBegin", EventDateBegin, value, PocoInstance.EventDateBegin, SetPocoEventDateBegin, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco event date begin.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoEventDateBegin(DateTime? newValue)
        { 
             PocoInstance.EventDateBegin = newValue;
        }
    
        /// <summary>
        /// Gets or sets the event date end.
        /// </summary>
        /// <value>
        /// The event date end.
        /// </value>
        [DataMember]
        public DateTime? EventDateEnd
        {
            get 
            {
                return GetPropertyValue("EventDateEnd", PocoInstance.EventDateEnd);
            }
            set
            {
                ValidateDateTimeProperty("EventDateEnd", EventDateEnd, value, PocoInstance.EventDateEnd, SetPocoEventDateEnd, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        /// <summary>
        /// Sets the poco event date end.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoEventDateEnd(DateTime? newValue)
        { 
             PocoInstance.EventDateEnd = newValue;
        }
        /// <summary>
        /// Gets or sets the summary.
        /// </summary>
        /// <value>
        /// The summary.
        /// </value>
        [DataMember]
        public string Summary
        {
            get 
            {
                return GetPropertyValue<string>("Summary", PocoInstance.Summary);
            }
            set
            {
                ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, newValue =>
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });
            }
        }
        /// <summary>
        /// Sets the poco summary.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoSummary(string newValue)
        { 
             PocoInstance.Summary = newValue;
        }
    
        /// <summary>
        /// Gets or sets the load format.
        /// </summary>
        /// <value>
        /// The load format.
        /// </value>
        [DataMember]
        public int? LoadFormat
        {
            get 
            {
                return GetPropertyValue<int?>("LoadFormat", PocoInstance.LoadFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco load format.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoLoadFormat(int? newValue)
        { 
             PocoInstance.LoadFormat = newValue;
        }
        /// <summary>
        /// Gets or sets the start depth.
        /// </summary>
        /// <value>
        /// The start depth.
        /// </value>
        [DataMember]
        public double? StartDepth
        {
            get 
            {
                return GetPropertyValue<double?>("StartDepth", PocoInstance.StartDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        /// <summary>
        /// Sets the poco start depth.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoStartDepth(double? newValue)
        { 
             PocoInstance.StartDepth = newValue;
        }
        /// <summary>
        /// Gets or sets the end depth.
        /// </summary>
        /// <value>
        /// The end depth.
        /// </value>
        [DataMember]
        public double? EndDepth
        {
            get 
            {
                return GetPropertyValue<double?>("EndDepth", PocoInstance.EndDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        /// <summary>
        /// Sets the poco end depth.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoEndDepth(double? newValue)
        { 
             PocoInstance.EndDepth = newValue;
        }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public string Name
        {
            get 
            {
                return GetPropertyValue<string>("Name", PocoInstance.Name);
            }
            set
            {
                ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 255, false, SetPocoName, newValue =>
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });
            }
        }
        /// <summary>
        /// Sets the poco name.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoName(string newValue)
        { 
             PocoInstance.Name = newValue;
        }
    
        /// <summary>
        /// Gets or sets the completion type id.
        /// </summary>
        /// <value>
        /// The completion type id.
        /// </value>
        [DataMember]
        public int? CompletionTypeId
        {
            get 
            {
                return GetNullableIdValue("CompletionTypeId", PocoInstance.CompletionTypeId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("CompletionTypeId", CompletionTypeId, value, PocoInstance.CompletionTypeId, SetPocoCompletionTypeId, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco completion type id.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoCompletionTypeId(int? newValue)
        { 
             PocoInstance.CompletionTypeId = newValue;
        }
        /// <summary>
        /// Gets or sets the observation number.
        /// </summary>
        /// <value>
        /// The observation number.
        /// </value>
        [DataMember]
        public int? ObservationNumber
        {
            get 
            {
                return GetPropertyValue<int?>("ObservationNumber", PocoInstance.ObservationNumber);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("ObservationNumber", ObservationNumber, value, PocoInstance.ObservationNumber, SetPocoObservationNumber, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        /// <summary>
        /// Sets the poco observation number.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoObservationNumber(int? newValue)
        { 
             PocoInstance.ObservationNumber = newValue;
        }
    
        /// <summary>
        /// Gets or sets the formation name id.
        /// </summary>
        /// <value>
        /// The formation name id.
        /// </value>
        [DataMember]
        public int? FormationNameId
        {
            get 
            {
                return GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, SetPocoFormationNameId, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco formation name id.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoFormationNameId(int? newValue)
        { 
             PocoInstance.FormationNameId = newValue;
        }
        /// <summary>
        /// Gets or sets the gravel pack.
        /// </summary>
        /// <value>
        /// The gravel pack.
        /// </value>
        [DataMember]
        public string GravelPack
        {
            get 
            {
                return GetPropertyValue<string>("GravelPack", PocoInstance.GravelPack);
            }
            set
            {
                ValidateStringProperty("GravelPack", GravelPack, value, PocoInstance.GravelPack, true, 1, false, SetPocoGravelPack, newValue =>
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });
            }
        }
        /// <summary>
        /// Sets the poco gravel pack.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoGravelPack(string newValue)
        { 
             PocoInstance.GravelPack = newValue;
        }
        /// <summary>
        /// Gets or sets the size of the mesh.
        /// </summary>
        /// <value>
        /// The size of the mesh.
        /// </value>
        [DataMember]
        public double? MeshSize
        {
            get 
            {
                return GetPropertyValue<double?>("MeshSize", PocoInstance.MeshSize);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "MeshSize", MeshSize, value, PocoInstance.MeshSize, SetPocoMeshSize, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        /// <summary>
        /// Sets the poco mesh size.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoMeshSize(double? newValue)
        { 
             PocoInstance.MeshSize = newValue;
        }
        /// <summary>
        /// Gets or sets the text body.
        /// </summary>
        /// <value>
        /// The text body.
        /// </value>
        [DataMember]
        public string TextBody
        {
            get 
            {
                return GetPropertyValue<string>("TextBody", PocoInstance.TextBody);
            }
            set
            {
                ValidateStringProperty("TextBody", TextBody, value, PocoInstance.TextBody, true, 255, false, SetPocoTextBody, newValue =>
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });
            }
        }
        /// <summary>
        /// Sets the poco text body.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoTextBody(string newValue)
        { 
             PocoInstance.TextBody = newValue;
        }
    
        /// <summary>
        /// Gets or sets the create by id.
        /// </summary>
        /// <value>
        /// The create by id.
        /// </value>
        [DataMember]
        public int? CreateById
        {
            get 
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco create by id.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoCreateById(int? newValue)
        { 
             PocoInstance.CreateById = newValue;
        }
    
        /// <summary>
        /// Gets or sets the create date.
        /// </summary>
        /// <value>
        /// The create date.
        /// </value>
        [DataMember]
        public new DateTime? CreateDate
        {
            get 
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco create date.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoCreateDate(DateTime? newValue)
        { 
             PocoInstance.CreateDate = newValue;
        }
    
        /// <summary>
        /// Gets or sets the last modify by id.
        /// </summary>
        /// <value>
        /// The last modify by id.
        /// </value>
        [DataMember]
        public int? LastModifyById
        {
            get 
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco last modify by id.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoLastModifyById(int? newValue)
        { 
             PocoInstance.LastModifyById = newValue;
        }
    
        /// <summary>
        /// Gets or sets the last modify date.
        /// </summary>
        /// <value>
        /// The last modify date.
        /// </value>
        [DataMember]
        public new DateTime? LastModifyDate
        {
            get 
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => 
                {
                    //Pre updated logic custom to the property
                },
                () =>
                {
                    //Post updated logic custom to the property
                });                
            }
        }
        
        /// <summary>
        /// Sets the poco last modify date.
        /// </summary>
        /// <param name="newValue">The new value.</param>
        private void SetPocoLastModifyDate(DateTime? newValue)
        { 
             PocoInstance.LastModifyDate = newValue;
        }
        
        /// <summary>
        /// Gets the name of the entity set.
        /// </summary>
        /// <value>
        /// The name of the entity set.
        /// </value>
        public override string EntitySetName { get { return "TCompletionHeaderSet"; } }

        #endregion Public Properties
                    
        // Note: No Navigation Properties


        #region Entity Navigation Properties
                         
        /// <summary>
        /// Gets all navigation entities if any exist.
        /// </summary>
        /// <value>
        /// All navigation entities if any exist.
        /// </value>
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {           
            get 
            {
                return new List<ICallemexEntity>();
            }
        }
        
        /// <summary>
        /// Marks self and all child entities to be invalid.
        /// </summary>
        /// <param name="patentEntity">Parent entity that has been invalidated.</param>
        /// <param name="errorHandler">Error handler.</param>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if(IsEntityValid)
            {    
                string error = string.Format(
                    System.Globalization.CultureInfo.CurrentCulture,
                    Properties.Resources.InvalidParent,
                    patentEntity.GetType().Name, 
                    GetType().Name);

                errorHandler(this, new ConstraintException(error));
                
            }
        }
        #endregion Entity Navigation Properties

        #region DB Load methods

        /// <summary>
        /// Clears any navigation properties that may have been loaded.
        /// </summary>
        protected override void ClearNavigationProperties() { }

        #endregion DB Load methods

        #region Database Mapping methods

        internal override string EntityQueryTableName
        {
            get { return @"T_BHECompGen"; }
        }

        internal override string EntityQueryOracleTableName
        {
            get { return @"T_BHECOMPGEN"; }
        }

        /// <summary>
        /// Gets the mapping of entity property names to database column names.
        /// </summary>
        /// <value>
        /// The database attribute column pairs.
        /// </value>
        internal override Dictionary<string, string> DBAttributeColumnPairs 
        {
            get { return _dBAttributeColumnPairs; }
        }
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() 
        { 
			{ "FormationNameId", @"FormationNameID" } ,
			{ "ObservationNumber", @"ObsNumber" } ,
			{ "CompletionTypeId", @"CompletionTypeID" } ,
			{ "Name", @"CompName" } ,
			{ "BoreholeId", @"BoreholeID" } ,
			{ "TextBody", @"TextBody" } ,
			{ "MeshSize", @"MeshSize" } ,
			{ "GravelPack", @"GravelPack" } ,
			{ "EndDepth", @"EndDepth" } ,
			{ "StartDepth", @"StartDepth" } ,
			{ "LoadFormat", @"LoadFormat" } ,
			{ "Summary", @"Summary" } ,
			{ "EventDateEnd", @"EventDateEnd" } ,
			{ "EventDateBegin", @"EventDateBegin" } ,
			{ "Id", @"ID" } ,
			{ "CreateById", @"CreateByID" } ,
			{ "CreateDate", @"CreateDate" } ,
			{ "LastModifyById", @"LastModifyByID" } ,
			{ "LastModifyDate", @"LastModifyDate" } 
        };
         
        
        #endregion Database Mapping methods
        
        #region Reader Creation Methods
        
        /// <summary>
        /// Creates a data reader that can be used to read all the given entities.
        /// </summary>
        /// <param name="entities">All the entities that need to be read by the data reader.</param>
        /// <returns>A data reader that can be used to read all the given entities.</returns>
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as TCompletionHeader).ToList().AsDataReader();
        }

        #endregion

        #region Load Methods

        /// <summary>
        /// Updates a list of entities from the database. This only updates the properties that have not been already modified. Unloaded properties
        /// are not effected.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="pocoContext">The poco context.</param>
        /// <param name="entities">The entities to refresh.</param>
        /// <param name="currentAuthorId">The current author identifier.</param>
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var entityIds = (from e in entities
                            select e.Id).ToList();

            var entitiesFromDb = pocoContext.TCompletionHeaderSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
            var entityLookup = entitiesFromDb.ToDictionary(e => e.Id);
            var doesNotExistsInDatabaseLookup = (from e in entitiesFromDb
                                                 select e.Id).ToList();

            foreach (TCompletionHeader entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(doesNotExistsInDatabaseLookup, entity))
                {
                    var pocoEntity = entityLookup[entity.Id];

                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;

                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();

                    entity.StartTracking();
                }
            }
        }

        #endregion Load Methods        

        #region Validation Methods

        /// <summary>
        /// Validates the entity.
        /// </summary>
        internal void ValidateEntity()
        {
        }

        #endregion Validation Methods

        #region Audit Methods

        /// <summary>
        /// Sets the last modify by id.
        /// </summary>
        /// <param name="id">The id of the modifying user.</param>
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion Audit Methods

        #region Property Name Constants
    
        /// <summary>Constant values for the property names</summary>
        public new static class PropertyName
        {      
			/// <summary>"Id"</summary>
            public const string Id = "Id";
			/// <summary>"BoreholeId"</summary>
            public const string BoreholeId = "BoreholeId";
			/// <summary>"EventDateBegin"</summary>
            public const string EventDateBegin = "EventDateBegin";
			/// <summary>"EventDateEnd"</summary>
            public const string EventDateEnd = "EventDateEnd";
			/// <summary>"Summary"</summary>
            public const string Summary = "Summary";
			/// <summary>"LoadFormat"</summary>
            public const string LoadFormat = "LoadFormat";
			/// <summary>"StartDepth"</summary>
            public const string StartDepth = "StartDepth";
			/// <summary>"EndDepth"</summary>
            public const string EndDepth = "EndDepth";
			/// <summary>"Name"</summary>
            public const string Name = "Name";
			/// <summary>"CompletionTypeId"</summary>
            public const string CompletionTypeId = "CompletionTypeId";
			/// <summary>"ObservationNumber"</summary>
            public const string ObservationNumber = "ObservationNumber";
			/// <summary>"FormationNameId"</summary>
            public const string FormationNameId = "FormationNameId";
			/// <summary>"GravelPack"</summary>
            public const string GravelPack = "GravelPack";
			/// <summary>"MeshSize"</summary>
            public const string MeshSize = "MeshSize";
			/// <summary>"TextBody"</summary>
            public const string TextBody = "TextBody";
			/// <summary>"CreateById"</summary>
            public const string CreateById = "CreateById";
			/// <summary>"CreateDate"</summary>
            public const string CreateDate = "CreateDate";
			/// <summary>"LastModifyById"</summary>
            public const string LastModifyById = "LastModifyById";
			/// <summary>"LastModifyDate"</summary>
            public const string LastModifyDate = "LastModifyDate";
		}
    
        #endregion Property Name Constants   
    }
    #endregion TCompletionHeader
}

namespace Callemex.Entities
{
	using System;
	using Callemex.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Linq;
	using GARRALIN.Kingdom.POCO;
	using Callemex.Data;
	using System.Data;
	using Callemex.Exceptions;
	using System.Linq.Expressions;
    using System.Data.Objects;
    using System.Data.Entity.Infrastructure;
    using Callemex;
    using Callemex.Entities.Properties;


	[System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]	
	[DataContractAttribute(IsReference = true)]
	[TableGuid("{70A00508-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00508-1D5F-11D1-8BD2-006008A4FABF}")]
    [KnownType(typeof(Borehole))]
    [KnownType(typeof(FormationName))]
    [KnownType(typeof(SqueezeType))]
	public partial class CompletionSqueeze: CallemexEntity, ICallemexEntityWithStartEndDepth, Callemex.Data.Objects.ICallemexEntity, Callemex.Data.Objects.IObjectWithChangeTracker, Callemex.Data.Objects.IEntityValidate, System.Data.Objects.DataClasses.IEntityWithKey, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.IDataErrorInfo, Callemex.Data.Objects.IEntityWithCallemexId, Callemex.Data.Objects.IEntityAudit, Callemex.Data.Objects.ICallemexEntityWithNullableStartEndDate, Callemex.Data.Objects.IEntityWithAuditUserInfo
	{
		
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string FormationNameId = "FormationNameId";
            public const string SqueezeTypeId = "SqueezeTypeId";
            public const string SqueezeNumber = "SqueezeNumber";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string Material = "Material";
            public const string Comment = "Comment";
            public const string Amount = "Amount";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string SuccessFlag = "SuccessFlag";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
        
        internal GARRALIN.Kingdom.POCO.CompletionSqueeze PocoInstance;
		#region Kingdom Metadata
		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
			return new SelectedKingdomQueryable<CompletionSqueeze, GARRALIN.Kingdom.POCO.CompletionSqueeze, TResult>(kingdomQueryable as IKingdomQueryable<CompletionSqueeze>, originalExpression as Expression<Func<CompletionSqueeze, TResult>>, currentAuthorId);
        }
        
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
			return new SelectedKingdomQueryable<CompletionSqueeze, GARRALIN.Kingdom.POCO.CompletionSqueeze, TEntity>(kingdomQueryable as IKingdomQueryable<CompletionSqueeze>, null, currentAuthorId);
        }
		
		private void InitializeNewEntity()
		{
			this.PocoInstance = new GARRALIN.Kingdom.POCO.CompletionSqueeze();
			this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
		}
		
		public CompletionSqueeze()
		{
			this.InitializeNewEntity();
		}	
		
		internal CompletionSqueeze(GARRALIN.Kingdom.POCO.CompletionSqueeze poco)
		{
			this.PocoInstance = poco;
			this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}
		
		public CompletionSqueeze(CRUDOption option)
		{
			InitializeNewEntity();
			this.EntityCRUDOption = option;
		}		
		
		internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
			get { return this.PocoInstance; }
		}
		#endregion
		
		
		#region Fk Association
		
		#region Principal BoreHole
		
		[DisplayNameAttribute("Id of parent Borehole entity")]
		[DataMember]
		public int BoreholeId
		{
            get { return this.GetPropertyValue<int>("BoreholeId", PocoInstance.BoreholeId ); }
			set
            {
                this.ValidateIntReferenceIdProperty("BoreholeId", this.BoreholeId, value, PocoInstance.BoreholeId, SetPocoBoreholeId, (newValue => { }), (() => { }), ResetBorehole);
            }
       	}
        
        private void SetPocoBoreholeId(int newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }
        
        private void ResetBorehole(int newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (this.Borehole != null && this.Borehole.Id != newValue)
            {
                if (this.Borehole.Id > 0 || !newValue.IsNull())
                {
                    this.Borehole = null;
                }
            }
        }
		
		private Borehole _borehole;

		#endregion
		
		#region Principal FormationName
		
		[DisplayNameAttribute("Id of associated FormationName entity")]
		[DataMember]
		public Nullable<int> FormationNameId
		{
             get { return this.GetNullableIdValue("FormationNameId", PocoInstance.FormationNameId); }
			set
            {
                this.ValidateNullableIntReferenceIdProperty("FormationNameId", this.FormationNameId, value, PocoInstance.FormationNameId, SetPocoFormationNameId, (newValue => { }), (() => { }), ResetFormationName);
            }
       	}
        
        private void SetPocoFormationNameId(Nullable<int> newValue)
        {
            PocoInstance.FormationNameId = newValue;
        }
        
        private void ResetFormationName(Nullable<int> newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (this.FormationName != null && this.FormationName.Id != newValue)
            {
                if (this.FormationName.Id > 0 || !newValue.IsNull())
                {
                    this.FormationName = null;
                }
            }
        }
		
		private FormationName _formationName;

		#endregion
		
		#region Principal SqueezeType
		
		[DisplayNameAttribute("Id of associated SqueezeType entity")]
		[DataMember]
		public Nullable<int> SqueezeTypeId
		{
             get { return this.GetNullableIdValue("SqueezeTypeId", PocoInstance.SqueezeTypeId); }
			set
            {
                this.ValidateNullableIntReferenceIdProperty("SqueezeTypeId", this.SqueezeTypeId, value, PocoInstance.SqueezeTypeId, SetPocoSqueezeTypeId, (newValue => { }), (() => { }), ResetSqueezeType);
            }
       	}
        
        private void SetPocoSqueezeTypeId(Nullable<int> newValue)
        {
            PocoInstance.SqueezeTypeId = newValue;
        }
        
        private void ResetSqueezeType(Nullable<int> newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (this.SqueezeType != null && this.SqueezeType.Id != newValue)
            {
                if (this.SqueezeType.Id > 0 || !newValue.IsNull())
                {
                    this.SqueezeType = null;
                }
            }
        }
		
		private SqueezeType _squeezeType;

		#endregion
		
		#endregion
		
		#region ScalarProperty
		
		[DisplayNameAttribute("SqueezeNumber")]
		[DataMember]
		public Nullable<int> SqueezeNumber
		{
            get { return this.GetPropertyValue<Nullable<int>>("SqueezeNumber", PocoInstance.SqueezeNumber ); }
			set
            {
                this.ValidateIntNonReferenceIdProperty("SqueezeNumber", this.SqueezeNumber, value, PocoInstance.SqueezeNumber, SetPocoSqueezeNumber, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoSqueezeNumber(Nullable<int> newValue)
        {
            PocoInstance.SqueezeNumber = newValue;
        }
		
		[DisplayNameAttribute("Start depth")]
		[DataMember]
		public Nullable<double> StartDepth
		{
            get { return this.GetPropertyValue<Nullable<double>>("StartDepth", PocoInstance.StartDepth ); }
			set
            {
                this.ValidateNullableDoubleProperty(false, "StartDepth", this.StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoStartDepth(Nullable<double> newValue)
        {
            PocoInstance.StartDepth = newValue;
        }
		
		[DisplayNameAttribute("End depth")]
		[DataMember]
		public Nullable<double> EndDepth
		{
            get { return this.GetPropertyValue<Nullable<double>>("EndDepth", PocoInstance.EndDepth ); }
			set
            {
                this.ValidateNullableDoubleProperty(false, "EndDepth", this.EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoEndDepth(Nullable<double> newValue)
        {
            PocoInstance.EndDepth = newValue;
        }
		
		[DisplayNameAttribute("Material")]
		[DataMember]
		public string Material
		{
            get { return this.GetPropertyValue<string>("Material", PocoInstance.Material ); }
			set
            {
                this.ValidateStringProperty("Material", this.Material, value, PocoInstance.Material, true, 255, false, SetPocoMaterial, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoMaterial(string newValue)
        {
            PocoInstance.Material = newValue;
        }
		
		[DisplayNameAttribute("Comment")]
		[DataMember]
		public string Comment
		{
            get { return this.GetPropertyValue<string>("Comment", PocoInstance.Comment ); }
			set
            {
                this.ValidateStringProperty("Comment", this.Comment, value, PocoInstance.Comment, true, 255, false, SetPocoComment, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }
		
		[DisplayNameAttribute("Amount")]
		[DataMember]
		public Nullable<double> Amount
		{
            get { return this.GetPropertyValue<Nullable<double>>("Amount", PocoInstance.Amount ); }
			set
            {
                this.ValidateNullableDoubleProperty(false, "Amount", this.Amount, value, PocoInstance.Amount, SetPocoAmount, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoAmount(Nullable<double> newValue)
        {
            PocoInstance.Amount = newValue;
        }
		
		[DisplayNameAttribute("Start date")]
		[DataMember]
		public Nullable<DateTime> StartDate
		{
            get { return this.GetPropertyValue<Nullable<DateTime>>("StartDate", PocoInstance.StartDate ); }
			set
            {
                this.ValidateDateTimeProperty("StartDate", this.StartDate, value, PocoInstance.StartDate, SetPocoStartDate, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoStartDate(Nullable<DateTime> newValue)
        {
            PocoInstance.StartDate = newValue;
        }
		
		[DisplayNameAttribute("End date")]
		[DataMember]
		public Nullable<DateTime> EndDate
		{
            get { return this.GetPropertyValue<Nullable<DateTime>>("EndDate", PocoInstance.EndDate ); }
			set
            {
                this.ValidateDateTimeProperty("EndDate", this.EndDate, value, PocoInstance.EndDate, SetPocoEndDate, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoEndDate(Nullable<DateTime> newValue)
        {
            PocoInstance.EndDate = newValue;
        }
		
		[DisplayNameAttribute("Success flag")]
		[DataMember]
		public string SuccessFlag
		{
            get { return this.GetPropertyValue<string>("SuccessFlag", PocoInstance.SuccessFlag ); }
			set
            {
                this.ValidateStringProperty("SuccessFlag", this.SuccessFlag, value, PocoInstance.SuccessFlag, true, 1, false, SetPocoSuccessFlag, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoSuccessFlag(string newValue)
        {
            PocoInstance.SuccessFlag = newValue;
        }
		
		[DisplayNameAttribute("Summary")]
		[DataMember]
		public string Summary
		{
            get { return this.GetPropertyValue<string>("Summary", PocoInstance.Summary ); }
			set
            {
                this.ValidateStringProperty("Summary", this.Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, (newValue => { }), (() => { }));
            }
       	}
        
        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }
		#endregion
		
		#region Audit&State
		
        [DataMember]
		public Nullable<int> CreateById {
			get { return this.GetNullableIdValue("CreateById", PocoInstance.CreateById); }
			internal set
            {
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, (newValue => { }), (() => { }));
            }
		}
        
        private void SetPocoCreateById(Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue;
        }
		
		[DataMember]
		public Nullable<DateTime> CreateDate
		{
			get { return this.GetPropertyValue<Nullable<DateTime>>("CreateDate", PocoInstance.CreateDate ); }
			internal set
            {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, (newValue => { }), (() => { }));
            }
		}
        
        private void SetPocoCreateDate(Nullable<DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }
		
        [DataMember]
		public Nullable<int> LastModifyById {
			get { return this.GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
			internal set
            {
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue => { }), (() => { }));
            }
		}
        
        private void SetPocoLastModifyById(Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }
		
		[DataMember]
		public Nullable<DateTime> LastModifyDate
		{
			get { return this.GetPropertyValue<Nullable<DateTime>>("LastModifyDate", PocoInstance.LastModifyDate ); }
			internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue => { }), (() => { }));
            }
		}
        
        private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }
	
		#endregion
		
		#region NavigationProperty
		
		[DataMember]
		public Borehole Borehole
		{
    		get
            {
                if (this._borehole == null && PocoInstance.Borehole != null)
                {
                    this._borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }
                return this._borehole;
            }
    		set
    		{
                if (this.Borehole != value || value == null)
                {
                    var previousValue = this._borehole;
                    this._borehole = value;
                    this.PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    this.FixupBorehole(previousValue);
                    this.OnNavigationPropertyChanged("Borehole");
                }
    		}
		}
		
		[DataMember]
		public FormationName FormationName
		{
    		get
            {
                if (this._formationName == null && PocoInstance.FormationName != null)
                {
                    this._formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }
                return this._formationName;
            }
    		set
    		{
                if (this.FormationName != value || value == null)
                {
                    var previousValue = this._formationName;
                    this._formationName = value;
                    this.PocoInstance.FormationName = value == null ? null: value.PocoInstanceFormationName;
                    this.FixupFormationName(previousValue);
                    this.OnNavigationPropertyChanged("FormationName");
                }
    		}
		}
		
		[DataMember]
		public SqueezeType SqueezeType
		{
    		get
            {
                if (this._squeezeType == null && PocoInstance.SqueezeType != null)
                {
                    this._squeezeType = PocoInstance.SqueezeType.GetOrCreateEntity<SqueezeType>();
                }
                return this._squeezeType;
            }
    		set
    		{
                if (this.SqueezeType != value || value == null)
                {
                    var previousValue = this._squeezeType;
                    this._squeezeType = value;
                    this.PocoInstance.SqueezeType = value == null ? null : value.PocoInstanceSqueezeType;
                    this.FixupSqueezeType(previousValue);
                    this.OnNavigationPropertyChanged("SqueezeType");
                }
    		}
		}
		
		internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
			if (ids == null)
	        {
	            return new Collection<CallemexEntity>();
	        }
	        var collection = new Collection<CallemexEntity>();
	        foreach (var id in ids)
	        {
	            collection.Add(CreateEntityAsDeleted(id));
	        }
	        return collection;
        }
		
		internal static CompletionSqueeze CreateEntityAsDeleted(int id)
        {
	        var entity = new CompletionSqueeze {Id = id};
	        entity.MarkAsDeleted();
	        return entity;
        }
		#endregion
		
		/// <summary>
		/// The EntitySetName property returns the name of the associated Kingdom entityset.
		/// </summary>
		public override string EntitySetName
        {
			get { return "CompletionSqueezeSet"; }
        }
		
		/// <summary>
		/// The AllNavigationEntities property returns a list of all navigation entities which are not null.
		/// </summary>
        public override IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
			get
            {
                var list = new List<Callemex.Data.Objects.ICallemexEntity>();
                if (this.Borehole.IsNotNull())
                {
                    list.Add(this.Borehole);
                }
                if (this.FormationName.IsNotNull())
                {
                    list.Add(this.FormationName);
                }
                if (this.SqueezeType.IsNotNull())
                {
                    list.Add(this.SqueezeType);
                }
                return list;
            }
        }
		
		/// <summary>
        /// Reports this entity as invalid through the error handler if it is still marked valid.
        /// Some entities must have Parent entity.  These are called child entities. Child entities can only be created by parent entity navigation property
        /// The Code first entity API allows developer to create child entity without using the parent entity navigation property. This will create data inconsistent. 
        /// The error handler is called during this process. The application will be able to process validation result in the error handler by using context validation API.
        /// </summary>
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid == true)
            {
                string message = String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }		

		protected override void ClearNavigationProperties()
		{
            this.Borehole = null;
            this.FormationName = null;
            this.SqueezeType = null;
		}
	
	    private void FixupBorehole(Borehole previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
		
			if (previousValue != null)
            {
				previousValue.CompletionSqueezes.Remove(this);
            }
		
			if (this.Borehole != null)
            {
				this.Borehole.CompletionSqueezes.Add(this);
				this.BoreholeId = this.Borehole.Id;            
            }
		
		    if (this.ChangeTracker.ChangeTrackingEnabled)
		    {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole") && (this.ChangeTracker.OriginalValues["Borehole"] == this.Borehole))
			    {
				    this.ChangeTracker.OriginalValues.Remove("Borehole");
			    }
			    else
			    {
				    this.ChangeTracker.RecordOriginalValue("Borehole", previousValue);
			    }
			    if (this.Borehole != null && !this.Borehole.ChangeTracker.ChangeTrackingEnabled)
			    {
				    this.Borehole.StartTracking();
                }
            }
		}
	
	    private void FixupFormationName(FormationName previousValue, bool skipKeys = false)
        {
            if (this.IsDeserializing)
            {
                return;
            }
		
			if (previousValue != null)
            {
				previousValue.CompletionSqueezes.Remove(this);
            }
		
			if (this.FormationName != null)
            {
				this.FormationName.CompletionSqueezes.Add(this);
				this.FormationNameId = this.FormationName.Id;            
            }
			else if (!skipKeys)
			{
				this.FormationNameId = null;
			}
		
		    if (this.ChangeTracker.ChangeTrackingEnabled)
		    {
                if (this.ChangeTracker.OriginalValues.ContainsKey("FormationName") && (this.ChangeTracker.OriginalValues["FormationName"] == this.FormationName))
			    {
				    this.ChangeTracker.OriginalValues.Remove("FormationName");
			    }
			    else
			    {
				    this.ChangeTracker.RecordOriginalValue("FormationName", previousValue);
			    }
			    if (this.FormationName != null && !this.FormationName.ChangeTracker.ChangeTrackingEnabled)
			    {
				    this.FormationName.StartTracking();
                }
            }
		}
	
	    private void FixupSqueezeType(SqueezeType previousValue, bool skipKeys = false)
        {
            if (this.IsDeserializing)
            {
                return;
            }
		
			if (previousValue != null)
            {
				previousValue.CompletionSqueezes.Remove(this);
            }
		
			if (this.SqueezeType != null)
            {
				this.SqueezeType.CompletionSqueezes.Add(this);
				this.SqueezeTypeId = this.SqueezeType.Id;            
            }
			else if (!skipKeys)
			{
				this.SqueezeTypeId = null;
			}
		
		    if (this.ChangeTracker.ChangeTrackingEnabled)
		    {
                if (this.ChangeTracker.OriginalValues.ContainsKey("SqueezeType") && (this.ChangeTracker.OriginalValues["SqueezeType"] == this.SqueezeType))
			    {
				    this.ChangeTracker.OriginalValues.Remove("SqueezeType");
			    }
			    else
			    {
				    this.ChangeTracker.RecordOriginalValue("SqueezeType", previousValue);
			    }
			    if (this.SqueezeType != null && !this.SqueezeType.ChangeTracker.ChangeTrackingEnabled)
			    {
				    this.SqueezeType.StartTracking();
                }
            }
		}
		
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
		
		internal override string EntityQueryTableName
		{
			get { return "T_BHECompSqueeze"; }
		}
		internal override string EntityQueryOracleTableName
		{
			get { return "T_BHECOMPSQUEEZE"; }
		}
		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            {"SqueezeTypeId", "SqueezeTypeID"},
            {"FormationNameId", "FormationNameID"},
            {"SuccessFlag", "SuccessFlag"},
            {"BoreholeId", "BoreholeID"},
            {"EndDate", "EventDateEnd"},
            {"StartDate", "EventDateBegin"},
            {"Comment", "TextBody"},
            {"Id", "ID"},
            {"Summary", "Summary"},
            {"Amount", "Amount"},
            {"Material", "Material"},
            {"EndDepth", "EndDepth"},
            {"StartDepth", "StartDepth"},
            {"SqueezeNumber", "SqueezeNo"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"},
        };
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
           get { return _dBAttributeColumnPairs; }
        }
		internal override IDataReader CreateDataReader(ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
        {
            return (from e in entities select e as CompletionSqueeze).ToList().AsDataReader();            
        }
		
		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
			if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                this.ChangeTracker.OriginalValues.Remove("Borehole");				
            }
			if (this.ChangeTracker.OriginalValues.ContainsKey("FormationName"))
            {
                this.ChangeTracker.OriginalValues.Remove("FormationName");				
            }
			if (this.ChangeTracker.OriginalValues.ContainsKey("SqueezeType"))
            {
                this.ChangeTracker.OriginalValues.Remove("SqueezeType");				
            }
		}
		
		#region BulkLoad

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext,
                                                   List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var dbEntities =
                pocoContext.CompletionSqueezeSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var instances = dbEntities.ToDictionary(e => e.Id);
            var updateIds = dbEntities.Select(e => e.Id).ToList();
            foreach (CompletionSqueeze entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(updateIds, entity))
                {
                    GARRALIN.Kingdom.POCO.CompletionSqueeze dbEntity = instances[entity.Id];

                    entity.StopTracking();
                    entity.BulkActions |= (BulkActionFlags.BulkLoad);
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }
		

		#endregion		
	}
}

namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity.Edm;
    using System.Data.Objects.DataClasses;
    using System.Data;

    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using System.Diagnostics.CodeAnalysis;

    using global::GARRALIN.Kingdom.POCO;
    using global::Callemex.Data.Objects;


    [GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuid("{70A00501-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00501-1D5F-11D1-8BD2-006008A4FABF}")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Borehole))]
    public class BottomLocationEvent : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Private field declarations

        internal global::GARRALIN.Kingdom.POCO.BottomLocationEvent PocoInstance;
        private Borehole _borehole;
        #endregion
        #region Public selflevel Get Instance method
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity,TResult>> originalExpression,  int currentAuthorId)
        {
            return new SelectedKingdomQueryable<BottomLocationEvent, global::GARRALIN.Kingdom.POCO.BottomLocationEvent, TResult>(kingdomQueryable as IKingdomQueryable<BottomLocationEvent>, originalExpression as Expression<Func<BottomLocationEvent,TResult>>, currentAuthorId);
        } 

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable , int currentAuthorId)
        {
           return new SelectedKingdomQueryable<BottomLocationEvent, global::GARRALIN.Kingdom.POCO.BottomLocationEvent, TEntity>(kingdomQueryable as IKingdomQueryable<BottomLocationEvent>,null , currentAuthorId);
        } 
        #endregion
        #region Public/internal methods and constructors.
        private void InitializeNewEntity()
        {
            this.PocoInstance = new global::GARRALIN.Kingdom.POCO.BottomLocationEvent();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added);   
        }

        #region CTOR
        public BottomLocationEvent()
            : base()
        {
            this.InitializeNewEntity();        

        }
        internal BottomLocationEvent(global::GARRALIN.Kingdom.POCO.BottomLocationEvent poco)
        {
            PocoInstance = poco;
            this.BaseInitialize(poco);        
        }

        public BottomLocationEvent(CRUDOption option)
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
         
        }
        #endregion
        internal override global::GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity { get {return this.PocoInstance;}}


		#region Non-Association foreign key properties (i.e. simple property) 

		#region BoreholeIdProperty

		#region BoreholeIdProperty Behavior
        [DisplayName("Borehole identifier")]
       
		[DataMember]
		public Int32 BoreholeId
		{
			get
			{
				return this.GetPropertyValue("BoreholeId", this.PocoInstance.BoreholeId);
			}

			set
			{
                this._dbCompositeKeysString = null;
				this.ValidateIntReferenceIdProperty("BoreholeId",this.BoreholeId ,value, this.PocoInstance.BoreholeId, 
				            newValue => this.SetPocoBoreholeId(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {}, 
				            newValue => {this.ResetBorehole(newValue);}
				            );
			}
		}

		private void SetPocoBoreholeId(Int32 newValue)  
		{
			this.PocoInstance.BoreholeId = newValue;
		}

		private void ResetBorehole(Int32 newValue)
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
		#endregion
		#endregion


		#region EventDateBeginProperty

		#region EventDateBeginProperty Behavior

        [DisplayName("Event date start")]
       
         [DataMember]
		internal DateTime? EventDateBegin
		{
			get
			{
				return this.GetPropertyValue("EventDateBegin", this.PocoInstance.EventDateBegin);
			}

			set
			{
				this.ValidateDateTimeProperty("EventDateBegin", this.EventDateBegin ,value, this.PocoInstance.EventDateBegin, 
				            newValue => this.SetPocoEventDateBegin(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoEventDateBegin(DateTime? newValue)  
		{
			this.PocoInstance.EventDateBegin = newValue;
		}
		#endregion
		#endregion


		#region EventDateEndProperty

		#region EventDateEndProperty Behavior

        [DisplayName("Event date end")]
       
         [DataMember]
		internal DateTime? EventDateEnd
		{
			get
			{
				return this.GetPropertyValue("EventDateEnd", this.PocoInstance.EventDateEnd);
			}

			set
			{
				this.ValidateDateTimeProperty("EventDateEnd", this.EventDateEnd ,value, this.PocoInstance.EventDateEnd, 
				            newValue => this.SetPocoEventDateEnd(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoEventDateEnd(DateTime? newValue)  
		{
			this.PocoInstance.EventDateEnd = newValue;
		}
		#endregion
		#endregion


		#region SummaryProperty

		#region SummaryProperty Behavior
        [DisplayName("Summary")]
       
		[DataMember]
		public String Summary
		{
			get
			{
				return this.GetPropertyValue("Summary", this.PocoInstance.Summary);
			}

			set
			{
				this.ValidateStringProperty("Summary", this.Summary ,value, this.PocoInstance.Summary, true, 255, false, 
				            newValue => this.SetPocoSummary(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoSummary(String newValue)  
		{
			this.PocoInstance.Summary = newValue;
		}
		#endregion
		#endregion


        #region LoadFormatProperty

		#region LoadFormatProperty Behavior
        [DisplayName("Load format")]
       
		[DataMember]
		internal Int32? LoadFormat
		{
			get
			{
				return this.GetPropertyValue("LoadFormat", this.PocoInstance.LoadFormat);
			}

			set
			{
				this.ValidateIntNonReferenceIdProperty("LoadFormat",this.LoadFormat ,value, this.PocoInstance.LoadFormat, 
				            newValue => this.SetPocoLoadFormat(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoLoadFormat(Int32? newValue)  
		{
			this.PocoInstance.LoadFormat = newValue;
		}
		#endregion
		#endregion


		#region StartDepthProperty

		#region StartDepthProperty Behavior
        [DisplayName("The depth in feet or meters at which the measured depth begins for the borehole")]
       
		[DataMember]
		internal Double? StartDepth
		{
			get
			{
				return this.GetPropertyValue("StartDepth", this.PocoInstance.StartDepth);
			}

			set
			{
				this.ValidateNullableDoubleProperty(false,"StartDepth" ,this.StartDepth ,value, this.PocoInstance.StartDepth, 
				            newValue => this.SetPocoStartDepth(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoStartDepth(Double? newValue)  
		{
			this.PocoInstance.StartDepth = newValue;
		}
		#endregion
		#endregion


		#region EndDepthProperty

		#region EndDepthProperty Behavior
        [DisplayName("The depth in feet or meters at which the measured depth ends")]
       
		[DataMember]
		internal Double? EndDepth
		{
			get
			{
				return this.GetPropertyValue("EndDepth", this.PocoInstance.EndDepth);
			}

			set
			{
				this.ValidateNullableDoubleProperty(false,"EndDepth" ,this.EndDepth ,value, this.PocoInstance.EndDepth, 
				            newValue => this.SetPocoEndDepth(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoEndDepth(Double? newValue)  
		{
			this.PocoInstance.EndDepth = newValue;
		}
		#endregion
		#endregion


        #region CompanyProperty

		#region CompanyProperty Behavior
        [DisplayName("Company name")]
         [DataMember]
		internal String Company
		{
			get
			{
				return this.GetPropertyValue("Company", this.PocoInstance.Company);
			}

			set
			{
				this.ValidateStringProperty("Company", this.Company ,value, this.PocoInstance.Company, true, -1, true, 
				            newValue => this.SetPocoCompany(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoCompany(String newValue)  
		{
			this.PocoInstance.Company = newValue;
		}
		#endregion
		#endregion


		#region SurveyDateProperty

		#region SurveyDateProperty Behavior
        [DisplayName("Survey date")]
       
        [DataMember]
		internal DateTime? SurveyDate
		{
			get
			{
				return this.GetPropertyValue("SurveyDate", this.PocoInstance.SurveyDate);
			}

			set
			{
				this.ValidateDateTimeProperty("SurveyDate", this.SurveyDate ,value, this.PocoInstance.SurveyDate, 
				            newValue => this.SetPocoSurveyDate(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoSurveyDate(DateTime? newValue)  
		{
			this.PocoInstance.SurveyDate = newValue;
		}
		#endregion
		#endregion


		#region BottomHoleLocXProperty

		#region BottomHoleLocXProperty Behavior
        [DisplayName("X bottom location of the borehole")]
       
		[DataMember]
		public Double? BottomHoleLocX
		{
			get
			{
				return this.GetPropertyValue("BottomHoleLocX", this.PocoInstance.BottomHoleLocX);
			}

			set
			{
				this.ValidateNullableDoubleProperty(false,"BottomHoleLocX" ,this.BottomHoleLocX ,value, this.PocoInstance.BottomHoleLocX, 
				            newValue => this.SetPocoBottomHoleLocX(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoBottomHoleLocX(Double? newValue)  
		{
			this.PocoInstance.BottomHoleLocX = newValue;
		}
		#endregion
		#endregion


		#region BottomHoleLocYProperty

		#region BottomHoleLocYProperty Behavior
        [DisplayName("Y bottom location of the borehole")]
       
		[DataMember]
		public Double? BottomHoleLocY
		{
			get
			{
				return this.GetPropertyValue("BottomHoleLocY", this.PocoInstance.BottomHoleLocY);
			}

			set
			{
				this.ValidateNullableDoubleProperty(false,"BottomHoleLocY" ,this.BottomHoleLocY ,value, this.PocoInstance.BottomHoleLocY, 
				            newValue => this.SetPocoBottomHoleLocY(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoBottomHoleLocY(Double? newValue)  
		{
			this.PocoInstance.BottomHoleLocY = newValue;
		}
		#endregion
		#endregion


		#region LatitudeProperty

		#region LatitudeProperty Behavior
        [DisplayName("Latitude")]
       
		[DataMember]
		public Double? Latitude
		{
			get
			{
				return this.GetPropertyValue("Latitude", this.PocoInstance.Latitude);
			}

			set
			{
				this.ValidateNullableDoubleProperty(false,"Latitude" ,this.Latitude ,value, this.PocoInstance.Latitude, 
				            newValue => this.SetPocoLatitude(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoLatitude(Double? newValue)  
		{
			this.PocoInstance.Latitude = newValue;
		}
		#endregion
		#endregion


		#region LongitudeProperty

		#region LongitudeProperty Behavior
        [DisplayName("Longitude")]
       
		[DataMember]
		public Double? Longitude
		{
			get
			{
				return this.GetPropertyValue("Longitude", this.PocoInstance.Longitude);
			}

			set
			{
				this.ValidateNullableDoubleProperty(false,"Longitude" ,this.Longitude ,value, this.PocoInstance.Longitude, 
				            newValue => this.SetPocoLongitude(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoLongitude(Double? newValue)  
		{
			this.PocoInstance.Longitude = newValue;
		}
		#endregion
		#endregion


		#region DepthProperty

		#region DepthProperty Behavior
        [DisplayName("Measured depth")]
       
		[DataMember]
		public Double? Depth
		{
			get
			{
				return this.GetPropertyValue("Depth", this.PocoInstance.Depth);
			}

			set
			{ 
                this._dbCompositeKeysString = null;
				this.ValidateNullableDoubleProperty(false,"Depth" ,this.Depth ,value, this.PocoInstance.Depth, 
				            newValue => this.SetPocoDepth(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoDepth(Double? newValue)  
		{
			this.PocoInstance.Depth = newValue;
		}
		#endregion
		#endregion


		#region CreateByIdProperty

		#region CreateByIdProperty Behavior
        
        
		[DataMember]
		public Int32? CreateById 
		{
			get
			{
				return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
			}

			
			internal set
			{
				this.ValidateIntNonReferenceIdProperty("CreateById",this.CreateById ,value, this.PocoInstance.CreateById, 
				            newValue => this.SetPocoCreateById(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoCreateById(Int32? newValue)  
		{
			this.PocoInstance.CreateById = newValue;
		}
		#endregion
		#endregion


        #region CreateDateProperty

        #region CreateDateProperty Behavior       
        
        
		[DataMember]
		public DateTime? CreateDate
		{
			get
			{
				return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
			}

			
			internal set
			{
				this.ValidateDateTimeProperty("CreateDate", this.CreateDate ,value, this.PocoInstance.CreateDate, 
				            newValue => this.SetPocoCreateDate(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoCreateDate(DateTime? newValue)  
		{
			this.PocoInstance.CreateDate = newValue;
		}
		#endregion
		#endregion


		#region LastModifyByIdProperty

		#region LastModifyByIdProperty Behavior
        
        
		[DataMember]
		public Int32? LastModifyById 
		{
			get
			{
				return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
			}

			
			internal set
			{
				this.ValidateIntNonReferenceIdProperty("LastModifyById",this.LastModifyById ,value, this.PocoInstance.LastModifyById, 
				            newValue => this.SetPocoLastModifyById(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoLastModifyById(Int32? newValue)  
		{
			this.PocoInstance.LastModifyById = newValue;
		}
		#endregion
		#endregion


        #region LastModifyDateProperty

        #region LastModifyDateProperty Behavior       
        
        
		[DataMember]
		public DateTime? LastModifyDate
		{
			get
			{
				return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
			}

			
			internal set
			{
				this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate ,value, this.PocoInstance.LastModifyDate, 
				            newValue => this.SetPocoLastModifyDate(newValue), 
				            newValue => {}, //OnPropertyChanging, 
				            () => {} 
				            );
			}
		}

		private void SetPocoLastModifyDate(DateTime? newValue)  
		{
			this.PocoInstance.LastModifyDate = newValue;
		}
		#endregion
		#endregion


		#endregion

		#region Association-based foreign key properties

		#region BoreholeProperty

		#region BoreholeProperty Behavior

		[DataMember]
		public Borehole Borehole
		{
			get 
			{
				if (this._borehole == null)
				{
					if (this.PocoInstance.Borehole != null)
					{
						this._borehole = this.PocoInstance.Borehole.GetOrCreateEntity<Borehole>();     
					}
				}
				return this._borehole;
			}
	
			set 
			{
				if (this.Borehole != value || value == null)
				{
					Borehole previousValue = this._borehole;
					this._borehole = value;
		            this.PocoInstance.Borehole = value == null ? null : value.PocoInstance;
					this.FixupBorehole(previousValue);
					this.OnNavigationPropertyChanged("Borehole");
				}
			}
		}

		#endregion
		#endregion

		#endregion


        internal static System.Collections.ObjectModel.Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            var collection = new Collection<CallemexEntity>();
            foreach (int id in ids)
            {
                collection.Add(CreateEntityAsDeleted(id));
            }
            return collection;
        }

        internal static BottomLocationEvent CreateEntityAsDeleted(int id)
        {
            var entity = new BottomLocationEvent
            {
                Id = id
            };
            entity.MarkAsDeleted();
            return entity;
        }

        public override string EntitySetName
        {
            get
            {
                return "BottomLocationEventSet";
            }
        }


		#region Validation methods


        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var allNavigationEntities = new List<ICallemexEntity>();
                if (this.Borehole.IsNotNull())
                {
                    allNavigationEntities.Add(this.Borehole);
                }
                return allNavigationEntities;
            }
        }

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity,Exception> errorHandler)
		{
            if (this.IsEntityValid == true)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
		}


		protected override void ClearNavigationProperties()
		{
			this.Borehole = null;
		}
		#endregion


		#region Fixup methods
       private void FixupBorehole(Borehole previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
				previousValue.BottomLocationEvents.Remove(this);
            }
            
            if (this.Borehole != null)
            {    
                this.Borehole.BottomLocationEvents.Add(this);                   
					 	this.BoreholeId = this.Borehole.Id;
					    
            }

            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole")
				    && (this.ChangeTracker.OriginalValues["Borehole"] == this.Borehole))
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
		#endregion

        internal override bool IsNaturalKeyModified()
        {
			return this.ChangeTracker.OriginalValues.Any(e => BottomLocationEvent.PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (this.ValidateNaturalKey("BottomLocationEvent.BoreholeId", this.BoreholeId) == false)
            {
                return false;
            }
            if (this.ValidateNaturalKey("BottomLocationEvent.Depth", this.Depth) == false)
            {
                return false;
            }
            return true;

        }


        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory
            = new Dictionary<string, bool>
              {
                  { "BoreholeId", true }, { "Depth", true }
              };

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
            var compositeKeysBuilder = new StringBuilder();              
            var prefix = "";
			compositeKeysBuilder.Append(prefix);
			if (this.BoreholeId.IsNotNull()) {
				compositeKeysBuilder.Append(this.BoreholeId.ToString(CultureInfo.InvariantCulture));
			}
			prefix = ":";
			compositeKeysBuilder.Append(prefix);
			if (this.Depth.IsNotNull()) {
				compositeKeysBuilder.Append(this.Depth.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture));
			}
			prefix = ":";
            return compositeKeysBuilder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
				var compositeKeyList = new List<string>
				{
					"BoreholeId" 
					, "Depth" 
					
				};
                return new ReadOnlyCollection<string>(compositeKeyList);            
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);                

        }

        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT     btl.ID, btl.BoreholeID, btl.EventDateBegin, btl.EventDateEnd, btl.Summary, btl.LoadFormat, btl.StartDepth, btl.EndDepth, n1.Name AS Company, btl.SurveyDate,
              btl.BottomHoleLocX, btl.BottomHoleLocY, btl.Latitude, btl.Longitude, btl.Depth,
              btl.CreateDate, btl.CreatebyID, btl.LastModifyDate, btl.LastModifyByID
              FROM       T_BHEBottomLoc AS btl
              LEFT OUTER JOIN T_Name AS n1
              INNER JOIN T_NameSpace AS ns1  ON n1.NameSpaceID = ns1.ID  AND ns1.Name  = 'Company' ON btl.CompanyID  = n1.ID
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT     BTL.ID, BTL.BOREHOLEID, BTL.EVENTDATEBEGIN, BTL.EVENTDATEEND, BTL.SUMMARY, BTL.LOADFORMAT, BTL.STARTDEPTH, BTL.ENDDEPTH, N1.NAME COMPANY, BTL.SURVEYDATE,
              BTL.BOTTOMHOLELOCX, BTL.BOTTOMHOLELOCY, BTL.LATITUDE, BTL.LONGITUDE, BTL.DEPTH,
              BTL.CREATEDATE, BTL.CREATEBYID, BTL.LASTMODIFYDATE, BTL.LASTMODIFYBYID
              FROM       T_BHEBOTTOMLOC BTL
              LEFT OUTER JOIN T_NAME N1
              INNER JOIN T_NAMESPACE NS1  ON N1.NAMESPACEID = NS1.ID  AND NS1.NAME  = 'Company' ON BTL.COMPANYID  = N1.ID
            ";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            { "BoreholeId", "BoreholeID"}
            , { "Id", "ID"}
            , { "Depth", "Depth"}
            , { "Longitude", "Longitude"}
            , { "Latitude", "Latitude"}
            , { "BottomHoleLocY", "BottomHoleLocY"}
            , { "BottomHoleLocX", "BottomHoleLocX"}
            , { "SurveyDate", "SurveyDate"}
            , { "Company", "Company"}
            , { "EndDepth", "EndDepth"}
            , { "StartDepth", "StartDepth"}
            , { "LoadFormat", "LoadFormat"}
            , { "Summary", "Summary"}
            , { "EventDateEnd", "EventDateEnd"}
            , { "EventDateBegin", "EventDateBegin"}
            , { "CreateById", "CreateByID"}
            , { "CreateDate", "CreateDate"}
            , { "LastModifyById", "LastModifyByID"}
            , { "LastModifyDate", "LastModifyDate"}

        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return BottomLocationEvent._dBAttributeColumnPairs; }
        }


		public static class PropertyName
		{
			public const string Id = "Id";
			public const string BoreholeId = "BoreholeId";
			public const string EventDateBegin = "EventDateBegin";
			public const string EventDateEnd = "EventDateEnd";
			public const string Summary = "Summary";
			public const string LoadFormat = "LoadFormat";
			public const string StartDepth = "StartDepth";
			public const string EndDepth = "EndDepth";
			public const string Company = "Company";
			public const string SurveyDate = "SurveyDate";
			public const string BottomHoleLocX = "BottomHoleLocX";
			public const string BottomHoleLocY = "BottomHoleLocY";
			public const string Latitude = "Latitude";
			public const string Longitude = "Longitude";
			public const string Depth = "Depth";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
			
		

			public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> {"BoreholeId","Depth" } );
		}


        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return  (from e in entities select e as BottomLocationEvent).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                this.ChangeTracker.OriginalValues.Remove("Borehole");
            }
        }

        #region TableInformation

        public override bool IsView
        {
            get { return true; }
        }


        #endregion

        #region override FimeUpdater
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, global::GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var dbValues = pocoContext.BottomLocationEventSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dbIdValues = dbValues.ToDictionary(e => e.Id);
            var dbExistIds = dbValues.Select(e=>e.Id).ToList();
            
            foreach (BottomLocationEvent item in entities)
            {
                if (IdDoesNotExistsInDatabase(dbExistIds, item))
                {
                    continue;
                }
                var dbValue = dbIdValues[item.Id];
                item.StopTracking();

                item.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbValue); 
                item.RemoveModifiedNavigationPropertyFromModifiedList();
                item.StartTracking();
            }
        }
        #endregion

        internal void ValidateEntity()
        {
                

        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #endregion
    }
}

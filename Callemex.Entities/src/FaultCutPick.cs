namespace Callemex.Entities
{
    using System;
    using System.Data;
    using System.Data.Entity;
    using System.Data.SqlTypes;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using Callemex.Data.Objects;
    using Callemex.Entities.UtilityFunctions;
    using GARRALIN.Kingdom.POCO;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [TableGuidAttribute("{70A00036-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00929-1D5F-11D1-8BD2-006008A4FABF}")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(FaultCutName))]
    [KnownType(typeof(Borehole))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    public class FaultCutPick : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditInfo, Callemex.Data.Objects.IEntityWithAuditUserInfo, Callemex.Data.Objects.ICallemexEntityWithOwningAuthor
    {
        #region Instance

        /// <summary>
        /// Internally used instance of FaultCutPick POCO class that is wrapped in current FaultCutPick object.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.FaultCutPick PocoInstance;

        #region New Entity Instance
        /// <summary>
		/// Creates internally used instance of FaultCutPick POCO class that is wrap in current FaultCutPick object.
		/// This Poco instance is owned by this current FaultCutPick object.
		/// This method only use by derived class and other internall system code to 
		/// manage an FaultCutPick object.  Other code should never use this method.
		/// And it is only used to be called in DbQuery<FaultCutPick, GARRALIN.Kingdom.POCO.FaultCutPick, TResult>._LoadRecord method.
		/// </summary>
		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable,
			Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<FaultCutPick, GARRALIN.Kingdom.POCO.FaultCutPick, TResult>(
				kingdomQueryable as IKingdomQueryable<FaultCutPick>,
				originalExpression as Expression<Func<FaultCutPick, TResult>>, currentAuthorId);
		}

		/// <summary>
		/// Creates internally used instance of FaultCutPick POCO class that is wrap in current FaultCutPick object.
		/// This Poco instance is created by KingdomContext, rather than create itself.  The POCO instance is owned
		/// by KingdomContext instance.
		/// This method only use by derived class and other internall system code to 
		/// manage an FaultCutPick object.  Other code should never use this method.
		/// And it is only used to be called in DbQuery<FaultCutPick, GARRALIN.Kingdom.POCO.FaultCutPick, TResult>._LoadRecord method.
		/// </summary>
		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, 
			int currentAuthorId)
		{
			Expression<Func<FaultCutPick, TEntity>> expression = null;
			return new SelectedKingdomQueryable<FaultCutPick, GARRALIN.Kingdom.POCO.FaultCutPick, TEntity>(
				kingdomQueryable as IKingdomQueryable<FaultCutPick>,
				expression, currentAuthorId);
		}

        /// <summary>
        /// initialize a new instance when current entity create instance of FaultCutPick POCO class itself.
        /// </summary>
        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FaultCutPick();
            this.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
        }


        /// <summary>
        /// Initializes a new instance of the FaultCutPick  entity.
        /// </summary>
        public FaultCutPick() : base()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Initializes a new instance of the FaultCutPick entity by specifying a Kingdom POCO entity.
        /// The same POCO instance will be used as a internal POCO instance.  This constructor should only be used by 
        /// KingdomContext.
        /// </summary>
        /// <param name="poco">Kingdom POCO entity for FaultCutPick </param>
        internal FaultCutPick(GARRALIN.Kingdom.POCO.FaultCutPick poco)
            : base()
        {
            PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }

        /// <summary>
        /// Initializes a new instance of the FaultCutPick  entity.
        /// </summary>
        public FaultCutPick(CRUDOption option) : base()
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        #endregion

        #endregion Instance

        #region Primitive Properties

		internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
			get
			{
				return PocoInstance;
			}
		}
     

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.Nullable<double> Depth
        {
            get
            {
                return GetPropertyValue(PropertyName.Depth, PocoInstance.Depth);
            }
            set
            {
                _dbCompositeKeysString = null ;
                ValidateNullableDoubleProperty(false, "Depth", Depth, value,
                                               PocoInstance.Depth, SetPocoDepth, OnDepthChanging, () => { });
            }
        }
        
        /// <summary>
        /// On Depth Property Changing method
        /// </summary>
        /// <param name="value">new property value</param>
        private void OnDepthChanging(System.Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Depth");
        }

        /// <summary>
        /// Set the value of POCO Depth property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoDepth(System.Nullable<double> newValue)
        {
            PocoInstance.Depth = newValue;
        }
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int OwningAuthorId
        {
            get
            {
                return GetPropertyValue(PropertyName.OwningAuthorId, PocoInstance.OwningAuthorId);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                    PropertyName.OwningAuthorId, 
                    OwningAuthorId, 
                    value, 
                    PocoInstance.OwningAuthorId, 
                    SetPocoOwningAuthorId, 
                    OnOwningAuthorIdChanging,
                    () => { });
            }
        }
        
        /// <summary>
        /// Set value of POCO OwningAuthorId property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoOwningAuthorId(int newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }

        /// <summary>
        /// On OwningAuthorId Property Changing method
        /// </summary>
        /// <param name="value">new property value</param>        
        private void OnOwningAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, "OwningAuthorId");
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.Nullable<double> Throw
        {
            get
            {
                return GetPropertyValue(PropertyName.Throw, PocoInstance.Throw);
            }
            set
            {
                ValidateNullableDoubleProperty(
                     false, PropertyName.Throw, Throw, value, PocoInstance.Throw, SetPocoThrow, newValue => { }, () => { });
            }
        }
        
        /// <summary>
        /// Set the POCO Throw property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoThrow(System.Nullable<double> newValue)
        {
            PocoInstance.Throw = newValue;
        }
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int BoreholeId
        {
            get
            {
                return GetPropertyValue(PropertyName.BoreholeId, PocoInstance.BoreholeId);
            }
            set
            {
                _dbCompositeKeysString = null ;
                ValidateIntReferenceIdProperty(
                    PropertyName.BoreholeId,
                    BoreholeId,
                    value,
                    PocoInstance.BoreholeId,
                    SetPocoBoreholeId,
                    newValue => { },
                    () => { },
                    ResetBorehole);
            }
        }

        /// <summary>
        /// Set value of POCO BoreholeId property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoBoreholeId(int newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }

        /// <summary>
        /// check old Borehole either very empty to set it to null so that a new one could be assigned.
        /// </summary>
        /// <param name="newValue">new Borehole id</param>
        private void ResetBorehole(int newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

			if (this.Borehole != null && this.Borehole.Id != newValue)
            {
				if (this.Borehole.Id > 0 || newValue.IsNotNull())
                {
					this.Borehole = null;
                }
            }
        }
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public int FaultCutNameId
        {
            get
            {
                return GetPropertyValue(PropertyName.FaultCutNameId, PocoInstance.FaultCutNameId);
            }
            set
            {
                _dbCompositeKeysString = null ;
                ValidateIntReferenceIdProperty(
                    PropertyName.FaultCutNameId,
                    FaultCutNameId,
                    value,
                    PocoInstance.FaultCutNameId,
                    SetPocoFaultCutNameId,
                    newValue => { },
                    OnFaultCutNameIdChanged,
                    ResetFaultCutName);
            }
        }

        /// <summary>
        /// On FaultCutNameId Property Changed method
        /// </summary>
        private void OnFaultCutNameIdChanged()
        {
			if( this.FaultCutName != null )
			{ 
				this.OwningAuthorId = this.FaultCutName.OwningAuthorId;
			}
        }

        /// <summary>
        /// Set value of POCO FaultCutNameId property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoFaultCutNameId(int newValue)
        {
            PocoInstance.FaultCutNameId = newValue;
        }

        /// <summary>
        /// check old FaultCutName either very empty to set it to null so that a new one could be assigned.
        /// </summary>
        /// <param name="newValue">new FaultCutName id</param>
        private void ResetFaultCutName(int newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

			if ((this.FaultCutName != null) && (this.FaultCutName.Id != newValue))
            {
				if (this.FaultCutName.Id > 0 || newValue.IsNotNull())
                {
					this.FaultCutName = null;
                }
            }
        }
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        internal System.Nullable<int> SourceId
        {
            get
            {
                return GetNullableIdValue("SourceId", PocoInstance.SourceId);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(
                   "SourceId",
                   SourceId,
                   value,
                   PocoInstance.SourceId,
                   SetPocoSourceId,
                   newValue => { },
                   () => { });
            }
        }
        
        /// <summary>
        /// Set value of POCO SourceId property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoSourceId(System.Nullable<int> newValue)
        {
            PocoInstance.SourceId = newValue;
        }        
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.Nullable<double> Dip
        {
            get
            {
                return GetPropertyValue(PropertyName.Dip, PocoInstance.Dip);
            }
            set
            {
                ValidateNullableDoubleProperty(
                     false, PropertyName.Dip, Dip, value, PocoInstance.Dip, SetPocoDip, newValue => { }, () => { });
            }
        }
        
        /// <summary>
        /// Set the POCO Dip property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoDip(System.Nullable<double> newValue)
        {
            PocoInstance.Dip = newValue;
        }
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.Nullable<double> Azimuth
        {
            get
            {
                return GetPropertyValue(PropertyName.Azimuth, PocoInstance.Azimuth);
            }
            set
            {
                ValidateNullableDoubleProperty(
                     false, PropertyName.Azimuth, Azimuth, value, PocoInstance.Azimuth, SetPocoAzimuth, newValue => { }, () => { });
            }
        }
        
        /// <summary>
        /// Set the POCO Azimuth property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoAzimuth(System.Nullable<double> newValue)
        {
            PocoInstance.Azimuth = newValue;
        }
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                    PropertyName.CreateDate,
                    CreateDate,
                    value,
                    PocoInstance.CreateDate,
                    SetPocoCreateDate,
                    newValue => { },
                    () => { });
            }
        }
        
        /// <summary>
        /// Set value of POCO CreateDate property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.CreateDate = newValue;
        }        
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string CreateBy
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateBy, PocoInstance.CreateBy);
            }
            internal set
            {
                ValidateStringProperty(
                    PropertyName.CreateBy,
                    CreateBy,
                    value,
                    PocoInstance.CreateBy,
                    true,
                    255,
                    false,
                    SetPocoCreateBy,
                    newValue => { },
                    () => { });
            }
        }
        
        /// <summary>
        /// Set value of POCO CreateBy property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoCreateBy(string newValue)
        {
            PocoInstance.CreateBy = newValue;
        }        
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(
                    PropertyName.LastModifyDate,
                    LastModifyDate,
                    value,
                    PocoInstance.LastModifyDate,
                    SetPocoLastModifyDate,
                    newValue => { },
                    () => { });
            }
        }
        
        /// <summary>
        /// Set value of POCO LastModifyDate property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }        
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public string LastModifyBy
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyBy, PocoInstance.LastModifyBy);
            }
            internal set
            {
                ValidateStringProperty(
                    PropertyName.LastModifyBy,
                    LastModifyBy,
                    value,
                    PocoInstance.LastModifyBy,
                    true,
                    255,
                    false,
                    SetPocoLastModifyBy,
                    newValue => { },
                    () => { });
            }
        }
        
        /// <summary>
        /// Set value of POCO LastModifyBy property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoLastModifyBy(string newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }        
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                   PropertyName.CreateById,
                   CreateById,
                   value,
                   PocoInstance.CreateById,
                   SetPocoCreateById,
                   newValue => { },
                   () => { });
            }
        }
        
        /// <summary>
        /// Set value of POCO CreateById property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoCreateById(System.Nullable<int> newValue)
        {
            PocoInstance.CreateById = newValue;
        }        
        

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public System.Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
                   PropertyName.LastModifyById,
                   LastModifyById,
                   value,
                   PocoInstance.LastModifyById,
                   SetPocoLastModifyById,
                   newValue => { },
                   () => { });
            }
        }
        
        /// <summary>
        /// Set value of POCO LastModifyById property.
        /// </summary>
        /// <param name="newValue">new property value</param>
        private void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }        
        
        #endregion

        #region Navigation Properties

        /// <summary>
        /// Navigation Properties
        /// 1. Declare a member instance variable only for the current navigation property
        ///    Use the same name as the SSDL attribute from database, need to add underscore
        /// 2. Provide getter for this navigation property, getter create instance if it is null
        /// 3. Provide setter for this navigation property 
        /// 4. Is it required?  NO, generate all navigation properties even if the navigation property is not required.
        ///    it is because the current entity may use any navigation property in its business methods and default validation.
        /// </summary>
        private FaultCutName _faultCutName;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public FaultCutName FaultCutName
        {
            get
            {
                if (_faultCutName == null && PocoInstance.FaultCutName != null)
                {
                    _faultCutName = ExtensionMethods.GetOrCreateEntity<FaultCutName>(PocoInstance.FaultCutName);
                }
                return _faultCutName;
            }
            set
            {

				if( FaultCutName != value || value == null )
                {
                    FaultCutName previousValue = _faultCutName;
                    _faultCutName = value;
                    PocoInstance.FaultCutName = value == null ? null : value.PocoInstance;
                    FixupFaultCutName(previousValue);                              
					this.OnNavigationPropertyChanged("FaultCutName");
                }
            }
        }


        /// <summary>
        /// Navigation Properties
        /// 1. Declare a member instance variable only for the current navigation property
        ///    Use the same name as the SSDL attribute from database, need to add underscore
        /// 2. Provide getter for this navigation property, getter create instance if it is null
        /// 3. Provide setter for this navigation property 
        /// 4. Is it required?  NO, generate all navigation properties even if the navigation property is not required.
        ///    it is because the current entity may use any navigation property in its business methods and default validation.
        /// </summary>
        private Borehole _borehole;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = ExtensionMethods.GetOrCreateEntity<Borehole>(PocoInstance.Borehole);
                }
                return _borehole;
            }
            set
            {

				if( Borehole != value || value == null )
                {
                    Borehole previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);                              
					this.OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        #endregion

		#region PerformanceExtension Methods


		internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
		{
			if (ids == null)
			{
				return new Collection<CallemexEntity>();
			}
			Collection<CallemexEntity> callemexEntities = new Collection<CallemexEntity>();
			foreach (var id in ids)
			{
				callemexEntities.Add(CreateEntityAsDeleted(id));
			}
			return callemexEntities;
		}

		internal static FaultCutPick CreateEntityAsDeleted(int id)
		{
			FaultCutPick callemexEntity = new FaultCutPick()
			{
				Id = id
			};
			callemexEntity.MarkAsDeleted();
			return callemexEntity;
		}
		#endregion

		#region AllNavigationEntities
		/// <summary>
		/// EntitySetName property.  Name of the entity set that holds FaultCutPick entities.
		/// </summary>
		public override string EntitySetName
		{
			get { return "FaultCutPickSet"; }
		}

		/// <summary>
		/// AllNavigationEntities property.  This property is used to get all aggregated children and parents.  It is convenient to call AllNavigationEntities.Count
		/// </summary>
		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
			get
			{
				List<ICallemexEntity> entities = new List<ICallemexEntity>();
			
				if (this.FaultCutName.IsNotNull())
				{
					entities.Add(this.FaultCutName);
				}
			
				if (this.Borehole.IsNotNull())
				{
					entities.Add(this.Borehole);
				}
			
				return entities;
			}
		}
		#endregion


		#region  Relationship End
        /// <summary>
        /// MarkAllChildAsInvalid 
        /// Entity framework does not automatically delete aggregationed or related entity when call SaveChanges
		/// Instead, it only set aggregationed property and related property to null in DB.  Callemex will manager that
		/// by implementing this MarkAllChildAsInvalid.  However, if a child entity of current entity is invalid(unsaved),
		/// it will throw an exception.
        /// </summary>
        /// <param name="patentEntity">current entity is a child</param>
        /// <param name="errorHandler">errorHandler</param>
		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity,
            Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
				string msg = String.Format(CultureInfo.CurrentCulture,
					Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(msg));
            }
        }               
        #endregion
        
        /// <summary>
        /// ClearNavigationProperties method which clear all navigation properties.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            this.FaultCutName = null;
            this.Borehole = null;
        }

		#region Navigation Fixup

		/// <summary>
		/// Fixup FaultCutName method which will make sure when it is called, 
		/// both sides in the relationship are equal with no exception.
		/// </summary>
        /// <param name="previousValue">previous FaultCutName.</param>
		private void FixupFaultCutName(FaultCutName previousValue)
		{
            if (this.IsDeserializing)
            {
                return;
            }

			if (previousValue != null) // need to remove previousValue
			{
				previousValue.FaultCutPicks.Remove(this);
			}

			if (this.FaultCutName != null)
			{
				this.FaultCutName.FaultCutPicks.Add(this);
				FaultCutNameId = this.FaultCutName.Id;
			}

            if (this.ChangeTracker.ChangeTrackingEnabled)
			{
				if (this.ChangeTracker.OriginalValues.ContainsKey("FaultCutName")
					&& this.ChangeTracker.OriginalValues["FaultCutName"] == this.FaultCutName)
				{
					this.ChangeTracker.OriginalValues.Remove("FaultCutName");
				}
				else
				{
					this.ChangeTracker.RecordOriginalValue("FaultCutName", previousValue);
				}
				if (this.FaultCutName != null && !this.FaultCutName.ChangeTracker.ChangeTrackingEnabled)
				{
					this.FaultCutName.StartTracking();
				}
			}
		}


		/// <summary>
		/// Fixup Borehole method which will make sure when it is called, 
		/// both sides in the relationship are equal with no exception.
		/// </summary>
        /// <param name="previousValue">previous Borehole.</param>
		private void FixupBorehole(Borehole previousValue)
		{
            if (this.IsDeserializing)
            {
                return;
            }

			if (previousValue != null) // need to remove previousValue
			{
				previousValue.FaultCutPicks.Remove(this);
			}

			if (this.Borehole != null)
			{
				this.Borehole.FaultCutPicks.Add(this);
				BoreholeId = this.Borehole.Id;
			}

            if (this.ChangeTracker.ChangeTrackingEnabled)
			{
				if (this.ChangeTracker.OriginalValues.ContainsKey("Borehole")
					&& this.ChangeTracker.OriginalValues["Borehole"] == this.Borehole)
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

        #region Is Key Or Required Information

        /// <summary>
        /// Check if the natural key is modified.
        /// </summary>
        /// <returns>true if natural key is modified.</returns>
        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        /// <summary>
        /// Check if current natural key is valid.  Please call IsNaturalKeyModified to see if the natural key for the update is valid.
        /// </summary>
        /// <returns>true if natural key is valid for the update.</returns>
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("FaultCutPick.Depth", Depth))
            {
                return false;
            }

            if (!ValidateNaturalKey("FaultCutPick.BoreholeId", BoreholeId))
            {
                return false;
            }
            if (!ValidateNaturalKey("FaultCutPick.FaultCutNameId", FaultCutNameId))
            {
                return false;
            }

            return true;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>() { {"Depth", true },    {"BoreholeId", true },    {"FaultCutNameId", true } };
        #region IsNaturalKeyAndRequired
        /// <summary>
        /// A generic IsNaturalKeyAndRequired method which can be used when program need check IsNaturalKeyAndRequired in costant way for all entities.
        /// It is mostly not valuable now, so user should always check the specific. IsPropertyName().IsNaturalKeyRequired then can provide more accurate to compile time checks.
        /// </summary>
        internal override bool IsNaturalKeyRequired(string propertyName) 
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        #endregion



        #endregion

        #region Composite Keys
        /// <summary>
        /// Save the database values into a variable so that it can be used repeatively.
        /// User could call IsCompositeKeysModified to make sure database values should be overriden.
        /// </summary>
        internal override string GetCompositekeysString()
        {
            StringBuilder builder = new StringBuilder();

            var privateString =  "";
            {
            builder.Append(privateString);
            if (Depth.IsNotNull()) { builder.Append(Depth.GetValueOrDefault().ToString("0.##",System.Globalization.CultureInfo.InvariantCulture)); }
            privateString = ":";
            }
            builder.Append(privateString);
            if (BoreholeId.IsNotNull()) { builder.Append(BoreholeId.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
            privateString = ":";
            builder.Append(privateString);
            if (FaultCutNameId.IsNotNull()) { builder.Append(FaultCutNameId.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
            privateString = ":";
            return builder.ToString();
        }

        internal override ReadOnlyCollection<String> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<String>(){ "Depth", "BoreholeId", "FaultCutNameId" });
            }
        }
        #endregion 
        
        #region EntityId and AssociationReferenceId(like GroupTypeId)

        /// <summary>
        /// SetIdAndUpdateItsAssociationReferenceId method is created for the performance reason.
        /// </summary>
        /// <param name="id">Entity id of current entity</param>
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            // does not have an AssociationReferenceId property.
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        #endregion

        #region Database handling

        /// <summary>
        /// EntityQueryTableName
        /// </summary>
        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT sp.ID, sp.BoreholeID, sp.AuthoredNameID, sp.OwningAuthorID, sp.PickDepth AS Depth, sp.CustomData as Throw, sp.SourceId, sp.Dip, sp.Azimuth,
              sp.CreateDate, sp.CreateBy, sp.LastModifyBy, sp.LastModifyDate, sp.CreateByID, sp.LastModifyByID
              FROM T_SurfacePick AS sp
              INNER JOIN T_Borehole as br on sp.boreholeid = br.id
              INNER JOIN T_AuthoredName AS an ON sp.AuthoredNameID = an.ID
              INNER JOIN T_NameSpace    AS ns ON an.NameSpaceID    = ns.ID AND ns.Type = '{70A00036-1D5F-11D1-8BD2-006008A4FABF}' AND ns.SubType = '{70A00929-1D5F-11D1-8BD2-006008A4FABF}'
            ";
            }
        }

        /// <summary>
        /// EntityQueryOracleTableName
        /// </summary>
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT SP.ID, SP.BOREHOLEID, SP.AUTHOREDNAMEID, SP.OWNINGAUTHORID, SP.PICKDEPTH DEPTH, SP.CUSTOMDATA THROW, SP.SOURCEID, SP.DIP, SP.AZIMUTH,
              SP.CREATEDATE, SP.CREATEBY, SP.LASTMODIFYBY, SP.LASTMODIFYDATE, SP.CREATEBYID, SP.LASTMODIFYBYID
              FROM T_SURFACEPICK SP
              INNER JOIN T_BOREHOLE BR ON SP.BOREHOLEID = BR.ID
              INNER JOIN T_AUTHOREDNAME AN ON SP.AUTHOREDNAMEID = AN.ID
              INNER JOIN T_NAMESPACE    NS ON AN.NAMESPACEID    = NS.ID AND NS.TYPE = '{70A00036-1D5F-11D1-8BD2-006008A4FABF}' AND NS.SUBTYPE = '{70A00929-1D5F-11D1-8BD2-006008A4FABF}'
            ";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() {            { "Azimuth" , "Azimuth" },            { "Dip" , "Dip" },            { "SourceId" , "SourceId" },            { "OwningAuthorId" , "OwningAuthorID" },            { "FaultCutNameId" , "AuthoredNameID" },
            { "BoreholeId" , "BoreholeID" },
            { "Id" , "ID" },            { "Throw" , "Throw" },            { "Depth" , "Depth" },            { "CreateBy" , "CreateBy" },            { "CreateDate" , "CreateDate" },
            { "LastModifyBy" , "LastModifyBy" },            { "LastModifyDate" , "LastModifyDate" },            { "CreateById" , "CreateByID" },            { "LastModifyById" , "LastModifyByID" }        };

        /// <summary>
        /// DBAttributeColumnPairs
        /// </summary>
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        /// <summary>
        /// Create noT_SurfacePick db dataReader which can be used to bulk load database.
        /// </summary>
        /// <returns>dataReader which can be used to bulk load.</returns>
        internal override IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as FaultCutPick).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if(this.ChangeTracker.OriginalValues.ContainsKey("FaultCutName"))
            {
                this.ChangeTracker.OriginalValues.Remove("FaultCutName");
            }
            if(this.ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                this.ChangeTracker.OriginalValues.Remove("Borehole");
            }
        }

        #endregion

        #region Checks specific to Callemex views.

        /// <summary>
        /// check if this entity is a view table.  Callemex does not save view records because it is a view.
        /// </summary>
        /// <returns>true if it is a Callemex view which is a database view in conceptural model.</returns>
        public override bool IsView
        {
            get { return true; }
        }
        #endregion


		#region UpdateEntitysFromDb

        /// <summary>
        /// This method is extensively used by IAvoFile interface for bulk loading.  It will perform the following actions
        /// 1. fast query records with only ids from KingdomContext.
        /// 2. find out those records with ids not existing in database.
        /// 3. if id exist, then query them with full attributes from KingdomContext.
        /// 4. then for these enities, update the enities in memory with the above query result.
        /// 5. All updated entities are created as unchanged entities.
        /// </summary>
        /// <param name="context">object context wrapper.</param>
        /// <param name="pocoContext">datbase POCO wrapped KingdomContext, at the database save time, POCO change tracking is not used.</param>
        /// <param name="entities">Entities need to be updated with its existing attributes or create them as unchanged status.</param>        
		internal override void UpdateEntitysFromDb( ObjectContextWrapper context,
			GARRALIN.Kingdom.POCO.KingdomContext pocoContext, System.Collections.Generic.List<CallemexEntity> entities,
			int currentAuthorId )
		{
			if (entities == null || entities.Count() == 0 || pocoContext == null)
			{
				return;
			}
			List<int> ids = entities.Select(e => e.Id).ToList();
			var pocos = pocoContext.FaultCutPickSet.AsNoTracking().WhereIn(e => e.Id, ids);

			Dictionary<int, GARRALIN.Kingdom.POCO.FaultCutPick> pocoDict = pocos.ToDictionary(e => e.Id);
			List<int> dbIds = pocos.Select(e => e.Id).ToList();

			foreach (FaultCutPick entity in entities)
			{
				if (!IdDoesNotExistsInDatabase(dbIds, entity))
				{
					var poco =  pocoDict[entity.Id];
					entity.StopTracking();
					entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
					entity.StartTracking();
				}
			}
		}

		/// <summary>
		/// ValidateEntity method to make sure all validations are satisified.
		/// </summary>
		internal void ValidateEntity()
		{
            OnDepthChanging(this.Depth);
            OnOwningAuthorIdChanging(this.OwningAuthorId);
		}
		#endregion

        /// <summary>
        /// Set Last Modify By Id.
        /// </summary>
        /// <param name="id">id</param>
        void IEntityWithAuditUserInfo.SetLastModifyById(Int32 id)
        {
            this.LastModifyById = id;
        }

        /// <summary>
        /// Static contains all properties which is read-only.
        /// </summary>		
        public static class PropertyName
        { 
            #region Primitive Properties
            public const string Id = "Id"; // All Entities should be clear about Id
            public const string Depth = "Depth";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string Throw = "Throw";
            public const string BoreholeId = "BoreholeId";
            public const string FaultCutNameId = "FaultCutNameId";
            public const string SourceId = "SourceId";
            public const string Dip = "Dip";
            public const string Azimuth = "Azimuth";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";
        #endregion

            #region Used by Natural Keys and Composite Keys
            /// <summary>
            /// It is convenient to have a NaturalKeyPropertyNames
            /// </summary>
            public static Collection<String> NaturalKeyPropertyNames = new Collection<String>(new List<String>(){ "Depth", "BoreholeId", "FaultCutNameId"}); 
            #endregion
        }
    }
}

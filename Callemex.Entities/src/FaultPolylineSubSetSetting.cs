namespace Callemex.Entities
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Runtime.Serialization;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Data;
	using GARRALIN.Kingdom.POCO;
	using Callemex.Data.Objects;
	using Callemex.Entities.Properties;
	
	/// <summary>
	/// Class FaultPolylineSubSetSetting is the instance of Kingdom POCO entity defined in T_FltPlineSubSetSeting
	/// defined by ObjectDomain class GARRALIN.Kingdom.POCO.FaultPolylineSubSetSetting
	/// </summary>
	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference=true)]
	[KnownType(typeof(FaultPolylineSubSet))]
	[TableGuid("{B8F9386C-4C2C-450B-ABD0-236B8CA35C34}")]
	[ObjectGuid("{B8F9386C-4C2C-450B-ABD0-236B8CA35C34}")]
	public class FaultPolylineSubSetSetting: CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo
	{
		private static Dictionary<string,string> _dBAttributeColumnPairs
			= new Dictionary<string,string>
									{
											{ "SubSetId", "SubSetID" },
											{ "LastModifyById", "LastModifyByID" },
											{ "CreateById", "CreateByID" },
											{ "Id", "ID" },
											{ "LastModifyBy", "LastModifyBy" },
											{ "CreateBy", "CreateBy" },
											{ "LastModifyDate", "LastModifyDate" },
											{ "CreateDate", "CreateDate" },
											{ "FaultThrow", "FaultThrow" },
											{ "FaultStrength", "FaultStrength" },
											{ "FaultDirection", "FaultDirection" },
											{ "SymbolSize", "SymbolSize" },
											{ "SymbolStyle", "SymbolStyle" },
											{ "LineThickness", "LineThickness" },
											{ "LineStyle", "LineStyle" },
											{ "LineColor", "LineColor" },
										};

		internal GARRALIN.Kingdom.POCO.FaultPolylineSubSetSetting PocoInstance;

		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity,TResult>( IKingdomQueryable<TEntity> kingdomQueryable
					, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return
					new Callemex.SelectedKingdomQueryable
							<Callemex.Entities.FaultPolylineSubSetSetting, GARRALIN.Kingdom.POCO.FaultPolylineSubSetSetting, TResult>
							(kingdomQueryable as IKingdomQueryable<FaultPolylineSubSetSetting>
							, originalExpression as Expression<Func<FaultPolylineSubSetSetting,TResult>> 
							, currentAuthorId);
		}

		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			Expression<Func<FaultPolylineSubSetSetting, TEntity>> originalExpression = null;
			return
					new Callemex.SelectedKingdomQueryable
							<Callemex.Entities.FaultPolylineSubSetSetting, GARRALIN.Kingdom.POCO.FaultPolylineSubSetSetting, TEntity>
							(kingdomQueryable as IKingdomQueryable<FaultPolylineSubSetSetting>
							, originalExpression 
							, currentAuthorId);
		}

		private void InitializeNewEntity()
		{
			this.PocoInstance = new GARRALIN.Kingdom.POCO.FaultPolylineSubSetSetting();
			BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
            
		}

		public FaultPolylineSubSetSetting()
		{
			this.InitializeNewEntity();
			
		}

		internal FaultPolylineSubSetSetting(GARRALIN.Kingdom.POCO.FaultPolylineSubSetSetting poco)
		{
			this.PocoInstance = poco;
			this.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
		}

		public FaultPolylineSubSetSetting(CRUDOption option)
		{
			this.InitializeNewEntity();
			this.EntityCRUDOption = option;
		}

		internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
			get { return this.PocoInstance; }
		}

		#region Complex Attributes

		#endregion Complex Attributes
		#region Attributes

		#region CreateDate - private
			
			[DataMember]
		public Nullable<DateTime> CreateDate
		{
			get
			{
				return this.GetPropertyValue("CreateDate",this.PocoInstance.CreateDate);
			}
		
			internal set
			{
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, this.SetPocoCreateDate, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoCreateDate(Nullable<DateTime> newValue)
		{
			this.PocoInstance.CreateDate = newValue;
		}
		
		#endregion CreateDate

		#region LastModifyDate - private
			
			[DataMember]
		public Nullable<DateTime> LastModifyDate
		{
			get
			{
				return this.GetPropertyValue("LastModifyDate",this.PocoInstance.LastModifyDate);
			}
		
			internal set
			{
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, this.SetPocoLastModifyDate, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoLastModifyDate(Nullable<DateTime> newValue)
		{
			this.PocoInstance.LastModifyDate = newValue;
		}
		
		#endregion LastModifyDate

		#region CreateBy - private
			
			[DataMember]
		public System.String CreateBy
		{
			get
			{
				return this.GetPropertyValue<System.String>("CreateBy",this.PocoInstance.CreateBy);
			}
		
			set
			{
                this.ValidateStringProperty("CreateBy", this.CreateBy, value, this.PocoInstance.CreateBy, true, 255, false, this.SetPocoCreateBy, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoCreateBy(System.String newValue)
		{
			this.PocoInstance.CreateBy = newValue;
		}
		
		#endregion CreateBy

		#region LastModifyBy - private
			
			[DataMember]
		public System.String LastModifyBy
		{
			get
			{
				return this.GetPropertyValue<System.String>("LastModifyBy",this.PocoInstance.LastModifyBy);
			}
		
			set
			{
                this.ValidateStringProperty("LastModifyBy", this.LastModifyBy, value, this.PocoInstance.LastModifyBy, true, 255, false, this.SetPocoLastModifyBy, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoLastModifyBy(System.String newValue)
		{
			this.PocoInstance.LastModifyBy = newValue;
		}
		
		#endregion LastModifyBy

		#region CreateById - private
			
			[DataMember]
		public Nullable<int> CreateById
		{
			get
			{
				return this.GetNullableIdValue("CreateById",this.PocoInstance.CreateById);
			}
		
			internal set
			{
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, this.SetPocoCreateById, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoCreateById(Nullable<int> newValue)
		{
			this.PocoInstance.CreateById = newValue;
		}
		
		#endregion CreateById

		#region LastModifyById - private
			
			[DataMember]
		public Nullable<int> LastModifyById
		{
			get
			{
				return this.GetNullableIdValue("LastModifyById",this.PocoInstance.LastModifyById);
			}
		
			internal set
			{
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, this.SetPocoLastModifyById, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoLastModifyById(Nullable<int> newValue)
		{
			this.PocoInstance.LastModifyById = newValue;
		}
		
		#endregion LastModifyById

		#region SubSetId - private
			
			[DataMember]
		public Int32 SubSetId
		{
			get
			{
				return this.GetPropertyValue<System.Int32>("SubSetId",this.PocoInstance.SubSetId);
			}
		
			set
			{
                this.ValidateIntReferenceIdProperty("SubSetId", this.SubSetId, value, this.PocoInstance.SubSetId, this.SetPocoSubSetId, _ => { }, () => { }, this.OnSubSetIdChanged);
			}
		
			
		}

		private void SetPocoSubSetId(Int32 newValue)
		{
			this.PocoInstance.SubSetId = newValue;
		}
		private void OnSubSetIdChanged(int newValue)
		{
			this.ResetFaultPolylineSubSet(newValue);
		}
		private void ResetFaultPolylineSubSet(Int32 newValue)
		{
			if(this.IsDeserializing) return;
			if (FaultPolylineSubSet != null && FaultPolylineSubSet.Id != newValue)
			{	
				if(!(this.FaultPolylineSubSet.Id <= 0 && newValue.IsNull()))
				{
					FaultPolylineSubSet = null;
				}
			}
		}
		#endregion SubSetId

		#region LineColor - private
			
			[DataMember]
		public Int32 LineColor
		{
			get
			{
				return this.GetPropertyValue<System.Int32>("LineColor",this.PocoInstance.LineColor);
			}
		
			set
			{
                this.ValidateIntNonReferenceIdProperty("LineColor", this.LineColor, value, this.PocoInstance.LineColor, this.SetPocoLineColor, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoLineColor(Int32 newValue)
		{
			this.PocoInstance.LineColor = newValue;
		}
		
		#endregion LineColor

		#region LineStyle - private
			
			[DataMember]
		public Int32 LineStyle
		{
			get
			{
				return this.GetPropertyValue<System.Int32>("LineStyle",this.PocoInstance.LineStyle);
			}
		
			set
			{
                this.ValidateIntNonReferenceIdProperty("LineStyle", this.LineStyle, value, this.PocoInstance.LineStyle, this.SetPocoLineStyle, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoLineStyle(Int32 newValue)
		{
			this.PocoInstance.LineStyle = newValue;
		}
		
		#endregion LineStyle

		#region LineThickness - private
			
			[DataMember]
		public Int32 LineThickness
		{
			get
			{
				return this.GetPropertyValue<System.Int32>("LineThickness",this.PocoInstance.LineThickness);
			}
		
			set
			{
                this.ValidateIntNonReferenceIdProperty("LineThickness", this.LineThickness, value, this.PocoInstance.LineThickness, this.SetPocoLineThickness, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoLineThickness(Int32 newValue)
		{
			this.PocoInstance.LineThickness = newValue;
		}
		
		#endregion LineThickness

		#region SymbolStyle - private
			
			[DataMember]
		public Int32 SymbolStyle
		{
			get
			{
				return this.GetPropertyValue<System.Int32>("SymbolStyle",this.PocoInstance.SymbolStyle);
			}
		
			set
			{
                this.ValidateIntNonReferenceIdProperty("SymbolStyle", this.SymbolStyle, value, this.PocoInstance.SymbolStyle, this.SetPocoSymbolStyle, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoSymbolStyle(Int32 newValue)
		{
			this.PocoInstance.SymbolStyle = newValue;
		}
		
		#endregion SymbolStyle

		#region SymbolSize - private
			
			[DataMember]
		public Int32 SymbolSize
		{
			get
			{
				return this.GetPropertyValue<System.Int32>("SymbolSize",this.PocoInstance.SymbolSize);
			}
		
			set
			{
                this.ValidateIntNonReferenceIdProperty("SymbolSize", this.SymbolSize, value, this.PocoInstance.SymbolSize, this.SetPocoSymbolSize, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoSymbolSize(Int32 newValue)
		{
			this.PocoInstance.SymbolSize = newValue;
		}
		
		#endregion SymbolSize

		#region FaultDirection - private
			
			[DataMember]
		public System.String FaultDirection
		{
			get
			{
				return this.GetPropertyValue<System.String>("FaultDirection",this.PocoInstance.FaultDirection);
			}
		
			set
			{
                this.ValidateStringProperty("FaultDirection", this.FaultDirection, value, this.PocoInstance.FaultDirection, false, -1, false, this.SetPocoFaultDirection, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoFaultDirection(System.String newValue)
		{
			this.PocoInstance.FaultDirection = newValue;
		}
		
		#endregion FaultDirection

		#region FaultStrength - private
			
			[DataMember]
		public Double FaultStrength
		{
			get
			{
				return this.GetPropertyValue<System.Double>("FaultStrength",this.PocoInstance.FaultStrength);
			}
		
			set
			{
                this.ValidateDoubleProperty("FaultStrength", this.FaultStrength, value, this.PocoInstance.FaultStrength, this.SetPocoFaultStrength, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoFaultStrength(Double newValue)
		{
			this.PocoInstance.FaultStrength = newValue;
		}
		
		#endregion FaultStrength

		#region FaultThrow - private
			
			[DataMember]
		public Int32 FaultThrow
		{
			get
			{
				return this.GetPropertyValue<System.Int32>("FaultThrow",this.PocoInstance.FaultThrow);
			}
		
			set
			{
                this.ValidateIntNonReferenceIdProperty("FaultThrow", this.FaultThrow, value, this.PocoInstance.FaultThrow, this.SetPocoFaultThrow, _ => { }, () => { });
			}
		
			
		}

		private void SetPocoFaultThrow(Int32 newValue)
		{
			this.PocoInstance.FaultThrow = newValue;
		}
		
		#endregion FaultThrow

		#endregion Attributes

		#region Navigations

		#region FaultPolylineSubSet

        [DataMember]
		public FaultPolylineSubSet FaultPolylineSubSet
		{
		
			get
			{
				if(_faultPolylineSubSet == null && this.PocoInstance.FaultPolylineSubSet != null)
				{
					_faultPolylineSubSet = this.PocoInstance.FaultPolylineSubSet.GetOrCreateEntity<FaultPolylineSubSet>();
				}
				return this._faultPolylineSubSet; 
			}
			set
			{
				if(this.FaultPolylineSubSet != value || value == null)
				{
					var previousValue = this._faultPolylineSubSet;
					this._faultPolylineSubSet = value;
					
					this.PocoInstance.FaultPolylineSubSet = value == null ? null : value.PocoInstance;
					
					this.FixupFaultPolylineSubSet(previousValue);
					this.OnNavigationPropertyChanged("FaultPolylineSubSet");
				}
			}
			
		}
		
		
		private FaultPolylineSubSet _faultPolylineSubSet;
		

		#endregion FaultPolylineSubSet

		#endregion Navigations 
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
              return new Collection<CallemexEntity>();
            }

            var returnList = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                returnList.Add(CreateEntityAsDeleted(id));
            }
            return returnList;
        }

        internal static FaultPolylineSubSetSetting CreateEntityAsDeleted(int id)
        {
            var returned = new FaultPolylineSubSetSetting() { Id = id };
            returned.MarkAsDeleted();
            return returned;
        }

        public override string EntitySetName
        {
            get { return "FaultPolylineSubSetSettingSet"; }
        }

	    #region ICallemexEntityWithNavigation Methods
        public override IEnumerable<ICallemexEntity> AllNavigationEntities 
        { 
            get 
            {
                var list = new List<ICallemexEntity>();
                if (this.FaultPolylineSubSet.IsNotNull())
                {
                    list.Add(this.FaultPolylineSubSet);
                }
                return list;
            } 
        }
            
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if(this.IsEntityValid)
            {
                var attached = string.Format(CultureInfo.CurrentCulture,
                                             Resources.InvalidParent,
                                             patentEntity.GetType().Name,
                                             GetType().Name);
                errorHandler(this, new ConstraintException(attached));
            }
        }

        protected override void ClearNavigationProperties()
        {
   		    this.FaultPolylineSubSet = null;
        }
    	        private void FixupFaultPolylineSubSet(FaultPolylineSubSet previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.FaultPolylineSubSetSettings.Remove(this);
            }

            if (FaultPolylineSubSet != null)
            {
                FaultPolylineSubSet.FaultPolylineSubSetSettings.Add(this);
            
                    SubSetId = FaultPolylineSubSet.Id;
                }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FaultPolylineSubSet")
                    && (ChangeTracker.OriginalValues["FaultPolylineSubSet"] == FaultPolylineSubSet))
                {
                    ChangeTracker.OriginalValues.Remove("FaultPolylineSubSet");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("FaultPolylineSubSet", previousValue);
                }
                if (FaultPolylineSubSet != null && !FaultPolylineSubSet.ChangeTracker.ChangeTrackingEnabled)
                {
                    FaultPolylineSubSet.StartTracking();
                }
            }
        }
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        
        internal override string EntityQueryTableName
        {
            get { return "T_FltPlineSubSetSeting"; }
        }
        internal override string EntityQueryOracleTableName
        {
            get { return "T_FLTPLINESUBSETSETING"; }
        }
        internal override Dictionary<string,string> DBAttributeColumnPairs 
        {
            get
            {
                return FaultPolylineSubSetSetting._dBAttributeColumnPairs;
            }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities.ToList().Select(e => e as FaultPolylineSubSetSetting) select e).AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
    		if(this.ChangeTracker.OriginalValues.ContainsKey("FaultPolylineSubSet"))
		    {
			    this.ChangeTracker.OriginalValues.Remove("FaultPolylineSubSet");
    		}
        
        }
        
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext
            , List<CallemexEntity> entities, int currentAuthorId)
        {
            if(entities == null || entities.Count() == 0 || pocoContext == null)
                return;
            var originalIds = entities.Select(e => e.Id).ToList();
            var dbEntities = pocoContext.FaultPolylineSubSetSettingSet.AsNoTracking().WhereIn(e => e.Id, originalIds);
            var dictionary = dbEntities.ToDictionary(e => e.Id);
            var dbIds = dbEntities.Select(e => e.Id).ToList();
            foreach (var entity in entities.Cast<FaultPolylineSubSetSetting>())
            {
                if(!IdDoesNotExistsInDatabase(dbIds, entity))
                {
                    var dbEntity = dictionary[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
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
    		public const string CreateDate = "CreateDate";
    		public const string LastModifyDate = "LastModifyDate";
    		public const string CreateBy = "CreateBy";
    		public const string LastModifyBy = "LastModifyBy";
    		public const string CreateById = "CreateById";
    		public const string LastModifyById = "LastModifyById";
    		public const string SubSetId = "SubSetId";
    		public const string LineColor = "LineColor";
    		public const string LineStyle = "LineStyle";
    		public const string LineThickness = "LineThickness";
    		public const string SymbolStyle = "SymbolStyle";
    		public const string SymbolSize = "SymbolSize";
    		public const string FaultDirection = "FaultDirection";
    		public const string FaultStrength = "FaultStrength";
    		public const string FaultThrow = "FaultThrow";
		}
        #endregion ICallemexEntityWithNavigation Methods
   	}
}

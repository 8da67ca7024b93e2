using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using GARRALIN.Kingdom.POCO;
using Callemex.Data.Objects;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace Callemex.Entities
{
	/// <summary>
	/// There are no comments for WellPlanPoint in the schema.
	/// </summary>
	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[TableGuid("{3D63D233-9655-4B39-A5E3-042578AB0BDC}")]
	[ObjectGuid("{3D63D233-9655-4B39-A5E3-042578AB0BDC}")]
	[DataContract(IsReference=true)]
	[KnownType(typeof(WellPlan))]
	public class WellPlanPoint : CallemexEntity, IEntityWithAuditUserInfo
	{
		internal global::GARRALIN.Kingdom.POCO.WellPlanPoint PocoInstance;

		#region Constructors
	
        /// <summary>
        /// This is a private method and should NEVER be called from outside of an Entity constructor
        /// </summary>
        private void InitializeNewEntity()
        {
            this.PocoInstance = new global::GARRALIN.Kingdom.POCO.WellPlanPoint();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
		}    

		/// <summary>
		/// Default constructor for Entity.
		/// </summary>
		public WellPlanPoint() : base()
		{
			InitializeNewEntity(); 
		}

		/// <summary>
		/// Internal constructor used by SharedModels (when getting entities from the database).
		/// Unlike the public constructor, it is Internal so CallemexPocoEntity cannot be created elsewhere.
		/// </summary>
		/// <param name="poco">The CallemexPocoEntity to the used with this Entity.</param>
		internal WellPlanPoint(global::GARRALIN.Kingdom.POCO.WellPlanPoint poco) : base()
		{
			this.PocoInstance = poco;
			this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}

		/// <summary>
		/// There are no comments for WellPlanPoint in the schema.
		/// </summary>
	    /// <param name="option">The desired CRUD options for this Entity</param>
	    public WellPlanPoint(CRUDOption option) : base()
	    {
	        InitializeNewEntity();
	        this.EntityCRUDOption = option;
	    }
	        
	    #endregion Constructors

        #region For Code Generation Use Only - Do not attempt use these methods

        /// <summary>
        /// This method should not be used by any developer and is an implementation requirement
        /// for generating WCF Proxies for Self Tracking Entities.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return this.PocoInstance; }
        }

        #endregion
	                
		#region Members/Properties

		#region WellPlanId

		/// <summary>
		/// There are no comments for Property WellPlanId in the schema.
		/// </summary>
		[DataMember]
		[DisplayName(@"Well Plan Id")]
		public int WellPlanId
		{
            get { return this.GetPropertyValue<int>("WellPlanId", this.PocoInstance.WellPlanId); }
			internal set 
		    {
		        ValidateIntReferenceIdProperty("WellPlanId", this.WellPlanId, value, this.PocoInstance.WellPlanId, (newValue) => {this.PocoInstance.WellPlanId = newValue;},
		            newValue => { }, () => {}, (newValue) => ResetWellPlan(newValue));
			}
		}

		private void ResetWellPlan(int newValue)
		{
			if (this.IsDeserializing)
			{
				return;
			}

			if (this.WellPlan != null && this.WellPlan.Id != newValue)
			{
				if (this.WellPlan.Id > 0 || !((object)newValue).IsNull())
				{
					this.WellPlan = null;
				}
			}
		}

		#endregion WellPlanId

		#region X

		/// <summary>
		/// There are no comments for Property X in the schema.
		/// </summary>
		[DataMember]
		[DisplayName(@"X point value")]
		public double X
		{
            get { return this.GetPropertyValue<double>("X", this.PocoInstance.X); }
            set 
            {
                ValidateDoubleProperty("X", this.X, value, this.PocoInstance.X, (newValue) => {this.PocoInstance.X = newValue;}, newValue => { }, () => {});
            }
		}

		#endregion X

		#region Y

		/// <summary>
		/// There are no comments for Property Y in the schema.
		/// </summary>
		[DataMember]
		[DisplayName(@"Y point value")]
		public double Y
		{
            get { return this.GetPropertyValue<double>("Y", this.PocoInstance.Y); }
            set 
            {
                ValidateDoubleProperty("Y", this.Y, value, this.PocoInstance.Y, (newValue) => {this.PocoInstance.Y = newValue;}, newValue => { }, () => {});
            }
		}

		#endregion Y

		#region Z

		/// <summary>
		/// There are no comments for Property Z in the schema.
		/// </summary>
		[DataMember]
		[DisplayName(@"Z point value")]
		public double? Z
		{
            get { return this.GetPropertyValue<double?>("Z", this.PocoInstance.Z); }
            set 
            {
                ValidateNullableDoubleProperty(false, "Z", this.Z, value, this.PocoInstance.Z, (newValue) => {this.PocoInstance.Z = newValue;}, newValue => { }, () => {});
            }
		}

		#endregion Z

		#region PointType

		/// <summary>
		/// There are no comments for Property PointType in the schema.
		/// </summary>
		[DataMember]
		[DisplayName(@"Point Type")]
		public int PointType
		{
            get { return this.GetPropertyValue<int>("PointType", this.PocoInstance.PointType); }
			internal set 
		    {
		        ValidateIntNonReferenceIdProperty("PointType", this.PointType, value, this.PocoInstance.PointType, (newValue) => {this.PocoInstance.PointType = newValue;},
		            newValue => { }, () => {});
			}
		}

		#endregion PointType

		#region PointOrder

		/// <summary>
		/// There are no comments for Property PointOrder in the schema.
		/// </summary>
		[DataMember]
		internal int PointOrder
		{
            get { return this.GetPropertyValue<int>("PointOrder", this.PocoInstance.PointOrder); }
            set 
            {
                ValidateIntNonReferenceIdProperty("PointOrder", this.PointOrder, value, this.PocoInstance.PointOrder, (newValue) => {this.PocoInstance.PointOrder = newValue;},
                    newValue => { }, () => {});
            }
		}

		#endregion PointOrder

		#region CreateById

		/// <summary>
		/// There are no comments for Property CreateById in the schema.
		/// </summary>
		[DataMember]
		public int? CreateById
		{
            get { return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById); }
			internal set 
		    {
		        ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, (newValue) => {this.PocoInstance.CreateById = newValue;},
		            newValue => { }, () => {});
			}
		}

		#endregion CreateById

		#region CreateDate

		/// <summary>
		/// There are no comments for Property CreateDate in the schema.
		/// </summary>
		[DataMember]
		public DateTime? CreateDate
		{
            get { return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate); }
			internal set 
		    {
		        ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, (newValue) => {this.PocoInstance.CreateDate = newValue;},
		            newValue => { }, () => {});
			}
		}

		#endregion CreateDate

		#region LastModifyById

		/// <summary>
		/// There are no comments for Property LastModifyById in the schema.
		/// </summary>
		[DataMember]
		public int? LastModifyById
		{
            get { return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById); }
			internal set 
		    {
		        ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, (newValue) => {this.PocoInstance.LastModifyById = newValue;},
		            newValue => { }, () => {});
			}
		}

		#endregion LastModifyById

		#region LastModifyDate

		/// <summary>
		/// There are no comments for Property LastModifyDate in the schema.
		/// </summary>
		[DataMember]
		public DateTime? LastModifyDate
		{
            get { return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate); }
			internal set 
		    {
		        ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, (newValue) => {this.PocoInstance.LastModifyDate = newValue;},
		            newValue => { }, () => {});
			}
		}

		#endregion LastModifyDate

		#region WellPlan

		/// <summary>
		/// Gets the WellPlan 
		/// </summary>
		[DataMember]
		internal WellPlan WellPlan
		{
			get
			{
				if (this._wellPlan == null && this.PocoInstance.WellPlan != null)
				{                     
					this._wellPlan = this.PocoInstance.WellPlan.GetOrCreateEntity<WellPlan>();
				}
				return this._wellPlan;
			}

			set 
			{
				if (this.WellPlan != value || value == null) 
				{
					var previousValue = this._wellPlan;
					this._wellPlan = value; 
					this.PocoInstance.WellPlan = value == null ? null : value.PocoInstance;
					FixupWellPlan(previousValue);
					OnNavigationPropertyChanged("WellPlan");
				}
			}
		}
		private WellPlan _wellPlan;

	    #endregion WellPlan

		#endregion

		#region DeleteStubs

        /// <summary>
        /// This is a method to create stub so can delete the entity conveniently by their Id
        /// </summary>
        /// <param name="ids">Ids of the entity to be deleted</param>
        /// <returns>A collection that used to delete multiple entities. When the result is saved via Context.SaveAll method, only entity of this type will be deleted.</returns>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<Int32> ids)
        {
            if (ids == null) 
            {
                return new Collection<CallemexEntity>();
            }
            Collection<CallemexEntity> callemexEntities = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                callemexEntities.Add(WellPlanPoint.CreateEntityAsDeleted(id));
            }
            return callemexEntities;
        }

        /// <summary>
        /// This is a method to create stub so can delete the entity conveniently by their Id
        /// </summary>
        /// <param name="id">The id of the entity to be deleted.</param>
        /// <returns>The stub created for the entity as deleted</returns>
        internal static new WellPlanPoint CreateEntityAsDeleted(Int32 id)
        {
            WellPlanPoint entity = new WellPlanPoint() 
            {
                Id = id,
            };
            entity.MarkAsDeleted();
            return entity;
        }

		#endregion

        #region KingdomQueryable support methods

        /// <summary>
        /// Returns a KingdomQueryable with the specified Where clause applied. Called by Context.GetChildren methods.
        /// </summary>
        /// <typeparam name="TEntity">The type of CallemexEntity to return</typeparam>
        /// <typeparam name="TResult">The type of the CallemexEntity to return</typeparam>
        /// <param name="kingdomQueryable">The KingdomQueryable used to create the child KingdomQueryable</param>
        /// <param name="originalExpression">The Where clause that selects child entities of type TResult for the parent entity.</param>
        /// <param name="currentAuthorId">CurrentAuthorId</param>
        /// <returns>An ISelectedKingdomQueryable with Where clause applied.</returns>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellPlanPoint, GARRALIN.Kingdom.POCO.WellPlanPoint, TResult>(kingdomQueryable as IKingdomQueryable<WellPlanPoint>, originalExpression as Expression<Func<WellPlanPoint, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Returns a KingdomQueryable with no filter. Called from Context.GetValues.
        /// </summary>
        /// <typeparam name="TEntity">The type of child</typeparam>
        /// <param name="kingdomQueryable">The KingdomQueryable used to create the child KingdomQueryable</param>
        /// <param name="currentAuthorId">CurrentAuthorId</param>
        /// <returns>An ISelectedKingdomQueryable no Where clause applied.</returns>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<WellPlanPoint, TEntity>> noSelectExpression = null;
            return new SelectedKingdomQueryable<WellPlanPoint, GARRALIN.Kingdom.POCO.WellPlanPoint, TEntity>(kingdomQueryable as IKingdomQueryable<WellPlanPoint>, noSelectExpression, currentAuthorId);
        }

        #endregion

		/// <summary>
		/// The name of the entity set holding this entity.
		/// </summary>
		public override string EntitySetName
		{
			get { return "WellPlanPointSet"; }
		}

		#region Navigation Properties

		/// <summary>
		/// There are no comments for WellPlanPoints in the schema.
		/// </summary>
		public override IEnumerable<ICallemexEntity> AllNavigationEntities
		{
            get
            {
                List<ICallemexEntity> returnList = new List<ICallemexEntity>();
                if (this.WellPlan.IsNotNull()) { returnList.Add(this.WellPlan); }
                return returnList;
            }
        }
		#endregion
		#region Override Methods
		
		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
		{
			if (IsEntityValid == true)
			{
				string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name,GetType().Name);
				errorHandler(this, new ConstraintException(message));
			}
		}

	    /// <summary>
	    /// Clear this entity's navigation properties.
	    /// </summary>
	    protected override void ClearNavigationProperties()
	    {
	        
		    this.WellPlan = null;
	    }
		
		#endregion
		
		#region Fixup Methods

		/// <summary>
		/// Modify the WellPlanPointCollection to reflect the change.
		/// </summary>
		/// <param name="previousValue">Previous value this instance was attached to.</param>
		private void FixupWellPlan(WellPlan previousValue)
		{
			if (this.IsDeserializing)
			{
				return;
			}

			if (previousValue != null) 
			{
				previousValue.InternalWellPlanPoints.Remove(this);
			}

			if (this.WellPlan != null)
			{
				this.WellPlan.InternalWellPlanPoints.Add(this);                  
				this.WellPlanId = this.WellPlan.Id;
			}

			if (this.ChangeTracker.ChangeTrackingEnabled) 
			{ 
				if (this.ChangeTracker.OriginalValues.ContainsKey("WellPlan") 
					&& this.ChangeTracker.OriginalValues["WellPlan"] == this.WellPlan)
				{
					this.ChangeTracker.OriginalValues.Remove("WellPlan"); 
				}  
				else 
				{                    
					this.ChangeTracker.RecordOriginalValue("WellPlan", previousValue);      
				}   
				
				if (this.WellPlan != null && !this.WellPlan.ChangeTracker.ChangeTrackingEnabled)
				{
					this.WellPlan.StartTracking();
				}
			}
		}
		
		
		
		#endregion
		
		#region Association Fixup

		internal override void SetIdAndUpdateItsAssociationReferenceId(Int32 id)
		{
			base.SetIdAndUpdateItsAssociationReferenceId(id);
            
		}
		#endregion
		
		#region SqlDataReader Support
		
		internal override String EntityQueryTableName
		{
			get {
			    return @"
              SELECT wpp.*
              FROM T_WellPlanPoint AS wpp
              WHERE
              wpp.X IS NOT NULL AND wpp.Y IS NOT NULL AND wpp.POINTTYPE IS NOT NULL
            "; }
		}  
		
		
		internal override String EntityQueryOracleTableName
		{
			get {
			    return @"
              SELECT WPP.*
              FROM T_WELLPLANPOINT WPP
              WHERE
              WPP.X IS NOT NULL AND WPP.Y IS NOT NULL AND WPP.POINTTYPE IS NOT NULL
            "; }
		} 
		
		static Dictionary<String, String> _dBAttributeColumnPairs = new Dictionary<String, String>
			{
				{ "PointOrder", "PointOrder" },
				{ "PointType", "PointType" },
				{ "Z", "Z" },
				{ "Y", "Y" },
				{ "X", "X" },
				{ "WellPlanId", "WellPlanId" },
				{ "Id", "Id" },
				{ "CreateById", "CreateByID" },
				{ "CreateDate", "CreateDate" },
				{ "LastModifyById", "LastModifyByID" },
				{ "LastModifyDate", "LastModifyDate" },
			}; 
		internal override Dictionary<String, String> DBAttributeColumnPairs  
		{
			get {return _dBAttributeColumnPairs;}
		}
		
		
		internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			return (entities.Select(e => e as WellPlanPoint).ToList()).AsDataReader();
		}
		#endregion
		
		#region Entity View support
		
		/// <summary>
		/// This is a method that remove the navigation property from modified list. It is needed because for entity view
		/// the foreign key column is mapped to non-key properties, which thus would be considered as modified.
		/// </summary>
		internal override void RemoveModifiedNavigationPropertyFromModifiedList()
		{
			 if (this.ChangeTracker.OriginalValues.ContainsKey("WellPlan"))
			 {
			 	this.ChangeTracker.OriginalValues.Remove("WellPlan");
			 }
		}
		/// <summary>
		/// This indicates whether an entity is an EntityView.
		/// </summary> 
        public override Boolean IsView { get { return true; } }

		#endregion
		
		#region Bulk Methods Support
		
		[SuppressMessage("Microsoft.Performance", "CA1502:AvoidExcessiveComplexity")]
		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			if (entities == null || entities.Count() == 0 || pocoContext == null) 
			{
				return;
			}
			var idList =  entities.Select(e => e.Id).ToList();
			var poco = pocoContext.WellPlanPointSet.AsNoTracking().WhereIn(e => e.Id, idList);
			var pocoDb = poco.ToDictionary(e => e.Id);
			var entityIdsInDb = poco.Select(e => e.Id).ToList();
			
			foreach (WellPlanPoint entity in entities.Where(e => !IdDoesNotExistsInDatabase(entityIdsInDb, e)))
			{
				var pocoEntity = pocoDb[entity.Id];
				entity.StopTracking();
				entity.BulkActions |= BulkActionFlags.BulkLoad;
				entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
				
				entity.RemoveModifiedNavigationPropertyFromModifiedList();
				
				entity.StartTracking();
			}
		}  		
		#endregion
        internal void ValidateEntity()
        {
        }
	
		#region Audit Methods
		
		void IEntityWithAuditUserInfo.SetLastModifyById(Int32 id)
		{
			LastModifyById = id;
		}
		#endregion

		public WellPlanPointType WellPlanPointType
		{
			get
			{
				return (WellPlanPointType)PointType;
			}
		}

		public WellPlanPoint(double x, double y, double z, WellPlanPointType pointType) : base()
		{
			InitializeNewEntity();
			this.Id = -1;
			this.WellPlanId = -1;
			this.X = x;
			this.Y = y;
			this.Z = z;
            ValidatePointType(pointType);
			this.PointType = (int)pointType;
		}

		public WellPlanPoint(double x, double y, WellPlanPointType pointType) : base()
		{
			InitializeNewEntity();
			this.Id = -1;
			this.WellPlanId = -1;
			this.X = x;
			this.Y = y;
            ValidatePointType(pointType);
			this.PointType = (int)pointType;
		}

		internal static void ValidatePointType(WellPlanPointType pointType)
		{
			if ((int)pointType < 1 || (int)pointType > 7)
			{
				throw new ArgumentOutOfRangeException("pointType");
			}
		}

        #region PropertyNames

        /// <summary>
        /// These are strings representing each property in the Entity.
        /// ONLY these strings returned from EntityName.PropertyName.PropertyName_ should be used in the code.
        /// </summary>
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string WellPlanId = "WellPlanId";
            public const string X = "X";
            public const string Y = "Y";
            public const string Z = "Z";
            public const string PointType = "PointType";
            public const string PointOrder = "PointOrder";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
        #endregion
	}
}

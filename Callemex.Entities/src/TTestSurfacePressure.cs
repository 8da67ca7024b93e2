using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Data;
using Callemex.Entities.Properties;
using Callemex.Data.Objects;
using Callemex;

namespace Callemex.Entities
{
	#region TTestSurfacePressure
	/// <summary>
	/// Wrapper Entity wraps POCO entity class TTestSurfacePressure
	/// </summary>
	[DataContract(IsReference = true)]
    [TableGuidAttribute("{70A00523-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00523-1D5F-11D1-8BD2-006008A4FABF}")]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class TTestSurfacePressure :  CallemexEntity, IEntityWithAuditUserInfo
	{
		#region Wrapper instance
		internal GARRALIN.Kingdom.POCO.TTestSurfacePressure PocoInstance;

		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
			IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return new SelectedKingdomQueryable<TTestSurfacePressure, GARRALIN.Kingdom.POCO.TTestSurfacePressure, TResult>(kingdomQueryable as IKingdomQueryable<TTestSurfacePressure>
				, originalExpression as Expression<Func<TTestSurfacePressure, TResult>>, currentAuthorId);
		}

		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			Expression<Func<TTestSurfacePressure, TEntity>> originalExpression = null;
			return new SelectedKingdomQueryable<TTestSurfacePressure, GARRALIN.Kingdom.POCO.TTestSurfacePressure, TEntity>(
				kingdomQueryable as IKingdomQueryable<TTestSurfacePressure>, originalExpression, currentAuthorId);
		}


		#endregion
		#region Constructors
		
		/// <summary>
		/// Initializes a new TTestSurfacePressure object.
		/// </summary>
		private void InitializeNewEntity()
		{
			PocoInstance = new GARRALIN.Kingdom.POCO.TTestSurfacePressure();
			BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}

		/// <summary>
        /// Constructor to support the Select extension method.
        /// </summary>
        public TTestSurfacePressure()
        {
			InitializeNewEntity();
        }
		
		/// <summary>
		/// Constructor to support the Select extension method.
		/// </summary>
		internal TTestSurfacePressure(GARRALIN.Kingdom.POCO.TTestSurfacePressure poco)
		{
			PocoInstance = poco;
			BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}
		
		/// <summary>
        /// Constructor to support initialization with user defined CRUDOption.
        /// </summary>
        public TTestSurfacePressure(CRUDOption option)
        {
			InitializeNewEntity();  //The default CRUDOption value is 0(Create).
       		EntityCRUDOption = option;
        }	
		#endregion
		#region POCO Entity wrapper
		internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
		{
			get
			{
				return PocoInstance;
			}
		}
		#endregion
		#region Property getters and setters


		/// <summary>
		/// Load format
		/// </summary>
		[DisplayName("Load format")] 
		[DataMember]
    	public System.Int32? LoadFormat
    	{
			get
			{
				return GetPropertyValue<System.Int32?>("LoadFormat", PocoInstance.LoadFormat);
			}
			
			set
			{
				ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, newValue => { }, () => { });
			}
    	}
        
		
		private void SetPocoLoadFormat(System.Int32? newValue)
        {
			PocoInstance.LoadFormat = newValue;
        }


		/// <summary>
		/// Start depth
		/// </summary>
		[DisplayName("Start depth")] 
		[DataMember]
    	public System.Double? StartDepth
    	{
			get
			{
				return GetPropertyValue<System.Double?>("StartDepth", PocoInstance.StartDepth);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoStartDepth(System.Double? newValue)
        {
			PocoInstance.StartDepth = newValue;
        }


		/// <summary>
		/// End depth
		/// </summary>
		[DisplayName("End depth")] 
		[DataMember]
    	public System.Double? EndDepth
    	{
			get
			{
				return GetPropertyValue<System.Double?>("EndDepth", PocoInstance.EndDepth);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoEndDepth(System.Double? newValue)
        {
			PocoInstance.EndDepth = newValue;
        }


		/// <summary>
		/// Id of parent TestHeader entity
		/// </summary>
		[DisplayName("Id of parent TestHeader entity")] 
		[DataMember]
    	public System.Int32 FormationTestHeaderId
    	{
			get
			{
				return GetPropertyValue<int>("FormationTestHeaderId", PocoInstance.FormationTestHeaderId);
			}
			
			set
			{
				ValidateIntNonReferenceIdProperty("FormationTestHeaderId", FormationTestHeaderId, value, PocoInstance.FormationTestHeaderId, SetPocoFormationTestHeaderId, newValue => { }, () => { });
			}
    	}
        
		
		private void SetPocoFormationTestHeaderId(int newValue)
        {
			PocoInstance.FormationTestHeaderId = newValue;
        }


		/// <summary>
		/// Observation number
		/// </summary>
		[DisplayName("Observation number")] 
		[DataMember]
    	public System.Int32? ObservationNumber
    	{
			get
			{
				return GetPropertyValue<System.Int32?>("ObservationNumber", PocoInstance.ObservationNumber);
			}
			
			set
			{
				ValidateIntNonReferenceIdProperty("ObservationNumber", ObservationNumber, value, PocoInstance.ObservationNumber, SetPocoObservationNumber, newValue => { }, () => { });
			}
    	}
        
		
		private void SetPocoObservationNumber(System.Int32? newValue)
        {
			PocoInstance.ObservationNumber = newValue;
        }


		/// <summary>
		/// Well datum depth
		/// </summary>
		[DisplayName("Well datum depth")] 
		[DataMember]
    	public System.Double? WellDatumDepth
    	{
			get
			{
				return GetPropertyValue<System.Double?>("WellDatumDepth", PocoInstance.WellDatumDepth);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "WellDatumDepth", WellDatumDepth, value, PocoInstance.WellDatumDepth, SetPocoWellDatumDepth, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoWellDatumDepth(System.Double? newValue)
        {
			PocoInstance.WellDatumDepth = newValue;
        }


		/// <summary>
		/// Reservoir datum depth
		/// </summary>
		[DisplayName("Reservoir datum depth")] 
		[DataMember]
    	public System.Double? ReservoirDatumDepth
    	{
			get
			{
				return GetPropertyValue<System.Double?>("ReservoirDatumDepth", PocoInstance.ReservoirDatumDepth);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "ReservoirDatumDepth", ReservoirDatumDepth, value, PocoInstance.ReservoirDatumDepth, SetPocoReservoirDatumDepth, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoReservoirDatumDepth(System.Double? newValue)
        {
			PocoInstance.ReservoirDatumDepth = newValue;
        }


		/// <summary>
		/// Initial reservoir pressure
		/// </summary>
		[DisplayName("Initial reservoir pressure")] 
		[DataMember]
    	public System.Double? InitialReservoirPressure
    	{
			get
			{
				return GetPropertyValue<System.Double?>("InitialReservoirPressure", PocoInstance.InitialReservoirPressure);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "InitialReservoirPressure", InitialReservoirPressure, value, PocoInstance.InitialReservoirPressure, SetPocoInitialReservoirPressure, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoInitialReservoirPressure(System.Double? newValue)
        {
			PocoInstance.InitialReservoirPressure = newValue;
        }


		/// <summary>
		/// Wellhead shut in tubing pressure
		/// </summary>
		[DisplayName("Wellhead shut in tubing pressure")] 
		[DataMember]
    	public System.Double? WellheadShutInTubingPressure
    	{
			get
			{
				return GetPropertyValue<System.Double?>("WellheadShutInTubingPressure", PocoInstance.WellheadShutInTubingPressure);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "WellheadShutInTubingPressure", WellheadShutInTubingPressure, value, PocoInstance.WellheadShutInTubingPressure, SetPocoWellheadShutInTubingPressure, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoWellheadShutInTubingPressure(System.Double? newValue)
        {
			PocoInstance.WellheadShutInTubingPressure = newValue;
        }


		/// <summary>
		/// Wellhead shut in casing pressure
		/// </summary>
		[DisplayName("Wellhead shut in casing pressure")] 
		[DataMember]
    	public System.Double? WellheadShutInCasingPressure
    	{
			get
			{
				return GetPropertyValue<System.Double?>("WellheadShutInCasingPressure", PocoInstance.WellheadShutInCasingPressure);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "WellheadShutInCasingPressure", WellheadShutInCasingPressure, value, PocoInstance.WellheadShutInCasingPressure, SetPocoWellheadShutInCasingPressure, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoWellheadShutInCasingPressure(System.Double? newValue)
        {
			PocoInstance.WellheadShutInCasingPressure = newValue;
        }


		/// <summary>
		/// Flowing tubing pressure
		/// </summary>
		[DisplayName("Flowing tubing pressure")] 
		[DataMember]
    	public System.Double? FlowingTubingPressure
    	{
			get
			{
				return GetPropertyValue<System.Double?>("FlowingTubingPressure", PocoInstance.FlowingTubingPressure);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "FlowingTubingPressure", FlowingTubingPressure, value, PocoInstance.FlowingTubingPressure, SetPocoFlowingTubingPressure, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoFlowingTubingPressure(System.Double? newValue)
        {
			PocoInstance.FlowingTubingPressure = newValue;
        }


		/// <summary>
		/// Flowing casing pressure
		/// </summary>
		[DisplayName("Flowing casing pressure")] 
		[DataMember]
    	public System.Double? FlowingCasingPressure
    	{
			get
			{
				return GetPropertyValue<System.Double?>("FlowingCasingPressure", PocoInstance.FlowingCasingPressure);
			}
			
			set
			{
				ValidateNullableDoubleProperty(false, "FlowingCasingPressure", FlowingCasingPressure, value, PocoInstance.FlowingCasingPressure, SetPocoFlowingCasingPressure, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoFlowingCasingPressure(System.Double? newValue)
        {
			PocoInstance.FlowingCasingPressure = newValue;
        }


		/// <summary>
		/// Comment
		/// </summary>
		[DisplayName("Comment")] 
		[DataMember]
    	public string Comment
    	{
			get
			{
				return GetPropertyValue<string>("Comment", PocoInstance.Comment);
			}
			
			set
			{
				ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, 255, false, SetPocoComment, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoComment(string newValue)
        {
			PocoInstance.Comment = newValue;
        }


		/// <summary>
		/// Start date
		/// </summary>
		[DisplayName("Start date")] 
		[DataMember]
    	public System.DateTime? StartDate
    	{
			get
			{
				return GetPropertyValue<System.DateTime?>("StartDate", PocoInstance.StartDate);
			}
			
			set
			{
				ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, SetPocoStartDate, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoStartDate(System.DateTime? newValue)
        {
			PocoInstance.StartDate = newValue;
        }


		/// <summary>
		/// End date
		/// </summary>
		[DisplayName("End date")] 
		[DataMember]
    	public System.DateTime? EndDate
    	{
			get
			{
				return GetPropertyValue<System.DateTime?>("EndDate", PocoInstance.EndDate);
			}
			
			set
			{
				ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, SetPocoEndDate, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoEndDate(System.DateTime? newValue)
        {
			PocoInstance.EndDate = newValue;
        }


		/// <summary>
		/// Summary
		/// </summary>
		[DisplayName("Summary")] 
		[DataMember]
    	public string Summary
    	{
			get
			{
				return GetPropertyValue<string>("Summary", PocoInstance.Summary);
			}
			
			set
			{
				ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoSummary(string newValue)
        {
			PocoInstance.Summary = newValue;
        }


		[DataMember]
    	public System.Int32? CreateById
    	{
			get
			{
				return GetNullableIdValue("CreateById", PocoInstance.CreateById);
			}
			
			internal set
			{
				ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
			}
    	}
        
		
		private void SetPocoCreateById(System.Int32? newValue)
        {
			PocoInstance.CreateById = newValue;
        }


		[DataMember]
    	public System.DateTime? CreateDate
    	{
			get
			{
				return GetPropertyValue<System.DateTime?>("CreateDate", PocoInstance.CreateDate);
			}
			
			internal set
			{
				ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoCreateDate(System.DateTime? newValue)
        {
			PocoInstance.CreateDate = newValue;
        }


		[DataMember]
    	public System.Int32? LastModifyById
    	{
			get
			{
				return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
			}
			
			internal set
			{
				ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
			}
    	}
        
		
		private void SetPocoLastModifyById(System.Int32? newValue)
        {
			PocoInstance.LastModifyById = newValue;
        }


		[DataMember]
    	public System.DateTime? LastModifyDate
    	{
			get
			{
				return GetPropertyValue<System.DateTime?>("LastModifyDate", PocoInstance.LastModifyDate);
			}
			
			internal set
			{
				ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
			}
    	}
        
        private void SetPocoLastModifyDate(System.DateTime? newValue)
        {
			PocoInstance.LastModifyDate = newValue;
        }



		#endregion
	
		public override string EntitySetName
		{
			get { return "TTestSurfacePressureSet"; }
		}
		
		public override IEnumerable<ICallemexEntity> AllNavigationEntities
	    {
	        get { return new List<ICallemexEntity>(); }
	    }
	
	    internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
	    {
	        if (IsEntityValid)
	        {
	            string message = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidParent, 
	                patentEntity.GetType().Name, this.GetType().Name);
	
	            errorHandler(this, new ConstraintException(message));
	        }
	    }
		
		protected override void ClearNavigationProperties()
        {
        }
		internal override string EntityQueryTableName
		{
			get { return "T_BHETestSurfPress"; }
		}
		
		internal override string EntityQueryOracleTableName
		{
			get { return "T_BHETESTSURFPRESS"; }
		}
		
		internal override Dictionary<string, string> DBAttributeColumnPairs
		{
            get { return _dBAttributeColumnPairs; }
		}
		
		internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TTestSurfacePressure).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext,
            List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            List<int> idList = entities.Select(e => e.Id).ToList();
            IQueryable<GARRALIN.Kingdom.POCO.TTestSurfacePressure> pocoList = pocoContext.TTestSurfacePressureSet.AsNoTracking().WhereIn(e => e.Id, idList);

            Dictionary<int, GARRALIN.Kingdom.POCO.TTestSurfacePressure> dictionary = pocoList.ToDictionary(e => e.Id);
            List<int> foundEntityIdList = pocoList.Select(e => e.Id).ToList();

            foreach (TTestSurfacePressure entity in entities)
            {
                if (IdDoesNotExistsInDatabase(foundEntityIdList, entity))
                {
                    continue;
                }

                GARRALIN.Kingdom.POCO.TTestSurfacePressure poco = dictionary[entity.Id];
				
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);  
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }
		
		internal void ValidateEntity()
		{
		}

		#region IEntityWithAuditUserInfo Members

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        #endregion

		private static Dictionary<string, string> _dBAttributeColumnPairs =
				new Dictionary<string, string>
				{
				{"EndDate", "EventDateEnd"}
				,{"StartDate", "EventDateBegin"}
				,{"Comment", "TextBody"}
				,{"FlowingCasingPressure", "FlowingCasingPress"}
				,{"FlowingTubingPressure", "FlowingTubingPress"}
				,{"WellheadShutInCasingPressure", "WellheadShutInCasingPress"}
				,{"WellheadShutInTubingPressure", "WellheadShutInTubingPress"}
				,{"InitialReservoirPressure", "InitialReservoirPress"}
				,{"ObservationNumber", "ObsNumber"}
				,{"FormationTestHeaderId", "BHETestHeaderID"}
				,{"Id", "ID"}
				,{"Summary", "Summary"}
				,{"ReservoirDatumDepth", "ReservoirDatumDepth"}
				,{"WellDatumDepth", "WellDatumDepth"}
				,{"EndDepth", "EndDepth"}
				,{"StartDepth", "StartDepth"}
				,{"LoadFormat", "LoadFormat"}
				,{"CreateById", "CreateByID"}
				,{"CreateDate", "CreateDate"}
				,{"LastModifyById", "LastModifyByID"}
				,{"LastModifyDate", "LastModifyDate"}
				};
		#region Static definitions
		public static class PropertyName
		{
			/// <summary>
			/// Member name of the entity proeprty Id.
			/// </summary>
			public const string Id = "Id";
			/// <summary>
			/// Member name of the entity proeprty LoadFormat.
			/// </summary>
			public const string LoadFormat = "LoadFormat";
			/// <summary>
			/// Member name of the entity proeprty StartDepth.
			/// </summary>
			public const string StartDepth = "StartDepth";
			/// <summary>
			/// Member name of the entity proeprty EndDepth.
			/// </summary>
			public const string EndDepth = "EndDepth";
			/// <summary>
			/// Member name of the entity proeprty FormationTestHeaderId.
			/// </summary>
			public const string FormationTestHeaderId = "FormationTestHeaderId";
			/// <summary>
			/// Member name of the entity proeprty ObservationNumber.
			/// </summary>
			public const string ObservationNumber = "ObservationNumber";
			/// <summary>
			/// Member name of the entity proeprty WellDatumDepth.
			/// </summary>
			public const string WellDatumDepth = "WellDatumDepth";
			/// <summary>
			/// Member name of the entity proeprty ReservoirDatumDepth.
			/// </summary>
			public const string ReservoirDatumDepth = "ReservoirDatumDepth";
			/// <summary>
			/// Member name of the entity proeprty InitialReservoirPressure.
			/// </summary>
			public const string InitialReservoirPressure = "InitialReservoirPressure";
			/// <summary>
			/// Member name of the entity proeprty WellheadShutInTubingPressure.
			/// </summary>
			public const string WellheadShutInTubingPressure = "WellheadShutInTubingPressure";
			/// <summary>
			/// Member name of the entity proeprty WellheadShutInCasingPressure.
			/// </summary>
			public const string WellheadShutInCasingPressure = "WellheadShutInCasingPressure";
			/// <summary>
			/// Member name of the entity proeprty FlowingTubingPressure.
			/// </summary>
			public const string FlowingTubingPressure = "FlowingTubingPressure";
			/// <summary>
			/// Member name of the entity proeprty FlowingCasingPressure.
			/// </summary>
			public const string FlowingCasingPressure = "FlowingCasingPressure";
			/// <summary>
			/// Member name of the entity proeprty Comment.
			/// </summary>
			public const string Comment = "Comment";
			/// <summary>
			/// Member name of the entity proeprty StartDate.
			/// </summary>
			public const string StartDate = "StartDate";
			/// <summary>
			/// Member name of the entity proeprty EndDate.
			/// </summary>
			public const string EndDate = "EndDate";
			/// <summary>
			/// Member name of the entity proeprty Summary.
			/// </summary>
			public const string Summary = "Summary";
			/// <summary>
			/// Member name of the entity proeprty CreateById.
			/// </summary>
			public const string CreateById = "CreateById";
			/// <summary>
			/// Member name of the entity proeprty CreateDate.
			/// </summary>
			public const string CreateDate = "CreateDate";
			/// <summary>
			/// Member name of the entity proeprty LastModifyById.
			/// </summary>
			public const string LastModifyById = "LastModifyById";
			/// <summary>
			/// Member name of the entity proeprty LastModifyDate.
			/// </summary>
			public const string LastModifyDate = "LastModifyDate";
		}
		
		#endregion
	}
	#endregion
}

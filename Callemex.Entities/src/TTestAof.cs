using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex.Data;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [TableGuid("{70A0051A-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0051A-1D5F-11D1-8BD2-006008A4FABF}")]
	internal class TTestAof: CallemexEntity, IEntityWithAuditUserInfo
    {
        #region Factory Method

		#region GetInstance overrides

		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
		{
			return
				new SelectedKingdomQueryable<TTestAof, GARRALIN.Kingdom.POCO.TTestAof, TResult>(kingdomQueryable as IKingdomQueryable<TTestAof>
				, originalExpression as System.Linq.Expressions.Expression<Func<TTestAof, TResult>>
				, currentAuthorId);
		}
		public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
		{
			return
				new SelectedKingdomQueryable<TTestAof, GARRALIN.Kingdom.POCO.TTestAof, TEntity>(kingdomQueryable as IKingdomQueryable<TTestAof>
				, default(System.Linq.Expressions.Expression<Func<TTestAof, TEntity>>)
				, currentAuthorId);
		}

		#endregion

		private void InitializeNewEntity()
		{
			this.PocoInstance = new GARRALIN.Kingdom.POCO.TTestAof ();
			BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, CRUDOption.Create);
		}

		public TTestAof ()
		{
			InitializeNewEntity();
		}

		internal TTestAof(GARRALIN.Kingdom.POCO.TTestAof poco)
		{
			this.PocoInstance = poco;
			BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
		}

        public TTestAof (CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        #endregion

        #region Properties
		internal GARRALIN.Kingdom.POCO.TTestAof PocoInstance;

		internal override IKingdomPocoEntity ICallemexPocoEntity { get { return this.PocoInstance; } }

		#region Primitive Properties


		// Properties

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<int> LoadFormat
		{
			get	{ return GetPropertyValue<int?>(PropertyName.LoadFormat, PocoInstance.LoadFormat); }
			set
			{
				this.ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, this.LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat,  newValue => { }, () => { });
			}
		}
		private void SetPocoLoadFormat(System.Nullable<int> newValue)
		{
			PocoInstance.LoadFormat = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<int> ObservationNumber
		{
			get	{ return GetPropertyValue<int?>(PropertyName.ObservationNumber, PocoInstance.ObservationNumber); }
			set
			{
				this.ValidateIntNonReferenceIdProperty(PropertyName.ObservationNumber, this.ObservationNumber, value, PocoInstance.ObservationNumber, SetPocoObservationNumber,  newValue => { }, () => { });
			}
		}
		private void SetPocoObservationNumber(System.Nullable<int> newValue)
		{
			PocoInstance.ObservationNumber = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> StartDepth
		{
			get	{ return GetPropertyValue<double?>(PropertyName.StartDepth, PocoInstance.StartDepth); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.StartDepth, this.StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, newValue => { }, () => { });
			}
		}
		private void SetPocoStartDepth(System.Nullable<double> newValue)
		{
			PocoInstance.StartDepth = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> EndDepth
		{
			get	{ return GetPropertyValue<double?>(PropertyName.EndDepth, PocoInstance.EndDepth); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.EndDepth, this.EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, newValue => { }, () => { });
			}
		}
		private void SetPocoEndDepth(System.Nullable<double> newValue)
		{
			PocoInstance.EndDepth = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> StartDate
		{
			get	{ return GetPropertyValue<System.DateTime?>(PropertyName.StartDate, PocoInstance.StartDate); }
			set
			{
				this.ValidateDateTimeProperty(PropertyName.StartDate, this.StartDate, value, PocoInstance.StartDate, SetPocoStartDate, newValue => { }, () => { });
			}
		}
		private void SetPocoStartDate(System.Nullable<System.DateTime> newValue)
		{
			PocoInstance.StartDate = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.DateTime> EndDate
		{
			get	{ return GetPropertyValue<System.DateTime?>(PropertyName.EndDate, PocoInstance.EndDate); }
			set
			{
				this.ValidateDateTimeProperty(PropertyName.EndDate, this.EndDate, value, PocoInstance.EndDate, SetPocoEndDate, newValue => { }, () => { });
			}
		}
		private void SetPocoEndDate(System.Nullable<System.DateTime> newValue)
		{
			PocoInstance.EndDate = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<int> SurfacePressureId
		{
			get { return this.GetNullableIdValue(PropertyName.SurfacePressureId, PocoInstance.SurfacePressureId); }
			set
			{
				this.ValidateIntNonReferenceIdProperty(PropertyName.SurfacePressureId, this.SurfacePressureId, value, PocoInstance.SurfacePressureId, SetPocoSurfacePressureId,  newValue => { }, () => { });
			}
		}
		private void SetPocoSurfacePressureId(System.Nullable<int> newValue)
		{
			PocoInstance.SurfacePressureId = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> AofSlope
		{
			get	{ return GetPropertyValue<double?>(PropertyName.AofSlope, PocoInstance.AofSlope); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.AofSlope, this.AofSlope, value, PocoInstance.AofSlope, SetPocoAofSlope, newValue => { }, () => { });
			}
		}
		private void SetPocoAofSlope(System.Nullable<double> newValue)
		{
			PocoInstance.AofSlope = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Comment
		{
			get	{ return GetPropertyValue<string>(PropertyName.Comment, PocoInstance.Comment); }
			set
			{
				this.ValidateStringProperty(PropertyName.Comment, this.Comment, value, PocoInstance.Comment, true, -1, false, SetPocoComment, newValue => { }, () => { });
			}
		}
		private void SetPocoComment(string newValue)
		{
			PocoInstance.Comment = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Summary
		{
			get	{ return GetPropertyValue<string>(PropertyName.Summary, PocoInstance.Summary); }
			set
			{
				this.ValidateStringProperty(PropertyName.Summary, this.Summary, value, PocoInstance.Summary, true, -1, false, SetPocoSummary, newValue => { }, () => { });
			}
		}
		private void SetPocoSummary(string newValue)
		{
			PocoInstance.Summary = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public string ChokeSizeString
		{
			get	{ return GetPropertyValue<string>(PropertyName.ChokeSizeString, PocoInstance.ChokeSizeString); }
			set
			{
				this.ValidateStringProperty(PropertyName.ChokeSizeString, this.ChokeSizeString, value, PocoInstance.ChokeSizeString, true, -1, false, SetPocoChokeSizeString, newValue => { }, () => { });
			}
		}
		private void SetPocoChokeSizeString(string newValue)
		{
			PocoInstance.ChokeSizeString = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> FlowPeriodDuration
		{
			get	{ return GetPropertyValue<double?>(PropertyName.FlowPeriodDuration, PocoInstance.FlowPeriodDuration); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.FlowPeriodDuration, this.FlowPeriodDuration, value, PocoInstance.FlowPeriodDuration, SetPocoFlowPeriodDuration, newValue => { }, () => { });
			}
		}
		private void SetPocoFlowPeriodDuration(System.Nullable<double> newValue)
		{
			PocoInstance.FlowPeriodDuration = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> FlowRate
		{
			get	{ return GetPropertyValue<double?>(PropertyName.FlowRate, PocoInstance.FlowRate); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.FlowRate, this.FlowRate, value, PocoInstance.FlowRate, SetPocoFlowRate, newValue => { }, () => { });
			}
		}
		private void SetPocoFlowRate(System.Nullable<double> newValue)
		{
			PocoInstance.FlowRate = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> ShutInResPressure
		{
			get	{ return GetPropertyValue<double?>(PropertyName.ShutInResPressure, PocoInstance.ShutInResPressure); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.ShutInResPressure, this.ShutInResPressure, value, PocoInstance.ShutInResPressure, SetPocoShutInResPressure, newValue => { }, () => { });
			}
		}
		private void SetPocoShutInResPressure(System.Nullable<double> newValue)
		{
			PocoInstance.ShutInResPressure = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> FlowingResPressure
		{
			get	{ return GetPropertyValue<double?>(PropertyName.FlowingResPressure, PocoInstance.FlowingResPressure); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.FlowingResPressure, this.FlowingResPressure, value, PocoInstance.FlowingResPressure, SetPocoFlowingResPressure, newValue => { }, () => { });
			}
		}
		private void SetPocoFlowingResPressure(System.Nullable<double> newValue)
		{
			PocoInstance.FlowingResPressure = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> AofPotential
		{
			get	{ return GetPropertyValue<double?>(PropertyName.AofPotential, PocoInstance.AofPotential); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.AofPotential, this.AofPotential, value, PocoInstance.AofPotential, SetPocoAofPotential, newValue => { }, () => { });
			}
		}
		private void SetPocoAofPotential(System.Nullable<double> newValue)
		{
			PocoInstance.AofPotential = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> CalcAofRate
		{
			get	{ return GetPropertyValue<double?>(PropertyName.CalcAofRate, PocoInstance.CalcAofRate); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.CalcAofRate, this.CalcAofRate, value, PocoInstance.CalcAofRate, SetPocoCalcAofRate, newValue => { }, () => { });
			}
		}
		private void SetPocoCalcAofRate(System.Nullable<double> newValue)
		{
			PocoInstance.CalcAofRate = newValue;
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<double> Calc4ptAofRate
		{
			get	{ return GetPropertyValue<double?>(PropertyName.Calc4ptAofRate, PocoInstance.Calc4ptAofRate); }
			set
			{
				this.ValidateNullableDoubleProperty(false, PropertyName.Calc4ptAofRate, this.Calc4ptAofRate, value, PocoInstance.Calc4ptAofRate, SetPocoCalc4ptAofRate, newValue => { }, () => { });
			}
		}
		private void SetPocoCalc4ptAofRate(System.Nullable<double> newValue)
		{
			PocoInstance.Calc4ptAofRate = newValue;
		}
        #endregion
        #region Derived Properties
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CreateById
        {
			get { return this.GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById); }
			internal set
			{
				this.ValidateIntNonReferenceIdProperty(PropertyName.CreateById, this.CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
			}
        }
		private void SetPocoCreateById(System.Nullable<int> newValue)
		{
			PocoInstance.CreateById = newValue;
			}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<DateTime> CreateDate
		{
			get	{ return GetPropertyValue<DateTime?>(PropertyName.CreateDate, PocoInstance.CreateDate); }
			internal set
			{
				this.ValidateDateTimeProperty(PropertyName.CreateDate, this.CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });

			}
		}
		private void SetPocoCreateDate(System.Nullable<DateTime> newValue)
		{
			PocoInstance.CreateDate = newValue;
			}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<int> LastModifyById
		{
			get { return this.GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById); }
			internal set
			{
				this.ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, this.LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
			}
		}
		private void SetPocoLastModifyById(System.Nullable<int> newValue)
		{
			PocoInstance.LastModifyById = newValue;
			}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<DateTime> LastModifyDate
		{
			get	{ return GetPropertyValue<DateTime?>(PropertyName.LastModifyDate, PocoInstance.LastModifyDate); }
			internal set
			{
				this.ValidateDateTimeProperty(PropertyName.LastModifyDate, this.LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });

			}
		}
		private void SetPocoLastModifyDate(System.Nullable<DateTime> newValue)
		{
			PocoInstance.LastModifyDate = newValue;
			}
        #endregion
        #endregion


			public override string EntitySetName
			{
				get
				{
					return "TTestAofSet";
				}
			}
			public override IEnumerable<ICallemexEntity> AllNavigationEntities
			{
				get
				{
					return new List<ICallemexEntity>();
				}
			}

			internal override void MarkSelfAndAllChildInvalid (CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
			{
				// All the child entities: leave them alone!

				// Compose error message
				if (this.IsEntityValid)
				{
					string errorMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
					// Raise error. Ask the API caller to mark all child entities invalid
					errorHandler(this, new ConstraintException(errorMessage));
				}
			}

			protected override void ClearNavigationProperties()
			{
			}
            #region Definitions

        // Do not modify this part!
        // They are defined base on T4 templates
        // =====================================

        internal override string EntityQueryTableName
        {
			get
            {
                return "T_BHETestAof";
            }
        }

		internal override string EntityQueryOracleTableName
        { 
			get
            { 
                return "T_BHETESTAOF";
            }
        }

		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
		{
			{ TTestAof.PropertyName.LoadFormat, "LoadFormat" },
			{ TTestAof.PropertyName.ObservationNumber, "ObsNumber" },
			{ TTestAof.PropertyName.StartDepth, "StartDepth" },
			{ TTestAof.PropertyName.EndDepth, "EndDepth" },
			{ TTestAof.PropertyName.SurfacePressureId, "BHETestSurfPressID" },
			{ TTestAof.PropertyName.AofSlope, "AofSlope" },
			{ TTestAof.PropertyName.ChokeSizeString, "ChokeSize" },
			{ TTestAof.PropertyName.FlowPeriodDuration, "FlowPeriodDuration" },
			{ TTestAof.PropertyName.FlowRate, "FlowRate" },
			{ TTestAof.PropertyName.ShutInResPressure, "ShutInResPress" },
			{ TTestAof.PropertyName.FlowingResPressure, "FlowingResPress" },
			{ TTestAof.PropertyName.AofPotential, "AofPotential" },
			{ TTestAof.PropertyName.CalcAofRate, "CalcAofRate" },
			{ TTestAof.PropertyName.Calc4ptAofRate, "Calc4ptAofRate" },
			{ TTestAof.PropertyName.EndDate, "EventDateEnd" },
			{ TTestAof.PropertyName.StartDate, "EventDateBegin" },
			{ TTestAof.PropertyName.Comment, "TextBody" },
			{ TTestAof.PropertyName.Summary, "Summary" },
			{ TTestAof.PropertyName.Id, "ID" },
			{ TTestAof.PropertyName.CreateById, "CreateByID" },
			{ TTestAof.PropertyName.CreateDate, "CreateDate" },
			{ TTestAof.PropertyName.LastModifyById, "LastModifyByID" },
			{ TTestAof.PropertyName.LastModifyDate, "LastModifyDate" }
		};

		internal override System.Collections.Generic.Dictionary<string, string> DBAttributeColumnPairs
		{
			get
			{
				return _dBAttributeColumnPairs;
			}
		}

        internal override IDataReader CreateDataReader (ReadOnlyCollection<ICallemexEntity> entities)
        {
			return (from e in entities select e as TTestAof).ToList().AsDataReader<TTestAof>();
        }

        #endregion
            internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
            {
                if (entities == null || entities.Count() == 0 || pocoContext == null)
                {
                    return;
                }

                var entityIds = entities.Select(e => e.Id).ToList();
                var queriableVersionsFromDb = pocoContext.TTestAofSet.AsNoTracking().WhereIn(e => e.Id, entityIds);
                var dictionaryFromDb = queriableVersionsFromDb.ToDictionary(e => e.Id);
                var existedIdsFromDb = queriableVersionsFromDb.Select(e => e.Id).ToList(); // tohave better performance, ToList the querable now

                foreach (TTestAof entity in entities)
                {
                    var rowExistsInDb = !IdDoesNotExistsInDatabase(existedIdsFromDb, entity);
                    if (rowExistsInDb)
                    {
                        var pocoInstanceFromDB = dictionaryFromDb[entity.Id];
                        entity.StopTracking();
                        entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;
                        entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoInstanceFromDB);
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
            public const string LoadFormat = "LoadFormat";
            public const string ObservationNumber = "ObservationNumber";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string SurfacePressureId = "SurfacePressureId";
            public const string AofSlope = "AofSlope";
            public const string Comment = "Comment";
            public const string Summary = "Summary";
            public const string ChokeSizeString = "ChokeSizeString";
            public const string FlowPeriodDuration = "FlowPeriodDuration";
            public const string FlowRate = "FlowRate";
            public const string ShutInResPressure = "ShutInResPressure";
            public const string FlowingResPressure = "FlowingResPressure";
            public const string AofPotential = "AofPotential";
            public const string CalcAofRate = "CalcAofRate";
            public const string Calc4ptAofRate = "Calc4ptAofRate";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
	}
}

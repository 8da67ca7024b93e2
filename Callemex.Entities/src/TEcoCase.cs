using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.Metadata.Edm;
using Callemex;
using Callemex.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.CodeDom.Compiler;
using System.Globalization;
using System.Collections.ObjectModel;
using GARRALIN.Kingdom.POCO;
using System.Data.Entity;
using Callemex.Data.Objects;
using Callemex.Entities;
using GARRALIN.Kingdom.POCO.Interfaces;
namespace Callemex.Entities
{
    /// <summary>
    /// Case for economic evaluation
    /// </summary>
	[ObjectGuid("{70A00115-1D5F-11D1-8BD2-006008A4FABF}")]
	[TableGuid("{70A00115-1D5F-11D1-8BD2-006008A4FABF}")]
	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference=true)]
    internal class TEcoCase : CallemexEntity, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor
    {
		internal new GARRALIN.Kingdom.POCO.TEcoCase PocoInstance;
        #region Helper Methods

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TEcoCase, GARRALIN.Kingdom.POCO.TEcoCase, TResult>(
				kingdomQueryable as IKingdomQueryable<TEcoCase>,
				originalExpression as Expression<Func<TEcoCase, TResult>>, 
				currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TEcoCase, TEntity>> originalExpression = null;
			return new SelectedKingdomQueryable<TEcoCase, GARRALIN.Kingdom.POCO.TEcoCase, TEntity>(kingdomQueryable as IKingdomQueryable<TEcoCase>, originalExpression, currentAuthorId);
        }

		private void InitializeNewEntity()
		{
			PocoInstance = new GARRALIN.Kingdom.POCO.TEcoCase();
			BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
		}

		/// <summary>
		///  Used for New entity creation (using normal Constructor)
		/// </summary>
		public TEcoCase() : base()
		{ 
			InitializeNewEntity();
		}

		/// <summary>
		/// Used internally by DBContext for 'Include' query
		/// </summary>
		/// <param name="poco">Internal dbentity</param>
		internal TEcoCase(GARRALIN.Kingdom.POCO.TEcoCase poco) : base()
		{
			PocoInstance = poco;
			BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
		}

		public TEcoCase(CRUDOption option) : base() 
		{
			InitializeNewEntity();
			EntityCRUDOption = option;
		}

		/// <summary>
		/// Internal link to EF entity
		/// </summary>
		internal override IKingdomPocoEntity ICallemexPocoEntity
		{
			get
			{
				return PocoInstance;
			}
		}
        #endregion

        #region Custom Properties



        #endregion

        #region Primitive Properties

		[DisplayName("Case evaluation start date")]
		[DataMember()]
		public System.DateTime EvaluationStartDate
        {
            get
            {
				return GetPropertyValue<System.DateTime>(PropertyName.EvaluationStartDate, PocoInstance.EvaluationStartDate);
            }
            set
            {
                ValidateDateTimeProperty(
				        PropertyName.EvaluationStartDate, 
				        EvaluationStartDate, 
				        value, 
				        PocoInstance.EvaluationStartDate, 
				        setPocoValue: newValue => SetPocoEvaluationStartDate(newValue), 
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoEvaluationStartDate(System.DateTime newValue)
		{
			PocoInstance.EvaluationStartDate = newValue;
		}

		[DisplayName("Case evaluation end date")]
		[DataMember()]
		public System.DateTime EvaluationEndDate
        {
            get
            {
				return GetPropertyValue<System.DateTime>(PropertyName.EvaluationEndDate, PocoInstance.EvaluationEndDate);
            }
            set
            {
                ValidateDateTimeProperty(
				        PropertyName.EvaluationEndDate, 
				        EvaluationEndDate, 
				        value, 
				        PocoInstance.EvaluationEndDate, 
				        setPocoValue: newValue => SetPocoEvaluationEndDate(newValue), 
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoEvaluationEndDate(System.DateTime newValue)
		{
			PocoInstance.EvaluationEndDate = newValue;
		}

		[DataMember()]
		public System.DateTime EffectiveStartDate
        {
            get
            {
				return GetPropertyValue<System.DateTime>(PropertyName.EffectiveStartDate, PocoInstance.EffectiveStartDate);
            }
            set
            {
                ValidateDateTimeProperty(
				        PropertyName.EffectiveStartDate, 
				        EffectiveStartDate, 
				        value, 
				        PocoInstance.EffectiveStartDate, 
				        setPocoValue: newValue => SetPocoEffectiveStartDate(newValue), 
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoEffectiveStartDate(System.DateTime newValue)
		{
			PocoInstance.EffectiveStartDate = newValue;
		}

		[DisplayName("Field information")]
		[DataMember()]
		public System.String FieldInfo
        {
            get
            {
				return GetPropertyValue<System.String>(PropertyName.FieldInfo, PocoInstance.FieldInfo);
            }
            set
            {
                ValidateStringProperty(
				        PropertyName.FieldInfo, 
				        FieldInfo, 
				        value, 
				        PocoInstance.FieldInfo,
				        true, 
				        0, 
				        false, 
				        setPocoValue: newValue => SetPocoFieldInfo(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoFieldInfo(System.String newValue)
		{
			PocoInstance.FieldInfo = newValue;
		}

		[DisplayName("Major stream production type")]
		[DataMember()]
		public System.String MajorStreamProductTypeText
        {
            get
            {
				return GetPropertyValue<System.String>(PropertyName.MajorStreamProductTypeText, PocoInstance.MajorStreamProductTypeText);
            }
            set
            {
                ValidateStringProperty(
				        PropertyName.MajorStreamProductTypeText, 
				        MajorStreamProductTypeText, 
				        value, 
				        PocoInstance.MajorStreamProductTypeText,
				        false, 
				        255, 
				        false, 
				        setPocoValue: newValue => SetPocoMajorStreamProductTypeText(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoMajorStreamProductTypeText(System.String newValue)
		{
			PocoInstance.MajorStreamProductTypeText = newValue;
		}

		[DisplayName("Major stream status type")]
		[DataMember()]
		public System.String MajorStreamStatusTypeText
        {
            get
            {
				return GetPropertyValue<System.String>(PropertyName.MajorStreamStatusTypeText, PocoInstance.MajorStreamStatusTypeText);
            }
            set
            {
                ValidateStringProperty(
				        PropertyName.MajorStreamStatusTypeText, 
				        MajorStreamStatusTypeText, 
				        value, 
				        PocoInstance.MajorStreamStatusTypeText,
				        false, 
				        255, 
				        false, 
				        setPocoValue: newValue => SetPocoMajorStreamStatusTypeText(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoMajorStreamStatusTypeText(System.String newValue)
		{
			PocoInstance.MajorStreamStatusTypeText = newValue;
		}

		[DisplayName("Gas production magnitude scale")]
		[DataMember()]
		public System.String GasProductionScaleText
        {
            get
            {
				return GetPropertyValue<System.String>(PropertyName.GasProductionScaleText, PocoInstance.GasProductionScaleText);
            }
            set
            {
                ValidateStringProperty(
				        PropertyName.GasProductionScaleText, 
				        GasProductionScaleText, 
				        value, 
				        PocoInstance.GasProductionScaleText,
				        false, 
				        255, 
				        false, 
				        setPocoValue: newValue => SetPocoGasProductionScaleText(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoGasProductionScaleText(System.String newValue)
		{
			PocoInstance.GasProductionScaleText = newValue;
		}

		[DisplayName("Oil production magnitude scale")]
		[DataMember()]
		public System.String OilProductionScaleText
        {
            get
            {
				return GetPropertyValue<System.String>(PropertyName.OilProductionScaleText, PocoInstance.OilProductionScaleText);
            }
            set
            {
                ValidateStringProperty(
				        PropertyName.OilProductionScaleText, 
				        OilProductionScaleText, 
				        value, 
				        PocoInstance.OilProductionScaleText,
				        false, 
				        255, 
				        false, 
				        setPocoValue: newValue => SetPocoOilProductionScaleText(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoOilProductionScaleText(System.String newValue)
		{
			PocoInstance.OilProductionScaleText = newValue;
		}

		[DisplayName("Start date selection")]
		[DataMember()]
		public System.String IsEffectiveStartSelected
        {
            get
            {
				return GetPropertyValue<System.String>(PropertyName.IsEffectiveStartSelected, PocoInstance.IsEffectiveStartSelected);
            }
            set
            {
                ValidateStringProperty(
				        PropertyName.IsEffectiveStartSelected, 
				        IsEffectiveStartSelected, 
				        value, 
				        PocoInstance.IsEffectiveStartSelected,
				        false, 
				        1, 
				        false, 
				        setPocoValue: newValue => SetPocoIsEffectiveStartSelected(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoIsEffectiveStartSelected(System.String newValue)
		{
			PocoInstance.IsEffectiveStartSelected = newValue;
		}

		[DisplayName("Missing production data type")]
		[DataMember()]
		public System.String MissingProductionValueTypeText
        {
            get
            {
				return GetPropertyValue<System.String>(PropertyName.MissingProductionValueTypeText, PocoInstance.MissingProductionValueTypeText);
            }
            set
            {
                ValidateStringProperty(
				        PropertyName.MissingProductionValueTypeText, 
				        MissingProductionValueTypeText, 
				        value, 
				        PocoInstance.MissingProductionValueTypeText,
				        false, 
				        255, 
				        false, 
				        setPocoValue: newValue => SetPocoMissingProductionValueTypeText(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoMissingProductionValueTypeText(System.String newValue)
		{
			PocoInstance.MissingProductionValueTypeText = newValue;
		}

		[DisplayName("Case report title")]
		[DataMember()]
		public System.String ReportTitle
        {
            get
            {
				return GetPropertyValue<System.String>(PropertyName.ReportTitle, PocoInstance.ReportTitle);
            }
            set
            {
                ValidateStringProperty(
				        PropertyName.ReportTitle, 
				        ReportTitle, 
				        value, 
				        PocoInstance.ReportTitle,
				        true, 
				        255, 
				        false, 
				        setPocoValue: newValue => SetPocoReportTitle(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoReportTitle(System.String newValue)
		{
			PocoInstance.ReportTitle = newValue;
		}

		[DisplayName("Author Id")]
		[DataMember()]
		public int OwningAuthorId
        {
            get
            {
				return GetPropertyValue<System.Int32>(PropertyName.OwningAuthorId, PocoInstance.OwningAuthorId);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
				        PropertyName.OwningAuthorId, 
				        OwningAuthorId,
				        value, 
				        PocoInstance.OwningAuthorId,
				        setPocoValue: newValue => SetPocoOwningAuthorId(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoOwningAuthorId(int newValue)
		{
			PocoInstance.OwningAuthorId = newValue;
		}

		[DisplayName("Authored name key")]
		[DataMember()]
		public int AuthoredNameId
        {
            get
            {
				return GetPropertyValue<System.Int32>(PropertyName.AuthoredNameId, PocoInstance.AuthoredNameId);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(
				        PropertyName.AuthoredNameId, 
				        AuthoredNameId,
				        value, 
				        PocoInstance.AuthoredNameId,
				        setPocoValue: newValue => SetPocoAuthoredNameId(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoAuthoredNameId(int newValue)
		{
			PocoInstance.AuthoredNameId = newValue;
		}

		[DataMember()]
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
				        setPocoValue: newValue => SetPocoCreateById(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoCreateById(System.Nullable<int> newValue)
		{
			PocoInstance.CreateById = newValue;
		}

		[DataMember()]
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
				        setPocoValue: newValue => SetPocoCreateDate(newValue), 
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
		{
			PocoInstance.CreateDate = newValue;
		}

		[DataMember()]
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
				        setPocoValue: newValue => SetPocoLastModifyById(newValue),
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoLastModifyById(System.Nullable<int> newValue)
		{
			PocoInstance.LastModifyById = newValue;
		}

		[DataMember()]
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
				        setPocoValue: newValue => SetPocoLastModifyDate(newValue), 
				        onChanging: newValue => { },
				        onChanged: () =>
			        {
					}
				);
			}
        }
        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
		{
			PocoInstance.LastModifyDate = newValue;
		}
        #endregion

        #region Public NU Relationship Properties
        #endregion

        #region Public Helper Properties

        public override string EntitySetName
        {
            get
            {
                return "TEcoCaseSet";
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var navigationEntitys = new List<ICallemexEntity>();
				
				
				return navigationEntitys;
			}
        }

        #endregion
        #region Private Helper Methods

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var msg = String.Format(
                    CultureInfo.CurrentCulture,
                    Callemex.Entities.Properties.Resources.InvalidParent,
                    patentEntity.GetType().Name,
                    this.GetType().Name);
                errorHandler(this, new ConstraintException(msg));
            }
        }

		protected override void ClearNavigationProperties()
		{
		}

#endregion

		#region Public Callemex Settings
		
		public static class PropertyName
		{
			public const string Id = "Id";
			public const string EvaluationStartDate = "EvaluationStartDate";
			public const string EvaluationEndDate = "EvaluationEndDate";
			public const string EffectiveStartDate = "EffectiveStartDate";
			public const string FieldInfo = "FieldInfo";
			public const string MajorStreamProductTypeText = "MajorStreamProductTypeText";
			public const string MajorStreamStatusTypeText = "MajorStreamStatusTypeText";
			public const string GasProductionScaleText = "GasProductionScaleText";
			public const string OilProductionScaleText = "OilProductionScaleText";
			public const string IsEffectiveStartSelected = "IsEffectiveStartSelected";
			public const string MissingProductionValueTypeText = "MissingProductionValueTypeText";
			public const string ReportTitle = "ReportTitle";
			public const string OwningAuthorId = "OwningAuthorId";
			public const string AuthoredNameId = "AuthoredNameId";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
		}
		/// <summary>
		/// Gets query on callemex enitity mapping
		/// </summary>
		internal override string EntityQueryTableName
		{
			get
			{ 
				return "T_EcoCase";
			}
		}

		internal override string EntityQueryOracleTableName
		{
			get
			{
				return "T_ECOCASE";
			}
		}

		internal override Dictionary<string, string> DBAttributeColumnPairs
		{
			get
			{
				return _dBAttributeColumnPairs;
			}
		}

		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string,string>(){
			{"MissingProductionValueTypeText", "MissingProductionValueType"},
			{"OilProductionScaleText", "OilProductionScale"},
			{"GasProductionScaleText", "GasProductionScale"},
			{"MajorStreamStatusTypeText", "MajorStreamStatusType"},
			{"MajorStreamProductTypeText", "MajorStreamProductType"},
			{"OwningAuthorId", "OwningAuthorID"},
			{"AuthoredNameId", "AuthoredNameID"},
			{"Id", "ID"},
			{"FieldInfo", "FieldInfo"},
			{"ReportTitle", "ReportTitle"},
			{"EffectiveStartDate", "EffectiveStartDate"},
			{"IsEffectiveStartSelected", "IsEffectiveStartSelected"},
			{"EvaluationEndDate", "EvaluationEndDate"},
			{"EvaluationStartDate", "EvaluationStartDate"},
			{"CreateById", "CreateByID"},
			{"CreateDate", "CreateDate"},
			{"LastModifyById", "LastModifyByID"},
			{"LastModifyDate", "LastModifyDate"}
		};

		internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
		{
			return entities.Select(e => e as TEcoCase).ToList().AsDataReader();
		}

		internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
		{
			if (entities == null || entities.Count() == 0 || pocoContext == null)
			{
				return;
			}

			var ids = entities.Select(e => e.Id).ToList();
			var results = pocoContext.TEcoCaseSet.AsNoTracking().WhereIn(e => e.Id, ids);

			var entityValueDictionary = results.ToDictionary(e => e.Id);
			var dbIds = results.Select(e => e.Id).ToList();

			foreach (TEcoCase entity in entities)
			{
				if (IdDoesNotExistsInDatabase(dbIds, entity))
				{
					continue;
				}
				var pocoValue = entityValueDictionary[entity.Id];

				entity.StopTracking();
				entity.BulkActions |= CallemexEntity.BulkActionFlags.BulkLoad;

				entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoValue);
				entity.RemoveModifiedNavigationPropertyFromModifiedList();

				entity.StartTracking();
			}
		}

		internal void ValidateEntity()
        {
		}
        #endregion

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
    }
}

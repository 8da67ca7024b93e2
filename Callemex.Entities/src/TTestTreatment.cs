#pragma warning disable 1591

namespace Callemex.Entities
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
    using System.Collections.ObjectModel;
	using System.Data;
	using System.Data.Entity;
	using System.Data.Entity.Infrastructure;
	using System.Globalization;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Runtime.Serialization;
	using Callemex.Data.Objects;
	using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using POCO = GARRALIN.Kingdom.POCO;
    using ICallemexEntity = Callemex.Data.Objects.ICallemexEntity;

	[GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
	[DataContract(IsReference = true)]
	[TableGuid("{70A00521-1D5F-11D1-8BD2-006008A4FABF}")]
	[ObjectGuid("{70A00521-1D5F-11D1-8BD2-006008A4FABF}")]
	internal class TTestTreatment : CallemexEntity, IEntityWithAuditUserInfo
	{
        internal POCO.TTestTreatment PocoInstance;

        #region SelectedKingdomQueryable Factory
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable,
            Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            var queryable = new SelectedKingdomQueryable<TTestTreatment, POCO.TTestTreatment, TResult>(
                kingdomQueryable as IKingdomQueryable<TTestTreatment>,
                originalExpression as Expression<Func<TTestTreatment, TResult>>, currentAuthorId);
            return queryable;
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(
            IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TTestTreatment, TEntity>> originalExpression = null;
            var queryable = new SelectedKingdomQueryable<TTestTreatment, POCO.TTestTreatment, TEntity>(
                kingdomQueryable as IKingdomQueryable<TTestTreatment>,
                originalExpression, currentAuthorId);
            return queryable;
        }

        #endregion

		#region Primitive Properties 

        private void InitializeNewEntity()
        {
            PocoInstance = new POCO.TTestTreatment();
            BaseInitialize(PocoInstance,
                           ObjectState.Added,
                           CRUDOption.Create);
        }

	    public TTestTreatment()
	    {
	        InitializeNewEntity();
	    }

        internal TTestTreatment(POCO.TTestTreatment poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco,
                           ObjectState.Unchanged,
                           CRUDOption.None);
        }

        public TTestTreatment(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity { get { return PocoInstance; } }
    
		[DataMember]
        public Nullable<int> LoadFormat
        {
            get
            {
                return GetPropertyValue("LoadFormat", PocoInstance.LoadFormat);
            }
		    set
            {                
                ValidateIntNonReferenceIdProperty("LoadFormat",
                                            LoadFormat,
                                            value,
                                            PocoInstance.LoadFormat,
                                            newValue => { PocoInstance.LoadFormat = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<double> StartDepth
        {
            get
            {
                return GetPropertyValue("StartDepth", PocoInstance.StartDepth);
            }
		    set
            {                
                ValidateNullableDoubleProperty(false, "StartDepth",
                                            StartDepth,
                                            value,
                                            PocoInstance.StartDepth,
                                            newValue => { PocoInstance.StartDepth = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<double> EndDepth
        {
            get
            {
                return GetPropertyValue("EndDepth", PocoInstance.EndDepth);
            }
		    set
            {                
                ValidateNullableDoubleProperty(false, "EndDepth",
                                            EndDepth,
                                            value,
                                            PocoInstance.EndDepth,
                                            newValue => { PocoInstance.EndDepth = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<int> TestOfInitialPotentialOrProductionId
        {
            get
            {
                return GetNullableIdValue("TestOfInitialPotentialOrProductionId", PocoInstance.TestOfInitialPotentialOrProductionId);
            }
		    set
            {                
                ValidateIntNonReferenceIdProperty("TestOfInitialPotentialOrProductionId",
                                            TestOfInitialPotentialOrProductionId,
                                            value,
                                            PocoInstance.TestOfInitialPotentialOrProductionId,
                                            newValue => { PocoInstance.TestOfInitialPotentialOrProductionId = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<int> TreatmentNumber
        {
            get
            {
                return GetPropertyValue("TreatmentNumber", PocoInstance.TreatmentNumber);
            }
		    set
            {                
                ValidateIntNonReferenceIdProperty("TreatmentNumber",
                                            TreatmentNumber,
                                            value,
                                            PocoInstance.TreatmentNumber,
                                            newValue => { PocoInstance.TreatmentNumber = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public string TreatmentType
        {
            get
            {
                return GetPropertyValue("TreatmentType", PocoInstance.TreatmentType);
            }
		    set
            {                
                ValidateStringProperty("TreatmentType",
                                       TreatmentType,
                                       value,
                                       PocoInstance.TreatmentType,
                                       true, 255, false,
                                       newValue => { PocoInstance.TreatmentType = newValue; },
                                       newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<double> TreatmentAmount
        {
            get
            {
                return GetPropertyValue("TreatmentAmount", PocoInstance.TreatmentAmount);
            }
		    set
            {                
                ValidateNullableDoubleProperty(false, "TreatmentAmount",
                                            TreatmentAmount,
                                            value,
                                            PocoInstance.TreatmentAmount,
                                            newValue => { PocoInstance.TreatmentAmount = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public string TreatmentUnit
        {
            get
            {
                return GetPropertyValue("TreatmentUnit", PocoInstance.TreatmentUnit);
            }
		    set
            {                
                ValidateStringProperty("TreatmentUnit",
                                       TreatmentUnit,
                                       value,
                                       PocoInstance.TreatmentUnit,
                                       true, 255, false,
                                       newValue => { PocoInstance.TreatmentUnit = newValue; },
                                       newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<double> InjectionRate
        {
            get
            {
                return GetPropertyValue("InjectionRate", PocoInstance.InjectionRate);
            }
		    set
            {                
                ValidateNullableDoubleProperty(false, "InjectionRate",
                                            InjectionRate,
                                            value,
                                            PocoInstance.InjectionRate,
                                            newValue => { PocoInstance.InjectionRate = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<double> StageNumber
        {
            get
            {
                return GetPropertyValue("StageNumber", PocoInstance.StageNumber);
            }
		    set
            {                
                ValidateNullableDoubleProperty(false, "StageNumber",
                                            StageNumber,
                                            value,
                                            PocoInstance.StageNumber,
                                            newValue => { PocoInstance.StageNumber = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<double> FormationBreakdownPressure
        {
            get
            {
                return GetPropertyValue("FormationBreakdownPressure", PocoInstance.FormationBreakdownPressure);
            }
		    set
            {                
                ValidateNullableDoubleProperty(false, "FormationBreakdownPressure",
                                            FormationBreakdownPressure,
                                            value,
                                            PocoInstance.FormationBreakdownPressure,
                                            newValue => { PocoInstance.FormationBreakdownPressure = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<double> ProppantAmount
        {
            get
            {
                return GetPropertyValue("ProppantAmount", PocoInstance.ProppantAmount);
            }
		    set
            {                
                ValidateNullableDoubleProperty(false, "ProppantAmount",
                                            ProppantAmount,
                                            value,
                                            PocoInstance.ProppantAmount,
                                            newValue => { PocoInstance.ProppantAmount = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public string ProppantUnit
        {
            get
            {
                return GetPropertyValue("ProppantUnit", PocoInstance.ProppantUnit);
            }
		    set
            {                
                ValidateStringProperty("ProppantUnit",
                                       ProppantUnit,
                                       value,
                                       PocoInstance.ProppantUnit,
                                       true, 255, false,
                                       newValue => { PocoInstance.ProppantUnit = newValue; },
                                       newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<int> ProppantTypeId
        {
            get
            {
                return GetNullableIdValue("ProppantTypeId", PocoInstance.ProppantTypeId);
            }
		    set
            {                
                ValidateIntNonReferenceIdProperty("ProppantTypeId",
                                            ProppantTypeId,
                                            value,
                                            PocoInstance.ProppantTypeId,
                                            newValue => { PocoInstance.ProppantTypeId = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public string ProppantAgent
        {
            get
            {
                return GetPropertyValue("ProppantAgent", PocoInstance.ProppantAgent);
            }
		    set
            {                
                ValidateStringProperty("ProppantAgent",
                                       ProppantAgent,
                                       value,
                                       PocoInstance.ProppantAgent,
                                       true, 255, false,
                                       newValue => { PocoInstance.ProppantAgent = newValue; },
                                       newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public string Comment
        {
            get
            {
                return GetPropertyValue("Comment", PocoInstance.Comment);
            }
		    set
            {                
                ValidateStringProperty("Comment",
                                       Comment,
                                       value,
                                       PocoInstance.Comment,
                                       true, 255, false,
                                       newValue => { PocoInstance.Comment = newValue; },
                                       newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<System.DateTime> StartDate
        {
            get
            {
                return GetPropertyValue("StartDate", PocoInstance.StartDate);
            }
		    set
            {                
                ValidateDateTimeProperty("StartDate",
                                         StartDate,
                                         value,
                                         PocoInstance.StartDate,
                                         newValue => { PocoInstance.StartDate = newValue; },
                                         newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<System.DateTime> EndDate
        {
            get
            {
                return GetPropertyValue("EndDate", PocoInstance.EndDate);
            }
		    set
            {                
                ValidateDateTimeProperty("EndDate",
                                         EndDate,
                                         value,
                                         PocoInstance.EndDate,
                                         newValue => { PocoInstance.EndDate = newValue; },
                                         newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public string Summary
        {
            get
            {
                return GetPropertyValue("Summary", PocoInstance.Summary);
            }
		    set
            {                
                ValidateStringProperty("Summary",
                                       Summary,
                                       value,
                                       PocoInstance.Summary,
                                       true, 255, false,
                                       newValue => { PocoInstance.Summary = newValue; },
                                       newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue("CreateById", PocoInstance.CreateById);
            }
            internal set
            {                
                ValidateIntNonReferenceIdProperty("CreateById",
                                            CreateById,
                                            value,
                                            PocoInstance.CreateById,
                                            newValue => { PocoInstance.CreateById = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<System.DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue("CreateDate", PocoInstance.CreateDate);
            }
            internal set
            {                
                ValidateDateTimeProperty("CreateDate",
                                         CreateDate,
                                         value,
                                         PocoInstance.CreateDate,
                                         newValue => { PocoInstance.CreateDate = newValue; },
                                         newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById);
            }
            internal set
            {                
                ValidateIntNonReferenceIdProperty("LastModifyById",
                                            LastModifyById,
                                            value,
                                            PocoInstance.LastModifyById,
                                            newValue => { PocoInstance.LastModifyById = newValue; },
                                            newValue => { }, () => { });
            }
        }
        
		[DataMember]
        public Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate);
            }
            internal set
            {                
                ValidateDateTimeProperty("LastModifyDate",
                                         LastModifyDate,
                                         value,
                                         PocoInstance.LastModifyDate,
                                         newValue => { PocoInstance.LastModifyDate = newValue; },
                                         newValue => { }, () => { });
            }
        }
        
		#endregion 
        
        #region Complex Properties
    
        #endregion

        #region Navigation Properties
        
		#endregion

        public override string EntitySetName
        { 
            get 
            { 
                return "TTestTreatmentSet"; 
            }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get 
            {
                     var list = new List<ICallemexEntity>();
                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var validationMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(validationMessage));
            }
        }
        protected override void ClearNavigationProperties()
        {
        }

		#region Primitive Properties

	    #region Property Name Constants

        public static class PropertyName
	    {
		    public const string Id = "Id";
			public const string LoadFormat = "LoadFormat";
			public const string StartDepth = "StartDepth";
			public const string EndDepth = "EndDepth";
			public const string TestOfInitialPotentialOrProductionId = "TestOfInitialPotentialOrProductionId";
			public const string TreatmentNumber = "TreatmentNumber";
			public const string TreatmentType = "TreatmentType";
			public const string TreatmentAmount = "TreatmentAmount";
			public const string TreatmentUnit = "TreatmentUnit";
			public const string InjectionRate = "InjectionRate";
			public const string StageNumber = "StageNumber";
			public const string FormationBreakdownPressure = "FormationBreakdownPressure";
			public const string ProppantAmount = "ProppantAmount";
			public const string ProppantUnit = "ProppantUnit";
			public const string ProppantTypeId = "ProppantTypeId";
			public const string ProppantAgent = "ProppantAgent";
			public const string Comment = "Comment";
			public const string StartDate = "StartDate";
			public const string EndDate = "EndDate";
			public const string Summary = "Summary";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
        }
        #endregion

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string,string>()
        { 
				{ "EndDate", "EventDateEnd" },
				{ "StartDate", "EventDateBegin" },
				{ "Comment", "TextBody" },
				{ "ProppantTypeId", "ProppantTypeID" },
				{ "FormationBreakdownPressure", "FormBreakdownPress" },
				{ "TreatmentNumber", "TreatmentNo" },
				{ "TestOfInitialPotentialOrProductionId", "BHETestIpID" },
				{ "Id", "ID" },
				{ "Summary", "Summary" },
				{ "ProppantAgent", "ProppantAgent" },
				{ "ProppantUnit", "ProppantUnit" },
				{ "ProppantAmount", "ProppantAmount" },
				{ "StageNumber", "StageNumber" },
				{ "InjectionRate", "InjectionRate" },
				{ "TreatmentUnit", "TreatmentUnit" },
				{ "TreatmentAmount", "TreatmentAmount" },
				{ "TreatmentType", "TreatmentType" },
				{ "EndDepth", "EndDepth" },
				{ "StartDepth", "StartDepth" },
				{ "LoadFormat", "LoadFormat" },
				{ "CreateById", "CreateByID" },
				{ "CreateDate", "CreateDate" },
				{ "LastModifyById", "LastModifyByID" },
				{ "LastModifyDate", "LastModifyDate" },
        };

        internal override string EntityQueryTableName { get { return "T_BHETestIpTreatment"; } }
        internal override string EntityQueryOracleTableName { get { return "T_BHETESTIPTREATMENT"; } }
        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e=>e as TTestTreatment).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext,
            List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0)
            {
                return;
            }

            if(pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();
            var pocoEntities =
                pocoContext.TTestTreatmentSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocoDictionary = pocoEntities.ToDictionary(e => e.Id);
            var idsFromDb = pocoEntities.Select(e => e.Id).ToList();

            foreach (TTestTreatment callemexEntity in entities)
            {
                if (IdDoesNotExistsInDatabase(idsFromDb, callemexEntity))
                {
                    continue;
                }
                var pocoEntity = pocoDictionary[callemexEntity.Id];
                callemexEntity.StopTracking();
                callemexEntity.BulkActions |= BulkActionFlags.BulkLoad;
                callemexEntity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                callemexEntity.RemoveModifiedNavigationPropertyFromModifiedList();
                callemexEntity.StartTracking();
            }

        }

		#endregion
		
        internal void ValidateEntity()
        {
            
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
    }
}

#pragma warning restore 1591

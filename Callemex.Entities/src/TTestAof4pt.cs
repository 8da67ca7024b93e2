using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Globalization;
using System.Linq;

namespace Callemex.Entities
{
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [TableGuidAttribute("{70A00519-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00519-1D5F-11D1-8BD2-006008A4FABF}")]
    internal class TTestAof4pt : CallemexEntity, Callemex.Data.Objects.IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.TTestAof4pt PocoInstance;

        #region 构造函数

        public override Callemex.ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable , System.Linq.Expressions.Expression<System.Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new Callemex.SelectedKingdomQueryable<TTestAof4pt, GARRALIN.Kingdom.POCO.TTestAof4pt, TResult>
                 (kingdomQueryable as Callemex.IKingdomQueryable<TTestAof4pt>, originalExpression as System.Linq.Expressions.Expression<System.Func<TTestAof4pt, TResult>>, currentAuthorId);
        }

        public override Callemex.ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(Callemex.IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<System.Func<TTestAof4pt, TEntity>> originalExpression = null;
            return new Callemex.SelectedKingdomQueryable<TTestAof4pt, GARRALIN.Kingdom.POCO.TTestAof4pt, TEntity>
                (kingdomQueryable as Callemex.IKingdomQueryable<TTestAof4pt>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TTestAof4pt();
            base.BaseInitialize(this.PocoInstance, Callemex.Data.Objects.ObjectState.Added, Callemex.Entities.CRUDOption.Create);
        }

        /// <summary>
        /// Default constructor of <see cref="TTestAof4pt"/>. Use this constructor to create a new TTestAof4pt entity with <see cref="GARRALIN.Kingdom.POCO.TTestAof4pt"/> instance initialized.
        /// All required properties are initialized by their default values. Reference properties are set to null.
        /// </summary>
        public TTestAof4pt()
        {
            this.InitializeNewEntity();
        }

        internal TTestAof4pt(GARRALIN.Kingdom.POCO.TTestAof4pt poco)
        {
            this.PocoInstance = poco;
            base.BaseInitialize(poco, Callemex.Data.Objects.ObjectState.Unchanged, CRUDOption.None);
        }

        /// <summary>
        /// Constructor of <see cref="TTestAof4pt"/>. Use this constructor to create a new TTestAof4pt entity with <see cref="GARRALIN.Kingdom.POCO.TTestAof4pt"/> instance initialized and the specified CRUD option.
        /// </summary>
        public TTestAof4pt(CRUDOption option)
        {
            this.InitializeNewEntity();
            base.EntityCRUDOption = option;
        }

        #endregion //构造函数

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }

        #region 属性定义(标量属性、引用属性)

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LoadFormat
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("LoadFormat", this.PocoInstance.LoadFormat);
            }
            set
            {
                base.ValidateIntNonReferenceIdProperty("LoadFormat", this.LoadFormat, value, this.PocoInstance.LoadFormat, SetPocoLoadFormat, newValue => { }, () => { });            
            }
        }

        private void SetPocoLoadFormat(System.Nullable<int> newValue)
        {
            this.PocoInstance.LoadFormat = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> StartDepth
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<double>>("StartDepth", this.PocoInstance.StartDepth);
            }
            set
            {
                base.ValidateNullableDoubleProperty(false, "StartDepth", this.StartDepth, value, this.PocoInstance.StartDepth, SetPocoStartDepth, newValue => { }, () => { });            
            }
        }

        private void SetPocoStartDepth(System.Nullable<double> newValue)
        {
            this.PocoInstance.StartDepth = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> EndDepth
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<double>>("EndDepth", this.PocoInstance.EndDepth);
            }
            set
            {
                base.ValidateNullableDoubleProperty(false, "EndDepth", this.EndDepth, value, this.PocoInstance.EndDepth, SetPocoEndDepth, newValue => { }, () => { });            
            }
        }

        private void SetPocoEndDepth(System.Nullable<double> newValue)
        {
            this.PocoInstance.EndDepth = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TestAofId
        {
            get
            {
                return this.GetNullableIdValue("TestAofId", this.PocoInstance.TestAofId);
            }
            set
            {
                base.ValidateIntNonReferenceIdProperty("TestAofId", this.TestAofId, value, this.PocoInstance.TestAofId, SetPocoTestAofId, newValue => { }, () => { });            
            }
        }

        private void SetPocoTestAofId(System.Nullable<int> newValue)
        {
            this.PocoInstance.TestAofId = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ObservationNumber
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("ObservationNumber", this.PocoInstance.ObservationNumber);
            }
            set
            {
                base.ValidateIntNonReferenceIdProperty("ObservationNumber", this.ObservationNumber, value, this.PocoInstance.ObservationNumber, SetPocoObservationNumber, newValue => { }, () => { });            
            }
        }

        private void SetPocoObservationNumber(System.Nullable<int> newValue)
        {
            this.PocoInstance.ObservationNumber = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChokeSizeString
        {
            get
            {
                return this.GetPropertyValue<string>("ChokeSizeString", this.PocoInstance.ChokeSizeString);
            }
            set
            {
                base.ValidateStringProperty("ChokeSizeString", this.ChokeSizeString, value, this.PocoInstance.ChokeSizeString, true, -1, false, SetPocoChokeSizeString, newValue => { }, () => { });            
            }
        }

        private void SetPocoChokeSizeString(string newValue)
        {
            this.PocoInstance.ChokeSizeString = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> FlowRate
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<double>>("FlowRate", this.PocoInstance.FlowRate);
            }
            set
            {
                base.ValidateNullableDoubleProperty(false, "FlowRate", this.FlowRate, value, this.PocoInstance.FlowRate, SetPocoFlowRate, newValue => { }, () => { });            
            }
        }

        private void SetPocoFlowRate(System.Nullable<double> newValue)
        {
            this.PocoInstance.FlowRate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ShutInResPressure
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<double>>("ShutInResPressure", this.PocoInstance.ShutInResPressure);
            }
            set
            {
                base.ValidateNullableDoubleProperty(false, "ShutInResPressure", this.ShutInResPressure, value, this.PocoInstance.ShutInResPressure, SetPocoShutInResPressure, newValue => { }, () => { });            
            }
        }

        private void SetPocoShutInResPressure(System.Nullable<double> newValue)
        {
            this.PocoInstance.ShutInResPressure = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> FlowingResPressure
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<double>>("FlowingResPressure", this.PocoInstance.FlowingResPressure);
            }
            set
            {
                base.ValidateNullableDoubleProperty(false, "FlowingResPressure", this.FlowingResPressure, value, this.PocoInstance.FlowingResPressure, SetPocoFlowingResPressure, newValue => { }, () => { });            
            }
        }

        private void SetPocoFlowingResPressure(System.Nullable<double> newValue)
        {
            this.PocoInstance.FlowingResPressure = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> FlowingTubingPressure
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<double>>("FlowingTubingPressure", this.PocoInstance.FlowingTubingPressure);
            }
            set
            {
                base.ValidateNullableDoubleProperty(false, "FlowingTubingPressure", this.FlowingTubingPressure, value, this.PocoInstance.FlowingTubingPressure, SetPocoFlowingTubingPressure, newValue => { }, () => { });            
            }
        }

        private void SetPocoFlowingTubingPressure(System.Nullable<double> newValue)
        {
            this.PocoInstance.FlowingTubingPressure = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartDate
        {
            get
            {
                return this.GetPropertyValue("StartDate", this.PocoInstance.StartDate);
            }
            set
            {
                base.ValidateDateTimeProperty("StartDate", this.StartDate, value, this.PocoInstance.StartDate, SetPocoStartDate, newValue => { }, () => { });            
            }
        }

        private void SetPocoStartDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.StartDate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return this.GetPropertyValue("EndDate", this.PocoInstance.EndDate);
            }
            set
            {
                base.ValidateDateTimeProperty("EndDate", this.EndDate, value, this.PocoInstance.EndDate, SetPocoEndDate, newValue => { }, () => { });            
            }
        }

        private void SetPocoEndDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.EndDate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Comment
        {
            get
            {
                return this.GetPropertyValue<string>("Comment", this.PocoInstance.Comment);
            }
            set
            {
                base.ValidateStringProperty("Comment", this.Comment, value, this.PocoInstance.Comment, true, -1, false, SetPocoComment, newValue => { }, () => { });            
            }
        }

        private void SetPocoComment(string newValue)
        {
            this.PocoInstance.Comment = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Summary
        {
            get
            {
                return this.GetPropertyValue<string>("Summary", this.PocoInstance.Summary);
            }
            set
            {
                base.ValidateStringProperty("Summary", this.Summary, value, this.PocoInstance.Summary, true, -1, false, SetPocoSummary, newValue => { }, () => { });            
            }
        }

        private void SetPocoSummary(string newValue)
        {
            this.PocoInstance.Summary = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                base.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });            
            }
        }

        private void SetPocoCreateById(System.Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                base.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });            
            }
        }

        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                base.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });            
            }
        }

        private void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                base.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });            
            }
        }

        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        #endregion // 属性定义(标量属性、引用属性)

        #region 返回类型为集合和返回类型为类型映射表中类型的属性定义，以及在导航属性上定义的方法

        public override string EntitySetName
        {
            get
            {
                return "TTestAof4ptSet";
            }
        }

        public override IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get
            {
                List<Callemex.Data.Objects.ICallemexEntity> entities = new List<Callemex.Data.Objects.ICallemexEntity>();

                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                string exceptionMessage = string.Format(CultureInfo.CurrentCulture, Callemex.Entities.Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(exceptionMessage));
            }
        }

        protected override void ClearNavigationProperties()
        {

        }
        #endregion // 返回类型为集合和返回类型为类型映射表中类型的属性定义，以及在导航属性上定义的方法

        #region 该类自己的方法

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_BHETest4ptData";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_BHETEST4PTDATA";
            }
        }

        // Propertyname  <---->  Column name pair
        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
        {
            {"LoadFormat","LoadFormat"},
            {"ObservationNumber","ObsNumber"},
            {"StartDepth","StartDepth"},
            {"EndDepth","EndDepth"},
            {"TestAofId","BHETestAofID"},
            {"ChokeSizeString","ChokeSize"},
            {"FlowRate","FlowRate"},
            {"ShutInResPressure","ShutInResPress"},
            {"FlowingResPressure","FlowingResPress"},
            {"FlowingTubingPressure","FlowingTubingPress"},
            {"EndDate","EventDateEnd"},
            {"StartDate","EventDateBegin"},
            {"Comment","TextBody"},
            {"Summary","Summary"},
            {"Id","ID"},
            {"CreateById","CreateByID"},
            {"CreateDate","CreateDate"},
            {"LastModifyById","LastModifyByID"},
            {"LastModifyDate","LastModifyDate"}
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<Callemex.Data.Objects.ICallemexEntity> entities)
        {
            return entities.Select(e => e as TTestAof4pt).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(
            Callemex.Data.Objects.ObjectContextWrapper context,
            GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
             if (entities == null || entities.Count() == 0 || pocoContext == null)
             {
                 return;
             }
    
             var entityIdList = entities.Select(e => e.Id).ToList();
             var dbEntities = pocoContext.TTestAof4ptSet.AsNoTracking().WhereIn(e => e.Id, entityIdList);

             var dbEntityHashTable = dbEntities.ToDictionary(e => e.Id);
             var dbEntityIds = dbEntities.Select(e => e.Id).ToList();

             foreach (TTestAof4pt row in entities)
             {
                 if (!IdDoesNotExistsInDatabase(dbEntityIds, row))
                 {
                     var dbRow = dbEntityHashTable[row.Id];
                     Callemex.Data.Objects.ObjectWithChangeTrackerExtensions.StopTracking(row); 
                     row.BulkActions |= BulkActionFlags.BulkLoad;
                     row.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbRow);
                     row.RemoveModifiedNavigationPropertyFromModifiedList();
                     Callemex.Data.Objects.ObjectWithChangeTrackerExtensions.StartTracking(row);
                 }
             }
        }

        internal void ValidateEntity()
        {

        }

        void Callemex.Data.Objects.IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #endregion

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TestAofId = "TestAofId";
            public const string ObservationNumber = "ObservationNumber";
            public const string ChokeSizeString = "ChokeSizeString";
            public const string FlowRate = "FlowRate";
            public const string ShutInResPressure = "ShutInResPressure";
            public const string FlowingResPressure = "FlowingResPressure";
            public const string FlowingTubingPressure = "FlowingTubingPressure";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Comment = "Comment";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }
    }
}

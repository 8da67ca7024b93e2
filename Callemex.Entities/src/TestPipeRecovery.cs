#region Version info

// Product version: 16.0.63.0 (1962880f)

#endregion

using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Entities.Properties;
using Callemex.Entities.UtilityFunctions;

namespace Callemex.Entities
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [TableGuidAttribute("{70A00524-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00524-1D5F-11D1-8BD2-006008A4FABF}")]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TestFormation))]
    public class TestPipeRecovery : CallemexEntity, ICallemexEntityWithStartEndDepth, ICallemexEntityWithNullableStartEndDate, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.TestPipeRecovery PocoInstance;

        #region Factory

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<TestPipeRecovery, TResult>> source = (object)originalExpression as System.Linq.Expressions.Expression<Func<TestPipeRecovery, TResult>>;
            return new SelectedKingdomQueryable<TestPipeRecovery, GARRALIN.Kingdom.POCO.TestPipeRecovery, TResult>(kingdomQueryable as IKingdomQueryable<TestPipeRecovery>, source, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<TestPipeRecovery, TEntity>> source = null;
            return new SelectedKingdomQueryable<TestPipeRecovery, GARRALIN.Kingdom.POCO.TestPipeRecovery, TEntity>(kingdomQueryable as IKingdomQueryable<TestPipeRecovery>, source, currentAuthorId);
        }

        #endregion

        #region Constructors

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TestPipeRecovery();
            BaseInitialize(PocoInstance, ObjectState.Added);
        }

        /// <summary>
        /// Initializes a new TestPipeRecovery object.
        /// </summary>
        public TestPipeRecovery()
        {
            this.InitializeNewEntity();
        }

        /// <summary>
        /// This constructor is internal because only Data Access Layer should be able to construct these objects from a
        /// Plain Old CLR Object.
        /// </summary>
        /// <param name="poco"></param>
        internal TestPipeRecovery(GARRALIN.Kingdom.POCO.TestPipeRecovery poco)
        {
            this.PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.Update);
        }

        public TestPipeRecovery(CRUDOption option)
            : this()
        {
            EntityCRUDOption = option;
        }

        #endregion
        #region Primitive Properties

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        /// <summary>
        /// There are no comments for LoadFormat in the schema.
        /// </summary>
        [DisplayName("Load format"), DataMember]
        public int? LoadFormat
        {
            get { return GetPropertyValue("LoadFormat", PocoInstance.LoadFormat); }
            set
            {
                // CodeOnlyIntNullableProperty
                ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat, SetPocoLoadFormat, (newValue) => { }, () => { });
            }
        }

        private void SetPocoLoadFormat(int? newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }

        /// <summary>
        /// There are no comments for StartDepth in the schema.
        /// </summary>
        [DisplayName("Start depth"), DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set
            {
                // DoubleNullableProperty
                ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, SetPocoStartDepth, (newValue) => { OnStartDepthChanging(newValue); }, () => { });
            }
        }

        private void OnStartDepthChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Start Depth");
        }

        private void SetPocoStartDepth(double? newValue)
        {
            PocoInstance.StartDepth = newValue;
        }

        /// <summary>
        /// There are no comments for EndDepth in the schema.
        /// </summary>
        [DisplayName("End depth"), DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set
            {
                // DoubleNullableProperty
                ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, SetPocoEndDepth, (newValue) => { OnEndDepthChanging(newValue); }, () => { });
            }
        }

        private void OnEndDepthChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "End Depth");
        }

        private void SetPocoEndDepth(double? newValue)
        {
            PocoInstance.EndDepth = newValue;
        }

        /// <summary>
        /// There are no comments for TestFormationId in the schema.
        /// </summary>
        [DisplayName("Id of the test formation"), DataMember]
        public int TestFormationId
        {
            get { return GetPropertyValue("TestFormationId", PocoInstance.TestFormationId); }
            set
            {
                _dbCompositeKeysString = null;
                // IntReferenceIdProperty
                ValidateIntReferenceIdProperty("TestFormationId", TestFormationId, value, PocoInstance.TestFormationId, SetPocoTestFormationId, (newValue) => { }, () => { }, (newValue) => ResetTestFormation(newValue));
            }
        }

        private void SetPocoTestFormationId(int newValue)
        {
            PocoInstance.TestFormationId = newValue;
        }

        private void ResetTestFormation(int newValue)
        {
            if (IsDeserializing) return;
            if (TestFormation != null && TestFormation.Id != newValue)
            {
                if (TestFormation.Id > 0 || !ObjectExtensions.IsNull(newValue))
                {
                    TestFormation = null;
                }
            }
        }

        /// <summary>
        /// There are no comments for PipeRecoveryAmount in the schema.
        /// </summary>
        [DisplayName("Amount of pipe recovery"), DataMember]
        public double? PipeRecoveryAmount
        {
            get { return GetPropertyValue("PipeRecoveryAmount", PocoInstance.PipeRecoveryAmount); }
            set
            {
                _dbCompositeKeysString = null;
                // DoubleNullableProperty
                ValidateNullableDoubleProperty(false, "PipeRecoveryAmount", PipeRecoveryAmount, value, PocoInstance.PipeRecoveryAmount, SetPocoPipeRecoveryAmount, (newValue) => { OnPipeRecoveryAmountChanging(newValue); }, () => { });
            }
        }

        private void OnPipeRecoveryAmountChanging(double? value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Materials To Surface Amount");
        }

        private void SetPocoPipeRecoveryAmount(double? newValue)
        {
            PocoInstance.PipeRecoveryAmount = newValue;
        }

        /// <summary>
        /// There are no comments for PipeRecoveryAmountUnit in the schema.
        /// </summary>
        [DisplayName("Unit of pipe recovery amount"), DataMember]
        public string PipeRecoveryAmountUnit
        {
            get { return GetPropertyValue("PipeRecoveryAmountUnit", PocoInstance.PipeRecoveryAmountUnit); }
            set
            {
                // StringProperty
                ValidateStringProperty("PipeRecoveryAmountUnit", PipeRecoveryAmountUnit, value, PocoInstance.PipeRecoveryAmountUnit, true, 255, false, SetPocoPipeRecoveryAmountUnit, (newValue) => { }, () => { });
            }
        }

        private void SetPocoPipeRecoveryAmountUnit(string newValue)
        {
            PocoInstance.PipeRecoveryAmountUnit = newValue;
        }

        /// <summary>
        /// There are no comments for Comment in the schema.
        /// </summary>
        [DisplayName("Comment"), DataMember]
        public string Comment
        {
            get { return GetPropertyValue("Comment", PocoInstance.Comment); }
            set
            {
                _dbCompositeKeysString = null;
                // StringProperty
                ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, 255, false, SetPocoComment, (newValue) => { }, () => { });
            }
        }

        private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }

        /// <summary>
        /// There are no comments for StartDate in the schema.
        /// </summary>
        [DisplayName("Start date"), DataMember]
        public DateTime? StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate); }
            set
            {
                // DateTimeProperty
                ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, SetPocoStartDate, (newValue) => { }, () => { });
            }
        }

        private void SetPocoStartDate(DateTime? newValue)
        {
            PocoInstance.StartDate = newValue;
        }

        /// <summary>
        /// There are no comments for EndDate in the schema.
        /// </summary>
        [DisplayName("End date"), DataMember]
        public DateTime? EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate); }
            set
            {
                // DateTimeProperty
                ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, SetPocoEndDate, (newValue) => { }, () => { });
            }
        }

        private void SetPocoEndDate(DateTime? newValue)
        {
            PocoInstance.EndDate = newValue;
        }

        /// <summary>
        /// There are no comments for Summary in the schema.
        /// </summary>
        [DisplayName("Summary"), DataMember]
        public string Summary
        {
            get { return GetPropertyValue("Summary", PocoInstance.Summary); }
            set
            {
                // StringProperty
                ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 255, false, SetPocoSummary, (newValue) => { }, () => { });
            }
        }

        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }

        /// <summary>
        /// There are no comments for CreateById in the schema.
        /// </summary>
        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                // NonReferenceIdProperty
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        /// <summary>
        /// There are no comments for CreateDate in the schema.
        /// </summary>
        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                // DateTimeProperty
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, (newValue) => { }, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        /// <summary>
        /// There are no comments for LastModifyById in the schema.
        /// </summary>
        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                // NonReferenceIdProperty
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        /// <summary>
        /// There are no comments for LastModifyDate in the schema.
        /// </summary>
        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                // DateTimeProperty
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, (newValue) => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        #endregion

        #region Navigation Properties

        private TestFormation _testFormation;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public TestFormation TestFormation
        {
            get
            {
                if (_testFormation == null && PocoInstance.TestFormation != null)
                {
                    _testFormation = PocoInstance.TestFormation.GetOrCreateEntity<TestFormation>();
                }
                return _testFormation;
            }
            set
            {
                if (this.TestFormation != value || value == null)
                {
                    var previousValue = _testFormation;
                    _testFormation = value;
                    PocoInstance.TestFormation = value == null ? null : value.PocoInstance;
                    FixupTestFormation(previousValue);
                    OnNavigationPropertyChanged("TestFormation");
                }
            }
        }

        #endregion

        #region Rules validation

        #endregion

        #region Methods

        // CreateCollectionAsDeleted

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null) { return new Collection<CallemexEntity>(); }
            var entities =  new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }
            return entities;
        }

        // CreateObjectAsDeleted

        internal static TestPipeRecovery CreateEntityAsDeleted(int id)
        {
            var entity = new TestPipeRecovery { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        #endregion

        #region Complex Properties

        #endregion

        public override string EntitySetName
        {
            get { return "TestPipeRecoverySet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var list = new List<ICallemexEntity>();
                if (this.TestFormation.IsNotNull()) { list.Add(this.TestFormation); }
                return list;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var message = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.TestFormation = null;
        }

        private void FixupTestFormation(TestFormation previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TestPipeRecoveries.Remove(this);
            }

            if (TestFormation != null)
            {
                TestFormation.TestPipeRecoveries.Add(this);
                TestFormationId = TestFormation.Id;
            }

            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("TestFormation")
                    && (this.ChangeTracker.OriginalValues["TestFormation"] == this.TestFormation))
                {
                    this.ChangeTracker.OriginalValues.Remove("TestFormation");
                }
                else
                {
                    this.ChangeTracker.RecordOriginalValue("TestFormation", previousValue);
                }
                if ((TestFormation != null) && !TestFormation.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestFormation.StartTracking();
                }
            }
        }

        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("TestPipeRecovery.TestFormationId", TestFormationId))
                return false;
            return true;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
        {
            { "TestFormationId", true },
            { "PipeRecoveryAmount", false },
            { "Comment", false }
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
            var builder = new StringBuilder();
            var defaultValue = "";
            builder.Append(defaultValue);
            if (TestFormationId.IsNotNull())
                builder.Append(TestFormationId.ToString(CultureInfo.InvariantCulture));
            defaultValue = ":";
            builder.Append(defaultValue);
            if (PipeRecoveryAmount.IsNotNull())
                builder.Append(PipeRecoveryAmount.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture));
            defaultValue = ":";

            builder.Append(defaultValue);
            if (Comment.IsNotNull())
                builder.Append(Comment.ToString());
            defaultValue = ":";
            return builder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string> 
                {
                    TestPipeRecovery.PropertyName.TestFormationId,
                    TestPipeRecovery.PropertyName.PipeRecoveryAmount,
                    TestPipeRecovery.PropertyName.Comment

                });
            }

        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #region Tabular Data methods

        #region DataReader methods



        #endregion

        internal override string EntityQueryTableName
        {
            get
            {
                return "T_BHETestFormPipeRecov";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_BHETESTFORMPIPERECOV";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>() { 
            { "EndDate", "EventDateEnd" }, 
            { "StartDate", "EventDateBegin" }, 
            { "Comment", "PipeRecovDesc" }, 
            { "PipeRecoveryAmountUnit", "PipeRecovAmtUnit" }, 
            { "PipeRecoveryAmount", "PipeRecovAmount" }, 
            { "TestFormationId", "BHETestFormationID" }, 
            { "Id", "ID" }, 
            { "Summary", "Summary" }, 
            { "EndDepth", "EndDepth" }, 
            { "StartDepth", "StartDepth" }, 
            { "LoadFormat", "LoadFormat" }, 
            { "CreateById", "CreateByID" }, 
            { "CreateDate", "CreateDate" }, 
            { "LastModifyById", "LastModifyByID" }, 
            { "LastModifyDate", "LastModifyDate" } };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }


        internal override System.Data.IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as TestPipeRecovery).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("TestFormation"))
            {
                this.ChangeTracker.OriginalValues.Remove("TestFormation");
            }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            { return; }

            var ids = entities.Select(e => e.Id).ToList();
            var pocosInDatabase = pocoContext.TestPipeRecoverySet.AsNoTracking().WhereIn(e => e.Id, ids);
            var pocosDictonaryInDatabase = pocosInDatabase.ToDictionary(e => e.Id);
            var idList = pocosInDatabase.Select(e => e.Id).ToList();
            foreach (TestPipeRecovery entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(idList, entity))
                {
                    var poco = pocosDictonaryInDatabase[entity.Id];
                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

        #endregion

        #region Operation Methods
        #region Biz Apis
        internal void ValidateEntity()
        {
               OnStartDepthChanging(StartDepth);
              OnEndDepthChanging(EndDepth);
              OnPipeRecoveryAmountChanging(PipeRecoveryAmount);
       }
        #endregion

        #region Callemex Apis

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #endregion

        #endregion

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TestFormationId = "TestFormationId";
            public const string PipeRecoveryAmount = "PipeRecoveryAmount";
            public const string PipeRecoveryAmountUnit = "PipeRecoveryAmountUnit";
            public const string Comment = "Comment";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new[] { TestFormationId, PipeRecoveryAmount, Comment }));
        }
    }
}

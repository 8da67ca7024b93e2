namespace Callemex.Entities
{

    #region Entity Class

    #region Usings

    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Objects.DataClasses;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;
    using Callemex;
    using Callemex.Data.Objects;
    using Callemex.Entities.Properties;
    using Callemex.Entities.UtilityFunctions;
    using POCO = global::GARRALIN.Kingdom.POCO;
 
    #endregion

    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TestFormation))]
    [TableGuid("{70A00525-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00525-1D5F-11D1-8BD2-006008A4FABF}")]
    public class TestMaterialsToSurface : CallemexEntity, ICallemexEntityWithStartEndDepth, ICallemexEntityWithNullableStartEndDate, IEntityWithAuditUserInfo
	 
    {

        #region Initialization Methods

		internal POCO.TestMaterialsToSurface PocoInstance;
		
		public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable
                       <TestMaterialsToSurface, POCO.TestMaterialsToSurface, TResult>(kingdomQueryable as IKingdomQueryable
                                                                       <TestMaterialsToSurface>,
                                                                  originalExpression as
                                                                  Expression<Func<TestMaterialsToSurface, TResult>>,
                                                                   currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TestMaterialsToSurface, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable
                       <TestMaterialsToSurface, POCO.TestMaterialsToSurface, TEntity>(kingdomQueryable as IKingdomQueryable
                                                                      <TestMaterialsToSurface>,
                                                                 originalExpression,
                                                                 currentAuthorId);
        }
		
        private void InitializeNewEntity()
        {
            this.PocoInstance = new POCO.TestMaterialsToSurface();
            base.BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.None);
		}

        public TestMaterialsToSurface()
        {
            InitializeNewEntity();
        }


        internal TestMaterialsToSurface(POCO.TestMaterialsToSurface poco)
        {
            PocoInstance = poco;
            base.BaseInitialize(poco,ObjectState.Unchanged, CRUDOption.None);
        }

        public TestMaterialsToSurface(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option ;
        }

		 internal override POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
	            return this.PocoInstance;
            }
        }

	    #endregion
		
		
		
		#region Primitive Properties

        [DisplayName("Load format")]
        [DataMember]
        public Nullable<int> LoadFormat
        {
            get
            {
                return GetPropertyValue<Nullable<int>>(PropertyName.LoadFormat, PocoInstance.LoadFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LoadFormat, LoadFormat, value, PocoInstance.LoadFormat,(newValue) => PocoInstance.LoadFormat = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DisplayName("Start depth")]
        [DataMember]
        public Nullable<double> StartDepth
        {
            get
            {
                return GetPropertyValue<Nullable<double>>(PropertyName.StartDepth, PocoInstance.StartDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.StartDepth, StartDepth, value, PocoInstance.StartDepth,(newValue) => PocoInstance.StartDepth = newValue, newValue => { OnStartDepthChanging(newValue); }, () => { });
            }
        }
		
		
		[DisplayName("End depth")]
        [DataMember]
        public Nullable<double> EndDepth
        {
            get
            {
                return GetPropertyValue<Nullable<double>>(PropertyName.EndDepth, PocoInstance.EndDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.EndDepth, EndDepth, value, PocoInstance.EndDepth,(newValue) => PocoInstance.EndDepth = newValue, newValue => { OnEndDepthChanging(newValue); }, () => { });
            }
        }
		
		
		[DisplayName("Id of test formation")]
        [DataMember]
        public int TestFormationId
        {
            get
            {
                return GetPropertyValue<int>(PropertyName.TestFormationId, PocoInstance.TestFormationId);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty(PropertyName.TestFormationId, TestFormationId, value, PocoInstance.TestFormationId,(newValue) => PocoInstance.TestFormationId = newValue, newValue => { }, () => { }, newValue => this.ResetTestFormation(newValue));
            }
        }
		
		
		[DisplayName("Amount of materials to surface")]
        [DataMember]
        public Nullable<double> MaterialsToSurfaceAmount
        {
            get
            {
                return GetPropertyValue<Nullable<double>>(PropertyName.MaterialsToSurfaceAmount, PocoInstance.MaterialsToSurfaceAmount);
            }
            set
            {
                ValidateNullableDoubleProperty(false, PropertyName.MaterialsToSurfaceAmount, MaterialsToSurfaceAmount, value, PocoInstance.MaterialsToSurfaceAmount,(newValue) => PocoInstance.MaterialsToSurfaceAmount = newValue, newValue => { OnMaterialsToSurfaceAmountChanging(newValue); }, () => { });
            }
        }
		
		
		[DisplayName("Unit of materials to surface amount")]
        [DataMember]
        public string MaterialsToSurfaceAmountUnit
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.MaterialsToSurfaceAmountUnit, PocoInstance.MaterialsToSurfaceAmountUnit);
            }
            set
            {
                ValidateStringProperty(PropertyName.MaterialsToSurfaceAmountUnit, MaterialsToSurfaceAmountUnit, value, PocoInstance.MaterialsToSurfaceAmountUnit, true, 255, false,(newValue) => PocoInstance.MaterialsToSurfaceAmountUnit = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DisplayName("Materials to surface type")]
        [DataMember]
        public string MaterialsToSurfaceType
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.MaterialsToSurfaceType, PocoInstance.MaterialsToSurfaceType);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty(PropertyName.MaterialsToSurfaceType, MaterialsToSurfaceType, value, PocoInstance.MaterialsToSurfaceType, true, 255, false,(newValue) => PocoInstance.MaterialsToSurfaceType = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DisplayName("Materials to surface time")]
        [DataMember]
        public Nullable<double> MaterialsToSurfaceTime
        {
            get
            {
                return GetPropertyValue<Nullable<double>>(PropertyName.MaterialsToSurfaceTime, PocoInstance.MaterialsToSurfaceTime);
            }
            set
            {
                _dbCompositeKeysString = null;
                ValidateNullableDoubleProperty(false, PropertyName.MaterialsToSurfaceTime, MaterialsToSurfaceTime, value, PocoInstance.MaterialsToSurfaceTime,(newValue) => PocoInstance.MaterialsToSurfaceTime = newValue, newValue => { OnMaterialsToSurfaceTimeChanging(newValue); }, () => { });
            }
        }
		
		
		[DisplayName("Start date")]
        [DataMember]
        public Nullable<DateTime> StartDate
        {
            get
            {
                return GetPropertyValue(PropertyName.StartDate, PocoInstance.StartDate);
            }
            set
            {
                ValidateDateTimeProperty(PropertyName.StartDate, StartDate, value, PocoInstance.StartDate,(newValue) => PocoInstance.StartDate = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DisplayName("End date")]
        [DataMember]
        public Nullable<DateTime> EndDate
        {
            get
            {
                return GetPropertyValue(PropertyName.EndDate, PocoInstance.EndDate);
            }
            set
            {
                ValidateDateTimeProperty(PropertyName.EndDate, EndDate, value, PocoInstance.EndDate,(newValue) => PocoInstance.EndDate = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DisplayName("Summary")]
        [DataMember]
        public string Summary
        {
            get
            {
                return GetPropertyValue<string>(PropertyName.Summary, PocoInstance.Summary);
            }
            set
            {
                ValidateStringProperty(PropertyName.Summary, Summary, value, PocoInstance.Summary, true, 255, false,(newValue) => PocoInstance.Summary = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DataMember]
        public Nullable<int> CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);

            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById,(newValue) => PocoInstance.CreateById = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DataMember]
        public Nullable<DateTime> CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate,(newValue) => PocoInstance.CreateDate = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DataMember]
        public Nullable<int> LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);

            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById,(newValue) => PocoInstance.LastModifyById = newValue, newValue => { }, () => { });
            }
        }
		
		
		[DataMember]
        public Nullable<DateTime> LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate,(newValue) => PocoInstance.LastModifyDate = newValue, newValue => { }, () => { });
            }
        }

		#endregion
		
		#region Navigation Properties

        
		[DataMember]
        public TestFormation TestFormation
        {
            get
            {
                if (_testFormation == null && PocoInstance.TestFormation != null)
                    _testFormation = PocoInstance.TestFormation.GetOrCreateEntity<TestFormation>();

                return _testFormation;
            }
            set
            {
                if (this.TestFormation != value || value == null)
                {
                    var previousValue = this._testFormation;
                    this._testFormation = value;
                    PocoInstance.TestFormation = value == null ? null : value.PocoInstance;
                    FixupTestFormation(previousValue);
                    this.OnNavigationPropertyChanged("TestFormation");
                }
            }
        }
		private TestFormation _testFormation;

		#endregion

		#region PropertyName Class

		public static class PropertyName
        {
            public const string Id = "Id";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TestFormationId = "TestFormationId";
            public const string MaterialsToSurfaceAmount = "MaterialsToSurfaceAmount";
            public const string MaterialsToSurfaceAmountUnit = "MaterialsToSurfaceAmountUnit";
            public const string MaterialsToSurfaceType = "MaterialsToSurfaceType";
            public const string MaterialsToSurfaceTime = "MaterialsToSurfaceTime";
            public const string StartDate = "StartDate";
            public const string EndDate = "EndDate";
            public const string Summary = "Summary";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>()
				{		 
                TestFormationId,
                MaterialsToSurfaceType,
                MaterialsToSurfaceTime
				});
        }

        #endregion

        #region METHODS

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            Collection<CallemexEntity> returnCollection = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return returnCollection;
            }

            foreach (int id in ids)
            {
                returnCollection.Add(CreateEntityAsDeleted(id));
            }
            return returnCollection;
        }

        internal static TestMaterialsToSurface CreateEntityAsDeleted(int id)
        {
            var entity = new TestMaterialsToSurface {Id = id};
            entity.MarkAsDeleted();
            return entity;
        }

        #endregion

        public override string EntitySetName
        {
            get
            {
                return "TestMaterialsToSurfaceSet";
            }
        }
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var returnList = new List<ICallemexEntity>();

                if (TestFormation.IsNotNull())
                {
                    returnList.Add(TestFormation);
                }

                return returnList;
            }
        }

		internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity,Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var errorMessage = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, ((object) patentEntity).GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }
		protected override void ClearNavigationProperties()
        {
            TestFormation = null;
        }
		
	    #region Fixups

        private void FixupTestFormation(TestFormation previousValue)
        {
            if(IsDeserializing)
            {
                // no need to fixup if we are deserializing
                // graph is consistent
                return;
            }

            if (previousValue != null)
            {
                previousValue.TestMaterialsToSurfaces.Remove(this);
            }

            if (TestFormation != null)
            {
                TestFormation.TestMaterialsToSurfaces.Add(this);
                TestFormationId = TestFormation.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TestFormation")
                    && (ChangeTracker.OriginalValues["TestFormation"] == TestFormation))
                {
                    ChangeTracker.OriginalValues.Remove("TestFormation");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("TestFormation", previousValue);
                }
                if (TestFormation != null && !TestFormation.ChangeTracker.ChangeTrackingEnabled)
                {
                    TestFormation.StartTracking();
                }
            }
        }
	
	    #endregion
	
	    #region Natural Key

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";


            if (!ValidateNaturalKey("TestMaterialsToSurface.TestFormationId", TestFormationId)) return false;

            return true;
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory =
                new Dictionary<string, bool>(){          
                   {"TestFormationId", true },
{"MaterialsToSurfaceType", false },
{"MaterialsToSurfaceTime", false }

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
            StringBuilder stringBuilder = new StringBuilder();

            string delimeter = "";

            stringBuilder.Append(delimeter);
            if (TestFormationId.IsNotNull()) stringBuilder.Append(TestFormationId.ToString(CultureInfo.InvariantCulture));

               delimeter = ":";
            stringBuilder.Append(delimeter);
            if (MaterialsToSurfaceType.IsNotNull()) stringBuilder.Append(MaterialsToSurfaceType.ToString());

               delimeter = ":";
            stringBuilder.Append(delimeter);
            if (MaterialsToSurfaceTime.IsNotNull()) stringBuilder.Append(MaterialsToSurfaceTime.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture));

               delimeter = ":";

            return stringBuilder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string>() { 
                    PropertyName.TestFormationId, PropertyName.MaterialsToSurfaceType, PropertyName.MaterialsToSurfaceTime
                });
            }
        }
		

	    #endregion

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        #region Db BulkCopy

        
        internal override string EntityQueryTableName
		{
			get
			{
			    return "T_BHETestFormMatToSurf";
			}
		}
		internal override string EntityQueryOracleTableName
		{
			get
			{
				return ("T_BHETESTFORMMATTOSURF");
			}
		}
		private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
            {
                {PropertyName.EndDate, "EventDateEnd"} ,{PropertyName.StartDate, "EventDateBegin"} ,{PropertyName.MaterialsToSurfaceTime, "MatToSurfTime"} ,{PropertyName.MaterialsToSurfaceType, "MatToSurfType"} ,{PropertyName.MaterialsToSurfaceAmountUnit, "MatToSurfAmtUnit"} ,{PropertyName.MaterialsToSurfaceAmount, "MatToSurfAmount"} ,{PropertyName.TestFormationId, "BHETestFormationID"} ,{PropertyName.Id, "ID"} ,{PropertyName.Summary, "Summary"} ,{PropertyName.EndDepth, "EndDepth"} ,{PropertyName.StartDepth, "StartDepth"} ,{PropertyName.LoadFormat, "LoadFormat"} ,{PropertyName.CreateById, "CreateByID"} ,{PropertyName.CreateDate, "CreateDate"} ,{PropertyName.LastModifyById, "LastModifyByID"} ,{PropertyName.LastModifyDate, "LastModifyDate"} };
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities select e as TestMaterialsToSurface).ToList().AsDataReader();
        }
        

        #endregion

        #region Audit Log

			
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("TestFormation"))
            {
               ChangeTracker.OriginalValues.Remove("TestFormation");
            }
        }

        #endregion

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if ((entities == null || entities.Count() == 0) || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var dblist = pocoContext.TestMaterialsToSurfaceSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dictlist = dblist.ToDictionary(e => e.Id);
            var dbIds = dblist.Select(e => e.Id).ToList();

            foreach (TestMaterialsToSurface entity in entities)
            {

                // if entity is still in database
                if (!IdDoesNotExistsInDatabase(dbIds, entity))
                {
                    var pocoEntity = dictlist[entity.Id];

                    entity.StopTracking();
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);

                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    entity.StartTracking();
                }
            }
        }

		 #region ErrorChecking

        internal void ValidateEntity()
        {
            OnStartDepthChanging(StartDepth);

            OnEndDepthChanging(EndDepth);

            OnMaterialsToSurfaceAmountChanging(MaterialsToSurfaceAmount);

            OnMaterialsToSurfaceTimeChanging(MaterialsToSurfaceTime);
        }

        #endregion
		void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

   

        #region LifeCycleMethods

        private void OnStartDepthChanging(Nullable<double> newValue)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(newValue, "Start Depth");
        }

        private void OnEndDepthChanging(Nullable<double> newValue)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(newValue, "End Depth");
        }
        
        private void ResetTestFormation(int newValue)
        {if(IsDeserializing) return;

            if (this.TestFormation != null)
                if (TestFormation.Id != newValue)
                    if ((TestFormation.Id > 0) || (!newValue.IsNull()))
                        this.TestFormation = null;
        }
        
        private void OnMaterialsToSurfaceAmountChanging(Nullable<double> newValue)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(newValue, "Materials To Surface Amount");
        }
        
        private void OnMaterialsToSurfaceTimeChanging(Nullable<double> newValue)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(newValue, "Materials To Surface Time");
        }

        #endregion
    }

    #endregion

}

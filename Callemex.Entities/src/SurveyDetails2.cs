namespace Callemex.Entities
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Properties;
    using Callemex;
    using Callemex.Data.Objects;

    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Survey))]
    [TableGuid("{70A0007E-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A0007E-1D5F-11D1-8BD2-006008A4FABF}")]
    public class SurveyDetails2 : CallemexEntity, IEntityWithAuditUserInfo
    {
        #region SurveyDetails2 Primitive Properties
        [DisplayName("Geographic area")]
        [DataMember]
        public string GeographicArea
        {
            get
            {
                return GetPropertyValue(PropertyName.GeographicArea, PocoInstance.GeographicArea);
            }
            set
            {
                ValidateStringProperty(PropertyName.GeographicArea, GeographicArea, value, PocoInstance.GeographicArea, true, 255, false, newValue => SetPocoGeographicArea(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoGeographicArea(string newValue)
        {
            this.PocoInstance.GeographicArea = newValue;
        }
        [DisplayName("Key words for survey query")]
        [DataMember]
        public string KeyWords
        {
            get
            {
                return GetPropertyValue(PropertyName.KeyWords, PocoInstance.KeyWords);
            }
            set
            {
                ValidateStringProperty(PropertyName.KeyWords, KeyWords, value, PocoInstance.KeyWords, true, 255, false, newValue => SetPocoKeyWords(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoKeyWords(string newValue)
        {
            this.PocoInstance.KeyWords = newValue;
        }
        [DisplayName("Survey storage format")]
        [DataMember]
        public int? AcqLongDescription_STG_FMT
        {
            get
            {
                return GetPropertyValue(PropertyName.AcqLongDescription_STG_FMT, PocoInstance.AcqLongDescription_STG_FMT);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.AcqLongDescription_STG_FMT, AcqLongDescription_STG_FMT, value, PocoInstance.AcqLongDescription_STG_FMT, newValue => SetPocoAcqLongDescription_STG_FMT(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoAcqLongDescription_STG_FMT(int? newValue)
        {
            this.PocoInstance.AcqLongDescription_STG_FMT = newValue;
        }
        [DisplayName("Number of survey points")]
        [DataMember]
        public int? AcqLongDescription_NUM_PTS
        {
            get
            {
                return GetPropertyValue(PropertyName.AcqLongDescription_NUM_PTS, PocoInstance.AcqLongDescription_NUM_PTS);
            }
            set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.AcqLongDescription_NUM_PTS, AcqLongDescription_NUM_PTS, value, PocoInstance.AcqLongDescription_NUM_PTS, newValue => SetPocoAcqLongDescription_NUM_PTS(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoAcqLongDescription_NUM_PTS(int? newValue)
        {
            this.PocoInstance.AcqLongDescription_NUM_PTS = newValue;
        }
        [DisplayName("Packed data.")]
        [DataMember]
        public byte[] PackedData
        {
            get
            {
                return GetPropertyValue(PropertyName.PackedData, PocoInstance.PackedData);
            }
            internal set
            {
                ValidateBinaryProperty(PropertyName.PackedData, PackedData, value, PocoInstance.PackedData, newValue => SetPocoPackedData(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoPackedData(byte[] newValue)
        {
            this.PocoInstance.PackedData = newValue;
        }
        [DisplayName("Id of the referencing survey.")]
        [DataMember]
        public int SurveyId
        {
            get
            {
                return GetPropertyValue(PropertyName.SurveyId, PocoInstance.SurveyId);
            }
            set
            {
                ValidateIntReferenceIdProperty(PropertyName.SurveyId, SurveyId, value, PocoInstance.SurveyId, newValue => SetPocoSurveyId(newValue), newValue => newValue = newValue, () => { }, newValue => this.ResetSurvey(newValue));
            }
        }

        private void SetPocoSurveyId(int newValue)
        {
            this.PocoInstance.SurveyId = newValue;
        }

        private void ResetSurvey(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Survey != null && Survey.Id != newValue)
            {
                if (Survey.Id > 0 || !newValue.IsNull())
                {
                    Survey = null;
                }
            }
        }
        [DataMember]
        public int? CreateById
        {
            get
            {
                return GetNullableIdValue(PropertyName.CreateById, PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.CreateById, CreateById, value, PocoInstance.CreateById, newValue => SetPocoCreateById(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }
        [DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return GetPropertyValue(PropertyName.CreateDate, PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.CreateDate, CreateDate, value, PocoInstance.CreateDate, newValue => SetPocoCreateDate(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }
        [DataMember]
        public int? LastModifyById
        {
            get
            {
                return GetNullableIdValue(PropertyName.LastModifyById, PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty(PropertyName.LastModifyById, LastModifyById, value, PocoInstance.LastModifyById, newValue => SetPocoLastModifyById(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }
        [DataMember]
        public DateTime? LastModifyDate
        {
            get
            {
                return GetPropertyValue(PropertyName.LastModifyDate, PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty(PropertyName.LastModifyDate, LastModifyDate, value, PocoInstance.LastModifyDate, newValue => SetPocoLastModifyDate(newValue), newValue => newValue = newValue, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }
        #endregion
        internal GARRALIN.Kingdom.POCO.SurveyDetails2 PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyDetails2, GARRALIN.Kingdom.POCO.SurveyDetails2, TResult>(kingdomQueryable as IKingdomQueryable<SurveyDetails2>, originalExpression as Expression<Func<SurveyDetails2, TResult>>, currentAuthorId);
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<SurveyDetails2, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<SurveyDetails2, GARRALIN.Kingdom.POCO.SurveyDetails2, TEntity>(kingdomQueryable as IKingdomQueryable<SurveyDetails2>, originalExpression, currentAuthorId);
        }
        #region Construtors

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurveyDetails2();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public SurveyDetails2()
        {
            InitializeNewEntity();
        }

        /// <param name="poco">The poco to use for initializing the valiable PocoInstance.</param>
        internal SurveyDetails2(GARRALIN.Kingdom.POCO.SurveyDetails2 poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        /// <param name="option">The crud option.</param> 
        public SurveyDetails2(CRUDOption option) {
            InitializeNewEntity();
            base.EntityCRUDOption = option;
        }
        #endregion

        #region Navigation Properties
        internal override IKingdomPocoEntity ICallemexPocoEntity => PocoInstance;

        [DataMember]
        public Survey Survey
        {
            get
            {
                if (_survey == null && PocoInstance.Survey != null)
                {
                    _survey = PocoInstance.Survey.GetOrCreateEntity<Survey>();
                }
                return _survey;
            }
            set
            {
                if (!ReferenceEquals(Survey, value) || value == null)
                {
                    var previousValue = _survey;
                    _survey = value;
                    PocoInstance.Survey = value == null ? null : value.PocoInstance;
                    FixupSurvey(previousValue);
                    OnNavigationPropertyChanged("Survey");
                }
            }
        }
        private Survey _survey;
        #endregion

        #region Factory Helpers

        /// <summary>
        ///     This method is used by the generated code and should not be called directly.
        /// </summary>
        internal static System.Collections.ObjectModel.Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new System.Collections.ObjectModel.Collection<CallemexEntity>();
            }
            var entities = new System.Collections.ObjectModel.Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }
            return entities;
        }

    	/// <summary>
        ///     This method is used by the generated code and should not be called directly.
        /// </summary>
        internal static SurveyDetails2 CreateEntityAsDeleted(int id)
	    {
            var entity = new SurveyDetails2 { Id = id };
		entity.MarkAsDeleted();
		return entity;
	    }
 

        #endregion

 
        public override string EntitySetName
        {
            get { return "SurveyDetails2Set"; }
        }
 
        public override IEnumerable<ICallemexEntity> AllNavigationEntities {
            get
            {
                var res = new List<ICallemexEntity>();
                if (Survey.IsNotNull())
                {
                    res.Add(Survey);
                }
                return res;
            }
        }
 
        /// <param name="errorHandler">Action to call when an error is encountered.</param> 
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var exceptionMessage = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(exceptionMessage));
            }
        }
 
        protected override void ClearNavigationProperties()
        {
            Survey = null;
        }

        #region Association Fixup

        /// <param name="previousValue">The previous value.</param>
        private void FixupSurvey(Survey previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.SurveyDetails2.Remove(this);
            }

            if (Survey != null)
            {
                Survey.SurveyDetails2.Add(this);
                SurveyId = Survey.Id;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Survey") && ChangeTracker.OriginalValues["Survey"] == Survey)
                {
                    ChangeTracker.OriginalValues.Remove("Survey");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Survey", previousValue);
                }
                if (Survey != null && !Survey.ChangeTracker.ChangeTrackingEnabled)
                {
                    Survey.StartTracking();
                }
            }
        }
        #endregion

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }
        internal override string EntityQueryTableName { get { return "T_SurveyDetails2"; } }
        internal override string EntityQueryOracleTableName { get { return "T_SURVEYDETAILS2"; } }
        internal override Dictionary<string, string> DBAttributeColumnPairs { get { return _dBAttributeColumnPairs; } }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> { {"PackedData","PACKEDDATA" }, {"SurveyId","SurveyID" }, {"Id","ID" }, {"AcqLongDescription_NUM_PTS","AcqLongDescription_NUM_PTS" }, {"AcqLongDescription_STG_FMT","AcqLongDescription_STG_FMT" }, {"KeyWords","KeyWords" }, {"GeographicArea","GeographicArea" }, {"CreateById","CreateByID" }, {"CreateDate","CreateDate" }, {"LastModifyById","LastModifyByID" }, {"LastModifyDate","LastModifyDate" } };
        internal override IDataReader CreateDataReader(System.Collections.ObjectModel.ReadOnlyCollection<ICallemexEntity> entities)
        {

            return entities.Select(e => e as SurveyDetails2).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Survey"))
            {
                ChangeTracker.OriginalValues.Remove("Survey");
            }
        }
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            var ids = entities.Select(e => e.Id).ToList();
            var items = pocoContext.SurveyDetails2Set.AsNoTracking().WhereIn(e => e.Id, ids);
            var entitiesById = items.ToDictionary(e => e.Id);
            var pocoEntityIds = items.Select(e => e.Id).ToList();
            foreach (SurveyDetails2 entity in entities)
            {
			        if (IdDoesNotExistsInDatabase(pocoEntityIds, entity))
			        {
                continue;
			        }
			        var poco = entitiesById[entity.Id];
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
        void IEntityWithAuditUserInfo.SetLastModifyById(int id) => this.LastModifyById = id;
        public static class PropertyName
        {
			public const string Id = "Id";
			public const string GeographicArea = "GeographicArea";
			public const string KeyWords = "KeyWords";
			public const string AcqLongDescription_STG_FMT = "AcqLongDescription_STG_FMT";
			public const string AcqLongDescription_NUM_PTS = "AcqLongDescription_NUM_PTS";
			public const string PackedData = "PackedData";
			public const string SurveyId = "SurveyId";
			public const string CreateById = "CreateById";
			public const string CreateDate = "CreateDate";
			public const string LastModifyById = "LastModifyById";
			public const string LastModifyDate = "LastModifyDate";
        }

    }
}

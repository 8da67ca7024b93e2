namespace Callemex.Entities
{
    using Callemex.Data.Objects;
    using System.Data;
    using System.Linq.Expressions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Callemex.Data;
    using System.Collections.ObjectModel;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;
    using System.Globalization;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Callemex.Entities.Properties;
    using GARRALIN.Kingdom.POCO;
    using GARRALIN.Kingdom.POCO.Interfaces;
    using Callemex;

    /// <summary>
    /// Do not change manually.
    /// </summary>
    [ObjectGuid("{70A0050B-1D5F-11D1-8BD2-006008A4FABF}")]
    [TableGuid("{70A0050B-1D5F-11D1-8BD2-006008A4FABF}")]
    [DataContract(IsReference = true)]
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    internal class TCompletionTubing : CallemexEntity, IEntityWithAuditUserInfo
    {
        internal GARRALIN.Kingdom.POCO.TCompletionTubing PocoInstance;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TCompletionTubing, GARRALIN.Kingdom.POCO.TCompletionTubing, TResult>(kingdomQueryable as IKingdomQueryable<TCompletionTubing>, originalExpression as Expression<Func<TCompletionTubing, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<TCompletionTubing, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<TCompletionTubing, GARRALIN.Kingdom.POCO.TCompletionTubing, TEntity>(kingdomQueryable as IKingdomQueryable<TCompletionTubing>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.TCompletionTubing();
            this.BaseInitialize((GARRALIN.Kingdom.POCO.TCompletionTubing)this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public TCompletionTubing() : base()
        {
            InitializeNewEntity();
        }

        internal TCompletionTubing(GARRALIN.Kingdom.POCO.TCompletionTubing poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize((GARRALIN.Kingdom.POCO.TCompletionTubing)poco, ObjectState.Unchanged, CRUDOption.Update);
        }

        public TCompletionTubing(CRUDOption option)
        {
            InitializeNewEntity();
            this.EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get
            {
                return this.PocoInstance;
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get
            {
                return this.GetPropertyValue("BoreholeId", this.PocoInstance.BoreholeId);
            }

            set
            {
                this.ValidateIntNonReferenceIdProperty("BoreholeId", this.BoreholeId, value, this.PocoInstance.BoreholeId, SetPocoBoreholeId, i => { }, () => { });
            }
        }

        private void SetPocoBoreholeId(int newValue)
        {
            this.PocoInstance.BoreholeId = newValue;
        }

        [DataMember]
        public System.Nullable<System.DateTime> EventDateBegin
        {
            get
            {
                return this.GetPropertyValue("EventDateBegin", this.PocoInstance.EventDateBegin);
            }

            set
            {
                this.ValidateDateTimeProperty("EventDateBegin", this.EventDateBegin, value, this.PocoInstance.EventDateBegin, SetPocoEventDateBegin, i => { }, () => { });
            }
        }

        private void SetPocoEventDateBegin(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.EventDateBegin = newValue;
        }

        [DataMember]
        public System.Nullable<System.DateTime> EventDateEnd
        {
            get
            {
                return this.GetPropertyValue("EventDateEnd", this.PocoInstance.EventDateEnd);
            }

            set
            {
                this.ValidateDateTimeProperty("EventDateEnd", this.EventDateEnd, value, this.PocoInstance.EventDateEnd, SetPocoEventDateEnd, i => { }, () => { });
            }
        }

        private void SetPocoEventDateEnd(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.EventDateEnd = newValue;
        }

        [DataMember]
        public string Summary
        {
            get
            {
                return this.GetPropertyValue("Summary", this.PocoInstance.Summary);
            }

            set
            {
                this.ValidateStringProperty("Summary", this.Summary, value, this.PocoInstance.Summary, true, -1, false, SetPocoSummary, i => { }, () => { });
            }
        }

        private void SetPocoSummary(string newValue)
        {
            this.PocoInstance.Summary = newValue;
        }

        [DataMember]
        public System.Nullable<int> LoadFormat
        {
            get
            {
                return this.GetPropertyValue("LoadFormat", this.PocoInstance.LoadFormat);
            }

            set
            {
                this.ValidateIntNonReferenceIdProperty("LoadFormat", this.LoadFormat, value, this.PocoInstance.LoadFormat, SetPocoLoadFormat, i => { }, () => { });
            }
        }

        private void SetPocoLoadFormat(System.Nullable<int> newValue)
        {
            this.PocoInstance.LoadFormat = newValue;
        }

        [DataMember]
        public System.Nullable<double> StartDepth
        {
            get
            {
                return this.GetPropertyValue("StartDepth", this.PocoInstance.StartDepth);
            }

            set
            {
                this.ValidateNullableDoubleProperty(false, "StartDepth", this.StartDepth, value, this.PocoInstance.StartDepth, SetPocoStartDepth, i => { }, () => { });
            }
        }

        private void SetPocoStartDepth(System.Nullable<double> newValue)
        {
            this.PocoInstance.StartDepth = newValue;
        }

        [DataMember]
        public System.Nullable<double> EndDepth
        {
            get
            {
                return this.GetPropertyValue("EndDepth", this.PocoInstance.EndDepth);
            }

            set
            {
                this.ValidateNullableDoubleProperty(false, "EndDepth", this.EndDepth, value, this.PocoInstance.EndDepth, SetPocoEndDepth, i => { }, () => { });
            }
        }

        private void SetPocoEndDepth(System.Nullable<double> newValue)
        {
            this.PocoInstance.EndDepth = newValue;
        }

        [DataMember]
        public System.Nullable<int> TubingStringNumber
        {
            get
            {
                return this.GetPropertyValue("TubingStringNumber", this.PocoInstance.TubingStringNumber);
            }

            set
            {
                this.ValidateIntNonReferenceIdProperty("TubingStringNumber", this.TubingStringNumber, value, this.PocoInstance.TubingStringNumber, SetPocoTubingStringNumber, i => { }, () => { });
            }
        }

        private void SetPocoTubingStringNumber(System.Nullable<int> newValue)
        {
            this.PocoInstance.TubingStringNumber = newValue;
        }

        [DataMember]
        public System.Nullable<int> FormationNameId
        {
            get
            {
                return this.GetNullableIdValue("FormationNameId", this.PocoInstance.FormationNameId);
            }

            set
            {
                this.ValidateIntNonReferenceIdProperty("FormationNameId", this.FormationNameId, value, this.PocoInstance.FormationNameId, SetPocoFormationNameId, i => { }, () => { });
            }
        }

        private void SetPocoFormationNameId(System.Nullable<int> newValue)
        {
            this.PocoInstance.FormationNameId = newValue;
        }

        [DataMember]
        public System.Nullable<double> TubingSize
        {
            get
            {
                return this.GetPropertyValue("TubingSize", this.PocoInstance.TubingSize);
            }

            set
            {
                this.ValidateNullableDoubleProperty(false, "TubingSize", this.TubingSize, value, this.PocoInstance.TubingSize, SetPocoTubingSize, i => { }, () => { });
            }
        }

        private void SetPocoTubingSize(System.Nullable<double> newValue)
        {
            this.PocoInstance.TubingSize = newValue;
        }

        [DataMember]
        public string Comment
        {
            get
            {
                return this.GetPropertyValue("Comment", this.PocoInstance.Comment);
            }

            set
            {
                this.ValidateStringProperty("Comment", this.Comment, value, this.PocoInstance.Comment, true, -1, false, SetPocoComment, i => { }, () => { });
            }
        }

        private void SetPocoComment(string newValue)
        {
            this.PocoInstance.Comment = newValue;
        }

        [DataMember]
        public System.Nullable<int> CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }

            internal set
            {
                this.ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, SetPocoCreateById, i => { }, () => { });
            }
        }

        private void SetPocoCreateById(System.Nullable<int> newValue)
        {
            this.PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }

            internal set
            {
                this.ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, SetPocoCreateDate, i => { }, () => { });
            }
        }

        private void SetPocoCreateDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public System.Nullable<int> LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }

            internal set
            {
                this.ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, SetPocoLastModifyById, i => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(System.Nullable<int> newValue)
        {
            this.PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public System.Nullable<System.DateTime> LastModifyDate
        {
            get
            {
                return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }

            internal set
            {
                this.ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, SetPocoLastModifyDate, i => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(System.Nullable<System.DateTime> newValue)
        {
            this.PocoInstance.LastModifyDate = newValue;
        }

        public override string EntitySetName
        {
            get { return "TCompletionTubingSet"; }
        }

        public override IEnumerable<Callemex.Data.Objects.ICallemexEntity> AllNavigationEntities
        {
            get
            {
                return new List<Callemex.Data.Objects.ICallemexEntity> { };
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (this.IsEntityValid)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }

        }

        protected override void ClearNavigationProperties()
        {

        }

        internal override string EntityQueryTableName { get { return "T_BHECompTubingGen"; } }

        internal override string EntityQueryOracleTableName { get { return "T_BHECOMPTUBINGGEN"; } }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>()
       {
                             { "Comment","TextBody" },
                             { "FormationNameId","FormationNameID" },
                             { "TubingStringNumber","TubingStringNo" },
                             { "BoreholeId","BoreholeID" },
                             { "Id","ID" },
                             { "TubingSize","TubingSize" },
                             { "EndDepth","EndDepth" },
                             { "StartDepth","StartDepth" },
                             { "LoadFormat","LoadFormat" },
                             { "Summary","Summary" },
                             { "EventDateEnd","EventDateEnd" },
                             { "EventDateBegin","EventDateBegin" },
                             { "CreateById","CreateByID" },
                             { "CreateDate","CreateDate" },
                             { "LastModifyById","LastModifyByID" },
                             { "LastModifyDate","LastModifyDate" },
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
            return entities.Select(e => e as TCompletionTubing).ToList().AsDataReader();
        }

        internal override void UpdateEntitysFromDb(Callemex.Data.Objects.ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();

            var pocoEntities = pocoContext.TCompletionTubingSet.AsNoTracking().WhereIn(e => e.Id, ids);
            var dictPocoEntities = pocoEntities.ToDictionary(e => e.Id);
            var pocoIds = pocoEntities.Select(e => e.Id).ToList();
            foreach (TCompletionTubing entity in entities)
            {
                if (IdDoesNotExistsInDatabase(pocoIds, entity))
                {
                    continue;
                }

                var pocoEntity = dictPocoEntities[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(pocoEntity);
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
            }
        }

        internal void ValidateEntity()
        {

        }
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }

        #region Primitive Properties

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string EventDateBegin = "EventDateBegin";
            public const string EventDateEnd = "EventDateEnd";
            public const string Summary = "Summary";
            public const string LoadFormat = "LoadFormat";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string TubingStringNumber = "TubingStringNumber";
            public const string FormationNameId = "FormationNameId";
            public const string TubingSize = "TubingSize";
            public const string Comment = "Comment";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
        }

        #endregion
    }
}

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Entity;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Globalization;
using System.Text;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Data.Objects;

namespace Callemex.Entities
{
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Borehole))]
    [TableGuidAttribute("{70A0050B-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A0050B-1D5F-11D1-8BD2-006008A4FABF}")]
    public class CompletionTubing : CallemexEntity, ICallemexEntityWithStartEndDepth, IEntityWithAuditUserInfo
    {
        internal global::GARRALIN.Kingdom.POCO.CompletionTubing PocoInstance;
        private Borehole _borehole;

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CompletionTubing, global::GARRALIN.Kingdom.POCO.CompletionTubing, TResult>(kingdomQueryable as IKingdomQueryable<CompletionTubing>, originalExpression as System.Linq.Expressions.Expression<Func<CompletionTubing, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<CompletionTubing, TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<CompletionTubing, global::GARRALIN.Kingdom.POCO.CompletionTubing, TEntity>(kingdomQueryable as IKingdomQueryable<CompletionTubing>, originalExpression, currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new global::GARRALIN.Kingdom.POCO.CompletionTubing();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public CompletionTubing()
        {
            InitializeNewEntity();
        }

        internal CompletionTubing(global::GARRALIN.Kingdom.POCO.CompletionTubing poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public CompletionTubing(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        [DisplayName("Bore hole identifier")]
        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue<int>("BoreholeId", PocoInstance.BoreholeId); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId,
                    (newValue) => SetPocoBoreholeId(newValue),
                    (newValue) => { },
                    () => { },
                    (newValue) => ResetBorehole(newValue));
            }
        }

        private void SetPocoBoreholeId(int newValue)
        {
            PocoInstance.BoreholeId = newValue;
        }

        private void ResetBorehole(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (this.Borehole != null && this.Borehole.Id != newValue)
            {
                if (this.Borehole.Id > 0 || !newValue.IsNull())
                {
                    this.Borehole = null;
                }
            }
        }

        [DisplayName("Event date begin")]
        [DataMember]
        public DateTime? EventDateBegin
        {
            get { return GetPropertyValue<DateTime?>("EventDateBegin", PocoInstance.EventDateBegin); }
            set
            {
                ValidateDateTimeProperty("EventDateBegin", EventDateBegin, value, PocoInstance.EventDateBegin,
                    (newValue) => SetPocoEventDateBegin(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoEventDateBegin(DateTime? newValue)
        {
            PocoInstance.EventDateBegin = newValue;
        }

        [DisplayName("Event date end")]
        [DataMember]
        public DateTime? EventDateEnd
        {
            get { return GetPropertyValue<DateTime?>("EventDateEnd", PocoInstance.EventDateEnd); }
            set
            {
                ValidateDateTimeProperty("EventDateEnd", EventDateEnd, value, PocoInstance.EventDateEnd,
                    (newValue) => SetPocoEventDateEnd(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoEventDateEnd(DateTime? newValue)
        {
            PocoInstance.EventDateEnd = newValue;
        }

        [DisplayName("Summary")]
        [DataMember]
        public string Summary
        {
            get { return GetPropertyValue<string>("Summary", PocoInstance.Summary); }
            set
            {
                ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, -1, false,
                    (newValue) => SetPocoSummary(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoSummary(string newValue)
        {
            PocoInstance.Summary = newValue;
        }

        [DisplayName("Load format")]
        [DataMember]
        public int? LoadFormat
        {
            get { return GetPropertyValue<int?>("LoadFormat", PocoInstance.LoadFormat); }
            set
            {
                ValidateIntNonReferenceIdProperty("LoadFormat", LoadFormat, value, PocoInstance.LoadFormat,
                    (newValue) => SetPocoLoadFormat(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoLoadFormat(int? newValue)
        {
            PocoInstance.LoadFormat = newValue;
        }

        [DisplayName("Start depth")]
        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue<double?>("StartDepth", PocoInstance.StartDepth); }
            set
            {
                _dbCompositeKeysString = null;

                ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth,
                    (newValue) => SetPocoStartDepth(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoStartDepth(double? newValue)
        {
            PocoInstance.StartDepth = newValue;
        }

        [DisplayName("End depth")]
        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue<double?>("EndDepth", PocoInstance.EndDepth); }
            set
            {
                _dbCompositeKeysString = null;

                ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth,
                    (newValue) => SetPocoEndDepth(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoEndDepth(double? newValue)
        {
            PocoInstance.EndDepth = newValue;
        }

        [DisplayName("Tubing string number")]
        [DataMember]
        public int? TubingStringNumber
        {
            get { return GetPropertyValue<int?>("TubingStringNumber", PocoInstance.TubingStringNumber); }
            set
            {
                ValidateIntNonReferenceIdProperty("TubingStringNumber", TubingStringNumber, value, PocoInstance.TubingStringNumber,
                    (newValue) => SetPocoTubingStringNumber(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoTubingStringNumber(int? newValue)
        {
            PocoInstance.TubingStringNumber = newValue;
        }

        [DisplayName("Formation name")]
        [DataMember]
        public string FormationName
        {
            get { return GetPropertyValue<string>("FormationName", PocoInstance.FormationName); }
            set
            {
                ValidateStringProperty("FormationName", FormationName, value, PocoInstance.FormationName, true, -1, true,
                    (newValue) => SetPocoFormationName(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoFormationName(string newValue)
        {
            PocoInstance.FormationName = newValue;
        }

        [DisplayName("Tubing size")]
        [DataMember]
        public double? TubingSize
        {
            get { return GetPropertyValue<double?>("TubingSize", PocoInstance.TubingSize); }
            set
            {
                ValidateNullableDoubleProperty(false, "TubingSize", TubingSize, value, PocoInstance.TubingSize,
                    (newValue) => SetPocoTubingSize(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoTubingSize(double? newValue)
        {
            PocoInstance.TubingSize = newValue;
        }

        [DisplayName("Comment")]
        [DataMember]
        public string Comment
        {
            get { return GetPropertyValue<string>("Comment", PocoInstance.Comment); }
            set
            {
                ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, -1, false,
                    (newValue) => SetPocoComment(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoComment(string newValue)
        {
            PocoInstance.Comment = newValue;
        }

        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById,
                    (newValue) => SetPocoCreateById(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue<DateTime?>("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate,
                    (newValue) => SetPocoCreateDate(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById,
                    (newValue) => SetPocoLastModifyById(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue<DateTime?>("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate,
                    (newValue) => SetPocoLastModifyDate(newValue),
                    (newValue) => { },
                    () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null
                    && PocoInstance.Borehole != null)
                {
                    _borehole = ExtensionMethods.GetOrCreateEntity<global::Callemex.Entities.Borehole>(PocoInstance.Borehole);
                }
                return _borehole;
            }
            set
            {
                if (!ReferenceEquals(Borehole, value)
                    || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
                return new Collection<CallemexEntity>();

            var collection = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                collection.Add((CallemexEntity)(CreateEntityAsDeleted(id)));
            }
            return collection;
        }

        internal static CompletionTubing CreateEntityAsDeleted(int id)
        {
            var instance = new CompletionTubing();
            instance.Id = id;
            instance.MarkAsDeleted();
            return instance;
        }

        #region EntityCommonPart

        public override string EntitySetName
        {
            get { return "CompletionTubingSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entityList = new List<ICallemexEntity>();
                if (this.Borehole.IsNotNull()) { entityList.Add(this.Borehole); }
                return entityList;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string msg = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(msg));
            }
        }

        protected override void ClearNavigationProperties()
        {
            this.Borehole = null;
        }

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CompletionTubings.Remove(this);
            }

            if (this.Borehole != null)
            {
                this.Borehole.CompletionTubings.Add(this);
                BoreholeId = this.Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && (ChangeTracker.OriginalValues["Borehole"] == this.Borehole))
                {
                    ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if (this.Borehole != null && !this.Borehole.ChangeTracker.ChangeTrackingEnabled)
                {
                    this.Borehole.StartTracking();
                }
            }
        }

        #endregion

        #region DbQueryCommonPart

        static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            {"BoreholeId", true},
{"StartDepth", false},
{"EndDepth", false},
        };

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if (!CheckStartAndEndDepthCannotBothBeNull("CompletionTubing", this.StartDepth, this.EndDepth))
            {
                return false;
            }
            if (!ValidateNaturalKey("CompletionTubing.BoreholeId", this.BoreholeId))
            {
                return false;
            }

            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
                throw new InvalidOperationException("It is not valid property Name");

            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        internal override string GetCompositekeysString()
        {
            var sb = new StringBuilder();

            var delete = "";
            sb.Append(delete);
            if (this.BoreholeId.IsNotNull()) { sb.Append(this.BoreholeId.ToString(CultureInfo.InvariantCulture)); }
            delete = ":";

            sb.Append(delete);
            if (this.StartDepth.IsNotNull()) { sb.Append(this.StartDepth.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture)); }
            delete = ":";

            sb.Append(delete);
            if (this.EndDepth.IsNotNull()) { sb.Append(this.EndDepth.GetValueOrDefault().ToString("0.##", CultureInfo.InvariantCulture)); }
            delete = ":";

            return sb.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return (new List<string> { "BoreholeId", "StartDepth", "EndDepth" }).AsReadOnly();
            }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return @"
              SELECT ct.ID, ct.BoreholeID, ct.EventDateBegin, ct.EventDateEnd, ct.Summary, ct.LoadFormat, ct.StartDepth, ct.EndDepth, ct.TubingStringNo,
              n1.Name AS FormationName, ct.TubingSize, ct.TextBody,
              ct.CreateByID, ct.CreateDate, ct.LastModifyByID, ct.LastModifyDate
              FROM T_BHECompTubingGen AS ct
              LEFT OUTER JOIN T_Name AS n1
              INNER JOIN T_NameSpace AS ns1  ON n1.NameSpaceID = ns1.ID  AND ns1.Name  = 'Formation' ON ct.FormationNameID  = n1.ID
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return @"
              SELECT CT.ID, CT.BOREHOLEID, CT.EVENTDATEBEGIN, CT.EVENTDATEEND, CT.SUMMARY, CT.LOADFORMAT, CT.STARTDEPTH, CT.ENDDEPTH, CT.TUBINGSTRINGNO,
              N1.NAME FORMATIONNAME, CT.TUBINGSIZE, CT.TEXTBODY,
              CT.CREATEBYID, CT.CREATEDATE, CT.LASTMODIFYBYID, CT.LASTMODIFYDATE
              FROM T_BHECOMPTUBINGGEN CT
              LEFT OUTER JOIN T_NAME N1
              INNER JOIN T_NAMESPACE NS1  ON N1.NAMESPACEID = NS1.ID  AND NS1.NAME  = 'Formation' ON CT.FORMATIONNAMEID  = N1.ID
            ";
            }
        }

        static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            {"TubingStringNumber", "TubingStringNo"},
            {"BoreholeId", "BoreholeID"},
            {"Id", "ID"},
            {"Comment", "TextBody"},
            {"TubingSize", "TubingSize"},
            {"FormationName", "FormationName"},
            {"EndDepth", "EndDepth"},
            {"StartDepth", "StartDepth"},
            {"LoadFormat", "LoadFormat"},
            {"Summary", "Summary"},
            {"EventDateEnd", "EventDateEnd"},
            {"EventDateBegin", "EventDateBegin"},
            {"CreateById", "CreateByID"},
            {"CreateDate", "CreateDate"},
            {"LastModifyById", "LastModifyByID"},
            {"LastModifyDate", "LastModifyDate"},
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return (from e in entities
                    let entity = e as CompletionTubing
                    select entity).ToList().AsDataReader();
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                ChangeTracker.OriginalValues.Remove("Borehole");
            }
        }

        public override bool IsView
        {
            get { return true; }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null
                || entities.Count() == 0
                || pocoContext == null)
                return;

            var ids = entities.Select(e => e.Id).ToList();
            var pocos = pocoContext.CompletionTubingSet.AsNoTracking()
                .WhereIn(e => e.Id, ids);

            Dictionary<int, GARRALIN.Kingdom.POCO.CompletionTubing> pocoDictionary = pocos.ToDictionary(e => e.Id);
            var pocoIdList = pocos.Select(e => e.Id).ToList();
            foreach (CompletionTubing entity in entities)
            {
                if (IdDoesNotExistsInDatabase(pocoIdList, entity))
                    continue;

                var poco = pocoDictionary[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);

                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();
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
            public const string FormationName = "FormationName";
            public const string TubingSize = "TubingSize";
            public const string Comment = "Comment";

            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            static public Collection<string> NaturalKeyPropertyNames = 
                new Collection<string>(new List<string> { 
                    "BoreholeId",
                    "StartDepth",
                    "EndDepth"});
        }
    }
}

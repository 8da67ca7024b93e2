using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Callemex.Data.Objects;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using GARRALIN.Kingdom.POCO;
using Poco = GARRALIN.Kingdom.POCO.ZoneAttributeText;

namespace Callemex.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [TableGuid("{70A00008-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00008-1D5F-11D1-8BD2-006008A4FABF}")]
    [KnownType(typeof(ZoneAttributeDefinition))]
    [KnownType(typeof(ZoneInterval))]
    public class ZoneAttributeText : CallemexEntity, IEntityWithAuditInfo, IEntityWithAuditUserInfo,
                                     ICallemexEntityWithOwningAuthor, IZoneAttribute
    {
        #region Factory Methods
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(
            IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ZoneAttributeText, Poco, TResult>(kingdomQueryable as IKingdomQueryable<ZoneAttributeText>, originalExpression as Expression<Func<ZoneAttributeText, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            #pragma warning disable 618
            return new SelectedKingdomQueryable<ZoneAttributeText, Poco, TEntity>(kingdomQueryable as IKingdomQueryable<ZoneAttributeText>, null, currentAuthorId);
            #pragma warning restore 618
        }
        #endregion

        #region Fields

        internal Poco PocoInstance;

        private ZoneAttributeDefinition _zoneAttributeDefinition;
        private ZoneInterval _zoneInterval;

        #endregion

        #region Initialization
        private void InitializeNewEntity()
        {
            PocoInstance = new Poco();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        internal ZoneAttributeText(Poco poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco);
        }

        public ZoneAttributeText(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        public ZoneAttributeText()
        {
            InitializeNewEntity();
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }
        #endregion

        #region Scalar Properties

        [DisplayName(@"zone attribute id")]
        [DataMember]
        public int ZoneAttributeDefinitionId
        {
            get { return GetPropertyValue("ZoneAttributeDefinitionId", PocoInstance.ZoneAttributeDefinitionId); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("ZoneAttributeDefinitionId", ZoneAttributeDefinitionId, value, PocoInstance.ZoneAttributeDefinitionId, SetPocoZoneAttributeDefinitionId, newValue => { }, () => { }, newValue => ResetZoneAttributeDefinition(newValue));
            }
        }

        private void SetPocoZoneAttributeDefinitionId(int newValue)
        {
            PocoInstance.ZoneAttributeDefinitionId = newValue;
        }

        private void ResetZoneAttributeDefinition(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ZoneAttributeDefinition != null && ZoneAttributeDefinition.Id != newValue)
            {

                if (ZoneAttributeDefinition.Id > 0 || newValue.IsNotNull())
                {

                    ZoneAttributeDefinition = null;

                }
            }
        }

        [DisplayName(@"zone interval id")]
        [DataMember]
        public int ZoneIntervalId
        {
            get { return GetPropertyValue("ZoneIntervalId", PocoInstance.ZoneIntervalId); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("ZoneIntervalId", ZoneIntervalId, value, PocoInstance.ZoneIntervalId, SetPocoZoneIntervalId, newValue => { }, () => { }, newValue => ResetZoneInterval(newValue));
            }
        }

        private void SetPocoZoneIntervalId(int newValue)
        {
            PocoInstance.ZoneIntervalId = newValue;
        }

        private void ResetZoneInterval(int newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (ZoneInterval != null && ZoneInterval.Id != newValue)
            {

                if (ZoneInterval.Id > 0 || newValue.IsNotNull())
                {

                    ZoneInterval = null;

                }
            }
        }

        [DisplayName(@"zone attribute value (type of text)")]
        [DataMember]
        public string Value
        {
            get { return GetPropertyValue("Value", PocoInstance.Value); }
            set
            {
                ValidateStringProperty("Value", Value, value, PocoInstance.Value, true, 255, false, SetPocoValue, newValue => { }, () => { });
            }
        }

        private void SetPocoValue(string newValue)
        {
            PocoInstance.Value = newValue;
        }

        [DisplayName(@"comment notes")]
        [DataMember]
        public string Comments
        {
            get { return GetPropertyValue("Comments", PocoInstance.Comments); }
            set
            {
                ValidateStringProperty("Comments", Comments, value, PocoInstance.Comments, true, 255, false, SetPocoComments, newValue => { }, () => { });
            }
        }

        private void SetPocoComments(string newValue)
        {
            PocoInstance.Comments = newValue;
        }

        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate, SetPocoCreateDate, newValue => { }, () => { });
            }
        }

        private void SetPocoCreateDate(DateTime? newValue)
        {
            PocoInstance.CreateDate = newValue;
        }

        [DataMember]
        public string CreateBy
        {
            get { return GetPropertyValue("CreateBy", PocoInstance.CreateBy); }
            internal set
            {
                ValidateStringProperty("CreateBy", CreateBy, value, PocoInstance.CreateBy, true, -1, false, SetPocoCreateBy, newValue => { }, () => { });
            }
        }

        private void SetPocoCreateBy(string newValue)
        {
            PocoInstance.CreateBy = newValue;
        }

        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate, SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        [DataMember]
        public string LastModifyBy
        {
            get { return GetPropertyValue("LastModifyBy", PocoInstance.LastModifyBy); }
            internal set
            {
                ValidateStringProperty("LastModifyBy", LastModifyBy, value, PocoInstance.LastModifyBy, true, -1, false, SetPocoLastModifyBy, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyBy(string newValue)
        {
            PocoInstance.LastModifyBy = newValue;
        }

        [DataMember]
        public string QualityCodeMarker
        {
            get { return GetPropertyValue("QualityCodeMarker", PocoInstance.QualityCodeMarker); }
            set
            {
                ValidateStringProperty("QualityCodeMarker", QualityCodeMarker, value, PocoInstance.QualityCodeMarker, true, 255, false, SetPocoQualityCodeMarker, newValue => { }, () => { });
            }
        }

        private void SetPocoQualityCodeMarker(string newValue)
        {
            PocoInstance.QualityCodeMarker = newValue;
        }

        [DataMember]
        internal int ZoneId
        {
            get { return GetPropertyValue("ZoneId", PocoInstance.ZoneId); }
            set
            {
                ValidateIntNonReferenceIdProperty("ZoneId", ZoneId, value, PocoInstance.ZoneId, SetPocoZoneId, newValue => { }, () => { });
            }
        }

        private void SetPocoZoneId(int newValue)
        {
            PocoInstance.ZoneId = newValue;
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, SetPocoOwningAuthorId, newValue => OnOwningAuthorIdChanging(newValue), () => { });
            }
        }

        private void OnOwningAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, PocoInstance.OwningAuthorId, PropertyName.OwningAuthorId);
        }

        private void SetPocoOwningAuthorId(int newValue)
        {
            PocoInstance.OwningAuthorId = newValue;
        }

        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById, SetPocoCreateById, newValue => { }, () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public int? LastModifyById
        {
            get { return GetNullableIdValue("LastModifyById", PocoInstance.LastModifyById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", LastModifyById, value, PocoInstance.LastModifyById, SetPocoLastModifyById, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public ZoneAttributeDefinition ZoneAttributeDefinition
        {
            get
            {
                if (_zoneAttributeDefinition == null && PocoInstance.ZoneAttributeDefinition != null)
                {
                    _zoneAttributeDefinition = ExtensionMethods.GetOrCreateEntity<ZoneAttributeDefinition>(PocoInstance.ZoneAttributeDefinition);
                }
                return _zoneAttributeDefinition;
            }
            set
            {
                if (!ReferenceEquals(ZoneAttributeDefinition, value) || value is null)
                {
                    ZoneAttributeDefinition previousValue = _zoneAttributeDefinition;
                    _zoneAttributeDefinition = value;
                    PocoInstance.ZoneAttributeDefinition = value == null ? null : value.PocoInstance;
                    FixupZoneAttributeDefinition(previousValue);
                    OnNavigationPropertyChanged("ZoneAttributeDefinition");
                }
            }
        }

        [DataMember]
        public ZoneInterval ZoneInterval
        {
            get
            {
                if (_zoneInterval == null && PocoInstance.ZoneInterval != null)
                {
                    _zoneInterval = ExtensionMethods.GetOrCreateEntity<ZoneInterval>(PocoInstance.ZoneInterval);
                }
                return _zoneInterval;
            }
            set
            {
                if (!ReferenceEquals(ZoneInterval, value) || value is null)
                {
                    ZoneInterval previousValue = _zoneInterval;
                    _zoneInterval = value;
                    PocoInstance.ZoneInterval = value == null ? null : value.PocoInstance;
                    FixupZoneInterval(previousValue);
                    OnNavigationPropertyChanged("ZoneInterval");
                }
            }
        }

        #endregion

        #region Association Fixup

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids is null)
            {
                return new Collection<CallemexEntity>();
            }

            var retVal = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                retVal.Add(CreateEntityAsDeleted(id));
            }

            return retVal;
        }

        internal static ZoneAttributeText CreateEntityAsDeleted(Int32 id)
        {
            var instance = new ZoneAttributeText
                {
                    Id = id
                };
            instance.MarkAsDeleted();
            return instance;
        }

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string ZoneAttributeDefinitionId = "ZoneAttributeDefinitionId";
            public const string ZoneIntervalId = "ZoneIntervalId";
            public const string Value = "Value";
            public const string Comments = "Comments";
            public const string CreateDate = "CreateDate";
            public const string CreateBy = "CreateBy";
            public const string LastModifyDate = "LastModifyDate";
            public const string LastModifyBy = "LastModifyBy";
            public const string QualityCodeMarker = "QualityCodeMarker";
            public const string ZoneId = "ZoneId";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string CreateById = "CreateById";
            public const string LastModifyById = "LastModifyById";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string> { "ZoneAttributeDefinitionId", "ZoneIntervalId" });
        }
        #endregion

        #region Non-Nav CallemexEntity Methods

        public override string EntitySetName
        {
            get { return "ZoneAttributeTextSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var allNavEntities = new List<ICallemexEntity>();

                if (ZoneAttributeDefinition.IsNotNull())
                {
                    allNavEntities.Add(ZoneAttributeDefinition);
                }
                if (ZoneInterval.IsNotNull())
                {
                    allNavEntities.Add(ZoneInterval);
                }

                return allNavEntities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, System.Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                var errorMessage = String.Format(System.Globalization.CultureInfo.CurrentCulture, Properties.Resources.InvalidParent,
patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new System.Data.ConstraintException(errorMessage));
            }
        }
        #endregion

        #region Association Methods

        protected override void ClearNavigationProperties()
        {
            ZoneAttributeDefinition = null;
            ZoneInterval = null;
        }

        private void FixupZoneAttributeDefinition(ZoneAttributeDefinition previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ZoneAttributeTexts.Remove(this);
            }

            if (ZoneAttributeDefinition != null)
            {
                ZoneAttributeDefinition.ZoneAttributeTexts.Add(this);
                ZoneAttributeDefinitionId = ZoneAttributeDefinition.Id;
            }

            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("ZoneAttributeDefinition")
                    && (this.ChangeTracker.OriginalValues["ZoneAttributeDefinition"] as ZoneAttributeDefinition)
                    == (this.ZoneAttributeDefinition as ZoneAttributeDefinition))
                {

                    this.ChangeTracker.OriginalValues.Remove("ZoneAttributeDefinition");

                }
                else
                {

                    this.ChangeTracker.RecordOriginalValue("ZoneAttributeDefinition", previousValue);

                }

                if (ZoneAttributeDefinition != null && !ZoneAttributeDefinition.ChangeTracker.ChangeTrackingEnabled)
                {
                    ZoneAttributeDefinition.StartTracking();
                }
            }
        }

        private void FixupZoneInterval(ZoneInterval previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ZoneAttributeTexts.Remove(this);
            }

            if (ZoneInterval != null)
            {
                ZoneInterval.ZoneAttributeTexts.Add(this);
                ZoneIntervalId = ZoneInterval.Id;
            }

            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (this.ChangeTracker.OriginalValues.ContainsKey("ZoneInterval")
                    && (this.ChangeTracker.OriginalValues["ZoneInterval"] as ZoneInterval)
                    == (this.ZoneInterval as ZoneInterval))
                {

                    this.ChangeTracker.OriginalValues.Remove("ZoneInterval");

                }
                else
                {

                    this.ChangeTracker.RecordOriginalValue("ZoneInterval", previousValue);

                }

                if (ZoneInterval != null && !ZoneInterval.ChangeTracker.ChangeTrackingEnabled)
                {
                    ZoneInterval.StartTracking();
                }
            }
        }

        #endregion

        #region NaturalKey

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";

            if (!ValidateNaturalKey("ZoneAttributeText.ZoneAttributeDefinitionId", ZoneAttributeDefinitionId))
            {
                return false;
            }
            if (!ValidateNaturalKey("ZoneAttributeText.ZoneIntervalId", ZoneIntervalId))
            {
                return false;
            }

            return true;
        }

        internal override bool IsNaturalKeyRequired(string propertyName)
        {
            if (!_IsNaturalKeyAndRequiredPropertyDirectory.ContainsKey(propertyName))
            {
                throw new InvalidOperationException("It is not valid property Name");
            }
            return _IsNaturalKeyAndRequiredPropertyDirectory[propertyName];
        }

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            {"ZoneAttributeDefinitionId",true},
            {"ZoneIntervalId",true},
        };

        internal override string GetCompositekeysString()
        {
            var retStringBuilder = new StringBuilder();
            var seperator = "";
            retStringBuilder.Append(seperator);
            if (ZoneAttributeDefinitionId.IsNotNull())
            {
                retStringBuilder.Append(ZoneAttributeDefinitionId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            seperator = ":";
            retStringBuilder.Append(seperator);
            if (ZoneIntervalId.IsNotNull())
            {
                retStringBuilder.Append(ZoneIntervalId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            seperator = ":";
            return retStringBuilder.ToString();
        }
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get { return new ReadOnlyCollection<string>(new List<string> { "ZoneAttributeDefinitionId", "ZoneIntervalId" }); }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);

        }
        #endregion

        #region ObjectQueries

        internal override string EntityQueryTableName
        {
            get
            {
                return
                    @"
              SELECT av.ID,av.ZoneAttribDef2ID, av.ZoneIntervalID,
              av.TextValue, av.Comments, av.ZoneID, av.OwningAuthorID,
              av.CreateDate, av.CreateBy, av.LastModifyDate, av.LastModifyBy, av.CreateByID, av.LastModifyByID, av.QualityCodeMarker
              FROM T_ZoneIntervalAV2 AS av
              INNER JOIN T_ZoneInterval   AS iv ON av.ZoneIntervalID = iv.ID
              INNER JOIN T_ZoneAttribDef2 AS at ON av.ZoneAttribDef2ID = at.ID AND at.VariantType = 8
            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return
                    @"
              SELECT AV.ID,AV.ZONEATTRIBDEF2ID, AV.ZONEINTERVALID,
              AV.TEXTVALUE, AV.COMMENTS, AV.ZONEID, AV.OWNINGAUTHORID,
              AV.CREATEDATE, AV.CREATEBY, AV.LASTMODIFYDATE, AV.LASTMODIFYBY, AV.CREATEBYID, AV.LASTMODIFYBYID, AV.QUALITYCODEMARKER
              FROM T_ZONEINTERVALAV2 AV
              INNER JOIN T_ZONEINTERVAL   IV ON AV.ZONEINTERVALID = IV.ID
              INNER JOIN T_ZONEATTRIBDEF2 AT ON AV.ZONEATTRIBDEF2ID = AT.ID AND AT.VARIANTTYPE = 8
            ";
            }
        }

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            { "OwningAuthorId", "OwningAuthorID" },
            { "ZoneId", "ZoneID" },
            { "QualityCodeMarker", "QualityCodeMarker" },
            { "LastModifyBy", "LastModifyBy" },
            { "LastModifyDate", "LastModifyDate" },
            { "CreateBy", "CreateBy" },
            { "CreateDate", "CreateDate" },
            { "Comments", "Comments" },
            { "ZoneAttributeDefinitionId", "ZoneAttribDef2ID" },
            { "ZoneIntervalId", "ZoneIntervalID" },
            { "Id", "ID" },
            { "Value", "TextValue" },
            { "CreateById", "CreateByID" },
            { "LastModifyById", "LastModifyByID" },
        };

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        internal override System.Data.IDataReader CreateDataReader( ReadOnlyCollection<ICallemexEntity> entities )
        {
             return (from e in entities
                    select e as ZoneAttributeText).ToList().AsDataReader();
        }

        #endregion

        #region Remove navigation property not in database from modified list

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (this.ChangeTracker.OriginalValues.ContainsKey("ZoneAttributeDefinition"))
            {
                this.ChangeTracker.OriginalValues.Remove("ZoneAttributeDefinition");
            }
            if (this.ChangeTracker.OriginalValues.ContainsKey("ZoneInterval"))
            {
                this.ChangeTracker.OriginalValues.Remove("ZoneInterval");
            }
        }
        #endregion

        #region IsView
        public override bool IsView
        {
            get { return true; }
        }
        #endregion

        #region Update for Bulk Load

        internal override void UpdateEntitysFromDb(Data.Objects.ObjectContextWrapper context, KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities is null || entities.Count() == 0 || pocoContext is null)
            {
                return;
            }

            var ids = entities.Select(e => e.Id).ToList();
            var query = pocoContext.ZoneAttributeTextSet.AsNoTracking().WhereIn(e => e.Id, ids);

            Dictionary<int, Poco> PocoIdDictionary = query.ToDictionary(e => e.Id);
            var idsInDb = query.Select(e => e.Id).ToList();

            foreach (ZoneAttributeText entity in entities)
            {
                if (IdDoesNotExistsInDatabase(idsInDb, entity))
                {
                    continue;
                }
                var poco = PocoIdDictionary[entity.Id];
                entity.StopTracking();
                entity.BulkActions |= BulkActionFlags.BulkLoad;
                entity.BulkLoadCloneNotModifiedPropertyValuesWithoutId(poco);
                //Navigation properties may already be added to the modified properties. This removes them.
                entity.RemoveModifiedNavigationPropertyFromModifiedList();
                entity.StartTracking();

            }
        }

        #endregion

        #region Bulk Insert Support
        internal void ValidateEntity()
        {
            this.OnOwningAuthorIdChanging(this.OwningAuthorId);
        }
        
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }
        #endregion

        internal override void CustomInitialization()
        {
            this.AllowedPublicAuthor = true;
        }

        public bool HasValue()
        {
            return !String.IsNullOrWhiteSpace(Value);
        }

        ZoneAttributeValues IZoneAttribute.SetZoneAttributeValue()
        {
            return new ZoneAttributeValues()
            {
                DoubleValue = -1e35f,
                StringValue = Value,
                DateTimeValue = Converter.DefaultDateTime
            };
        }

        int IZoneAttribute.ZoneId
        {
            get { return ZoneId; }
        }
    }
}

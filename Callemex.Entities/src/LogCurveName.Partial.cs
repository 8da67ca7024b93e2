using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using Callemex.Data.Objects;
using PocoLogCurveName = GARRALIN.Kingdom.POCO.LogCurveName;

namespace Callemex.Entities
{
    [GeneratedCode("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(LogType))]
    [KnownType(typeof(LogData))]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class LogCurveName : CallemexEntity, IEntityWithAuditUserInfo, ISharedName, IName
    {
        internal PocoLogCurveName PocoInstance;
        private LogType _logType;
        private TrackableCollection<LogData> _logDatas;

        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>
        {
            { "Name", true }
        };

        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string>
        {
            { "LogTypeId", "LogTypeId" },
            { "TypeIdValue", "TypeId" },
            { "Abbreviation", "Abbreviation" },
            { "Name", "Name" },
            { "Id", "Id" },
            { "CreateById", "CreateByID" },
            { "CreateDate", "CreateDate" },
            { "LastModifyById", "LastModifyByID" },
            { "LastModifyDate", "LastModifyDate" }
        };

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogCurveName, PocoLogCurveName, TResult>(
                kingdomQueryable as IKingdomQueryable<LogCurveName>,
                originalExpression as Expression<Func<LogCurveName, TResult>>,
                currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            Expression<Func<LogCurveName, TEntity>> expression = null;
            return new SelectedKingdomQueryable<LogCurveName, PocoLogCurveName, TEntity>(
                kingdomQueryable as IKingdomQueryable<LogCurveName>,
                expression,
                currentAuthorId);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new PocoLogCurveName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public LogCurveName()
        {
            InitializeNewEntity();
        }

        internal LogCurveName(PocoLogCurveName poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        public LogCurveName(CRUDOption option)
        {
            InitializeNewEntity();
            EntityCRUDOption = option;
        }

        internal override GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        [DisplayName("Log curve name")]
        [DataMember]
        public string Name
        {
            get { return GetPropertyValue<string>("Name", PocoInstance.Name); }
            set
            {
                _dbCompositeKeysString = null;
                ValidateStringProperty("Name", Name, value, PocoInstance.Name, false, 255, false,
                    SetPocoName, newValue => { }, () => { });
            }
        }

        private void SetPocoName(string newValue)
        {
            PocoInstance.Name = newValue;
        }

        [DisplayName("Log curve name abbreviation")]
        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue<string>("Abbreviation", PocoInstance.Abbreviation); }
            set
            {
                ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 255, false,
                    SetPocoAbbreviation, newValue => { }, () => { });
            }
        }

        private void SetPocoAbbreviation(string newValue)
        {
            PocoInstance.Abbreviation = newValue;
        }

        [DataMember]
        public int? LogTypeId
        {
            get { return GetNullableIdValue("LogTypeId", PocoInstance.LogTypeId); }
            set
            {
                ValidateNullableIntReferenceIdProperty("LogTypeId", LogTypeId, value, PocoInstance.LogTypeId,
                    SetPocoLogTypeId, newValue => { }, () => { }, newValue => ResetLogType(newValue));
            }
        }

        private void SetPocoLogTypeId(int? newValue)
        {
            PocoInstance.LogTypeId = newValue;
        }

        private void ResetLogType(int? newValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (LogType != null && LogType.Id != newValue)
            {
                if (LogType.Id > 0 || !newValue.IsNull())
                {
                    LogType = null;
                }
            }
        }

        [DataMember]
        internal int? TypeIdValue
        {
            get { return GetPropertyValue<int?>("TypeIdValue", PocoInstance.TypeIdValue); }
            set
            {
                ValidateIntNonReferenceIdProperty("TypeIdValue", TypeIdValue, value, PocoInstance.TypeIdValue,
                    SetPocoTypeIdValue, newValue => { }, () => { });
            }
        }

        private void SetPocoTypeIdValue(int? newValue)
        {
            PocoInstance.TypeIdValue = newValue;
        }

        [DataMember]
        public int? CreateById
        {
            get { return GetNullableIdValue("CreateById", PocoInstance.CreateById); }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", CreateById, value, PocoInstance.CreateById,
                    SetPocoCreateById, newValue => { }, () => { });
            }
        }

        private void SetPocoCreateById(int? newValue)
        {
            PocoInstance.CreateById = newValue;
        }

        [DataMember]
        public DateTime? CreateDate
        {
            get { return GetPropertyValue("CreateDate", PocoInstance.CreateDate); }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", CreateDate, value, PocoInstance.CreateDate,
                    SetPocoCreateDate, newValue => { }, () => { });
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
                    SetPocoLastModifyById, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyById(int? newValue)
        {
            PocoInstance.LastModifyById = newValue;
        }

        [DataMember]
        public DateTime? LastModifyDate
        {
            get { return GetPropertyValue("LastModifyDate", PocoInstance.LastModifyDate); }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", LastModifyDate, value, PocoInstance.LastModifyDate,
                    SetPocoLastModifyDate, newValue => { }, () => { });
            }
        }

        private void SetPocoLastModifyDate(DateTime? newValue)
        {
            PocoInstance.LastModifyDate = newValue;
        }

        [DataMember]
        public LogType LogType
        {
            get
            {
                if (_logType == null && PocoInstance.LogType != null)
                {
                    _logType = ExtensionMethods.GetOrCreateEntity<LogType>(PocoInstance.LogType);
                }
                return _logType;
            }
            set
            {
                if (!ReferenceEquals(LogType, value) || value == null)
                {
                    LogType previousValue = _logType;
                    _logType = value;
                    PocoInstance.LogType = value == null ? null : value.PocoInstance;
                    FixupLogType(previousValue, false);
                    OnNavigationPropertyChanged("LogType");
                }
            }
        }

        [DataMember]
        public TrackableCollection<LogData> LogDatas
        {
            get
            {
                if (_logDatas == null)
                {
                    _logDatas = new TrackableCollection<LogData>();
                    foreach (GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity poco in PocoInstance.LogDatas)
                    {
                        _logDatas.Add(ExtensionMethods.GetOrCreateEntity<LogData>(poco));
                    }
                    _logDatas.CollectionChanged += FixupLogDatas;
                }
                return _logDatas;
            }
        }

        public override string EntitySetName
        {
            get { return "LogCurveNameSet"; }
        }

        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        {
            get
            {
                var entities = new List<ICallemexEntity>();
                if (LogType.IsNotNull())
                {
                    entities.Add(LogType);
                }
                if (!ExtensionMethods.IsNullOrEmpty<LogData>(LogDatas))
                {
                    entities.AddRange(LogDatas);
                }
                return entities;
            }
        }

        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            if (IsEntityValid)
            {
                string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent,
                    patentEntity.GetType().Name, GetType().Name);
                errorHandler(this, new ConstraintException(message));
            }
        }

        protected override void ClearNavigationProperties()
        {
            LogType = null;
        }

        private void FixupLogType(LogType previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.LogCurveNames.Remove(this);
            }

            if (LogType != null)
            {
                LogType.LogCurveNames.Add(this);
                LogTypeId = LogType.Id;
            }
            else if (!skipKeys)
            {
                LogTypeId = null;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("LogType") && ChangeTracker.OriginalValues["LogType"] == (object)LogType)
                {
                    ChangeTracker.OriginalValues.Remove("LogType");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("LogType", previousValue);
                }

                if (LogType != null && !LogType.ChangeTracker.ChangeTrackingEnabled)
                {
                    ObjectWithChangeTrackerExtensions.StartTracking(LogType);
                }
            }
        }

        private void FixupLogDatas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (LogData item in e.NewItems)
                {
                    PocoInstance.LogDatas.Add(item.PocoInstance);
                    item.LogCurveName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "LogDatas");
                }
            }

            if (e.OldItems != null)
            {
                foreach (LogData item in e.OldItems)
                {
                    PocoInstance.LogDatas.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.LogCurveName, this))
                    {
                        item.LogCurveName = null;
                    }
                    FixupChangeTrackerForRemovedItemOneToMany(item, "LogDatas");
                }
            }
        }

        internal override bool IsNaturalKeyModified()
        {
            return ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }

        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!ValidateNaturalKey("LogCurveName.Name", Name))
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

        internal override string GetCompositekeysString()
        {
            var builder = new StringBuilder();
            if (Name.IsNotNull())
            {
                builder.Append(Name.ToString(CultureInfo.InvariantCulture));
            }
            return builder.ToString();
        }

        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get { return new ReadOnlyCollection<string>(new List<string> { "Name" }); }
        }

        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (LogData logData in LogDatas)
            {
                logData.LogCurveNameId = id;
            }
        }

        internal override string EntityQueryTableName
        {
            get
            {
                return "\n              SELECT nm.ID AS Id, nm.Name AS Name, nm.Abbreviation AS Abbreviation, nm.TypeID as TypeId, outerset.ID as LogTypeId,\n              nm.CreateByID, nm.CreateDate, nm.LastModifyByID, nm.LastModifyDate\n              FROM T_Name AS nm\n              INNER JOIN T_NameSpace AS ns  ON nm.NameSpaceID = ns.ID  AND ns.Name  = 'LogData'\n              LEFT OUTER JOIN\n              (select outernm.ID, outernm.Name, outernm.TypeID from T_Name AS outernm\n              INNER JOIN T_NameSpace AS outerns  ON outernm.NameSpaceID = outerns.ID  AND outerns.Name  = 'LogType') AS outerset\n              ON nm.TypeID = outerset.TypeID\n            ";
            }
        }

        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "\n              SELECT NM.ID ID, NM.NAME NAME, NM.ABBREVIATION ABBREVIATION, NM.TYPEID TYPEID, OUTERSET.ID LOGTYPEID,\n              NM.CREATEBYID, NM.CREATEDATE, NM.LASTMODIFYBYID, NM.LASTMODIFYDATE\n              FROM T_NAME NM\n              INNER JOIN T_NAMESPACE NS  ON NM.NAMESPACEID = NS.ID  AND NS.NAME  = 'LogData'\n              LEFT OUTER JOIN\n              (SELECT OUTERNM.ID, OUTERNM.NAME, OUTERNM.TYPEID FROM T_NAME OUTERNM\n              INNER JOIN T_NAMESPACE OUTERNS  ON OUTERNM.NAMESPACEID = OUTERNS.ID  AND OUTERNS.NAME  = 'LogType') OUTERSET\n              ON NM.TYPEID = OUTERSET.TYPEID\n            ";
            }
        }

        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get { return _dBAttributeColumnPairs; }
        }

        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return EntityDataReaderExtensions.AsDataReader<LogCurveName>(
                entities.Select(e => e as LogCurveName).ToList());
        }

        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("LogType"))
            {
                ChangeTracker.OriginalValues.Remove("LogType");
            }
        }

        public override bool IsView
        {
            get { return true; }
        }

        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count == 0 || pocoContext == null)
            {
                return;
            }

            List<int> ids = entities.Select(e => e.Id).ToList();
            IQueryable<PocoLogCurveName> query = ExtensionMethods.WhereIn<PocoLogCurveName, int>(
                pocoContext.LogCurveNameSet.AsNoTracking(), e => e.Id, ids);
            Dictionary<int, PocoLogCurveName> pocosById = query
                .GroupBy(g => g.Id)
                .ToDictionary(e => e.Key, e => e.First());
            List<int> existingIds = query.Select(e => e.Id).ToList();

            foreach (LogCurveName entity in entities)
            {
                if (!IdDoesNotExistsInDatabase(existingIds, entity))
                {
                    PocoLogCurveName poco = pocosById[entity.Id];
                    ObjectWithChangeTrackerExtensions.StopTracking(entity);
                    entity.BulkActions |= BulkActionFlags.BulkLoad;
                    ExtensionMethods.BulkLoadCloneNotModifiedPropertyValuesWithoutId(entity, poco);
                    entity.RemoveModifiedNavigationPropertyFromModifiedList();
                    ObjectWithChangeTrackerExtensions.StartTracking(entity);
                }
            }
        }

        internal void ValidateEntity()
        {
        }

        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            LastModifyById = id;
        }

        string ISharedName.NamespaceName
        {
            get { return "LogData"; }
        }

        public static class PropertyName
        {
            public const string Id = "Id";
            public const string Name = "Name";
            public const string Abbreviation = "Abbreviation";
            public const string LogTypeId = "LogTypeId";
            public const string TypeIdValue = "TypeIdValue";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";

            public static Collection<string> NaturalKeyPropertyNames = new Collection<string>(new List<string>(new[] { "Name" }));
        }
    }
}

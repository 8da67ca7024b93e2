using GARRALIN.Kingdom.POCO.Interfaces;
using Callemex;
using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Entities.Files;
using Callemex.Entities.UtilityFunctions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using CMS = System.ComponentModel.DataAnnotations;
namespace Callemex.Entities
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework T4 Template", "Visual Studio 2010")]
    [DataContractAttribute(IsReference=true)]
    [KnownType(typeof(ZoneAttributeFloat))]
    [KnownType(typeof(ZoneAttributeDate))]
    [KnownType(typeof(ZoneAttributeText))]
    [KnownType(typeof(Zone))]
    [KnownType(typeof(Borehole))]
    [TableGuidAttribute("{70A00007-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuidAttribute("{70A00007-1D5F-11D1-8BD2-006008A4FABF}")]
    public class ZoneInterval: CallemexEntity, ICallemexEntityWithStartEndDepth, ICallemexEntity, IObjectWithChangeTracker, IEntityValidate, IEntityWithKey, System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.IDataErrorInfo, IEntityWithCallemexId, IEntityAudit, IEntityWithAuditUserInfo, ICallemexEntityWithOwningAuthor, IZoneIntervalOrDefinition
     {
        internal GARRALIN.Kingdom.POCO.ZoneInterval PocoInstance;
        private TrackableCollection<ZoneAttributeFloat> _zoneAttributeFloats;
        private TrackableCollection<ZoneAttributeDate> _zoneAttributeDates;
        private TrackableCollection<ZoneAttributeText> _zoneAttributeTexts;
        private Zone _zone;
        private Borehole _borehole;
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, System.Linq.Expressions.Expression<Func<TEntity,TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ZoneInterval, GARRALIN.Kingdom.POCO.ZoneInterval, TResult>(kingdomQueryable as IKingdomQueryable<ZoneInterval>, originalExpression as System.Linq.Expressions.Expression<Func<ZoneInterval,TResult>>, currentAuthorId);
        }
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            System.Linq.Expressions.Expression<Func<ZoneInterval,TEntity>> originalExpression = null;
            return new SelectedKingdomQueryable<ZoneInterval, GARRALIN.Kingdom.POCO.ZoneInterval, TEntity>(kingdomQueryable as IKingdomQueryable<ZoneInterval>, originalExpression, currentAuthorId);
        }
        private void InitializeNewEntity()
        {
            this.PocoInstance = new GARRALIN.Kingdom.POCO.ZoneInterval();
            this.BaseInitialize(this.PocoInstance, ObjectState.Added, CRUDOption.Create);
        }
        public ZoneInterval() 
        {
            this.InitializeNewEntity();
        }
        internal ZoneInterval(GARRALIN.Kingdom.POCO.ZoneInterval poco)
        {
            this.PocoInstance = poco;
            this.BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }
        public ZoneInterval(CRUDOption option) 
        {
            this.InitializeNewEntity();
            this.EntityCRUDOption = option;
        }
        internal override IKingdomPocoEntity ICallemexPocoEntity
        { 
            get 
            {
                return this.PocoInstance;
            }
        }
        [System.ComponentModel.DisplayName("Borehole's Id")]
        [DataMemberAttribute()]
        public int BoreholeId
        {
            get
            {
                return this.GetPropertyValue<int>("BoreholeId", this.PocoInstance.BoreholeId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("BoreholeId", this.BoreholeId, value, this.PocoInstance.BoreholeId, newValue =>
                {
                    this.PocoInstance.BoreholeId = newValue;
                }, (Action<int>)(newValue =>
                {
                }), () =>
                {
                }, (Action<int>)(newValue =>
                {
                    this.ResetBorehole(newValue);
                }));
            }
        }
        private void ResetBorehole(int newValue)
        {
            if (this.IsDeserializing)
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
        [System.ComponentModel.DisplayName("zone interval's start depth")]
        [DataMemberAttribute()]
        public System.Nullable<double> StartDepth
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<double>>("StartDepth", this.PocoInstance.StartDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "StartDepth", this.StartDepth, value, this.PocoInstance.StartDepth, newValue =>
                {
                    this.PocoInstance.StartDepth = newValue;
                }, (Action<System.Nullable<double>>)(newValue =>
                {
                    this.OnStartDepthChanging(newValue);
                }), () =>
                {
                });
            }
        }
        private void OnStartDepthChanging(System.Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "Start depth");
        }
        [System.ComponentModel.DisplayName("zone interval's end depth")]
        [DataMemberAttribute()]
        public System.Nullable<double> EndDepth
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<double>>("EndDepth", this.PocoInstance.EndDepth);
            }
            set
            {
                ValidateNullableDoubleProperty(false, "EndDepth", this.EndDepth, value, this.PocoInstance.EndDepth, newValue =>
                {
                    this.PocoInstance.EndDepth = newValue;
                }, (Action<System.Nullable<double>>)(newValue =>
                {
                    this.OnEndDepthChanging(newValue);
                }), () =>
                {
                });
            }
        }
        private void OnEndDepthChanging(System.Nullable<double> value)
        {
            CommonUtilites.ValidateGreaterThanOrEqualToZero(value, "End depth");
        }
        [System.ComponentModel.DisplayName("zone's id")]
        [DataMemberAttribute()]
        public int ZoneId
        {
            get
            {
                return this.GetPropertyValue<int>("ZoneId", this.PocoInstance.ZoneId);
            }
            set
            {
                this._dbCompositeKeysString = null;
                ValidateIntReferenceIdProperty("ZoneId", this.ZoneId, value, this.PocoInstance.ZoneId, newValue =>
                {
                    this.PocoInstance.ZoneId = newValue;
                }, (Action<int>)(newValue =>
                {
                }), () =>
                {
                }, (Action<int>)(newValue =>
                {
                    this.ResetZone(newValue);
                }));
            }
        }
        private void ResetZone(int newValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (this.Zone != null && this.Zone.Id != newValue)
            {
                if (this.Zone.Id > 0 || !newValue.IsNull())
                {
                    this.Zone = null;
                }
            }
        }
        [System.ComponentModel.DisplayName("owning author id")]
        [DataMemberAttribute()]
        public int OwningAuthorId
        {
            get
            {
                return this.GetPropertyValue<int>("OwningAuthorId", this.PocoInstance.OwningAuthorId);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("OwningAuthorId", this.OwningAuthorId, value, this.PocoInstance.OwningAuthorId, newValue =>
                {
                    this.PocoInstance.OwningAuthorId = newValue;
                }, (Action<int>)(newValue =>
                {
                    this.OnOwningAuthorIdChanging(newValue);
                }), () =>
                {
                });
            }
        }
        private void OnOwningAuthorIdChanging(int value)
        {
            this.ValidateSettingOfAuthorId(value, this.PocoInstance.OwningAuthorId, "OwningAuthorId");
        }
        [DataMemberAttribute()]
        internal System.Nullable<int> LoadFormat
        {
            get
            {
                return this.GetPropertyValue<System.Nullable<int>>("LoadFormat", this.PocoInstance.LoadFormat);
            }
            set
            {
                ValidateIntNonReferenceIdProperty("LoadFormat", this.LoadFormat, value, this.PocoInstance.LoadFormat, newValue =>
                {
                    this.PocoInstance.LoadFormat = newValue;
                }, (Action<System.Nullable<int>>)(newValue =>
                {
                }), () =>
                {
                });
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<int> CreateById
        {
            get
            {
                return this.GetNullableIdValue("CreateById", this.PocoInstance.CreateById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("CreateById", this.CreateById, value, this.PocoInstance.CreateById, newValue =>
                {
                    this.PocoInstance.CreateById = newValue;
                }, (Action<System.Nullable<int>>)(newValue =>
                {
                }), () =>
                {
                });
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<DateTime> CreateDate
        {
            get
            {
                return this.GetPropertyValue("CreateDate", this.PocoInstance.CreateDate);
            }
            internal set
            {
                ValidateDateTimeProperty("CreateDate", this.CreateDate, value, this.PocoInstance.CreateDate, newValue =>
                {
                    this.PocoInstance.CreateDate = newValue;
                }, (Action<System.Nullable<DateTime>>)(newValue =>
                {
                }), () =>
                {
                });
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<int> LastModifyById
        {
            get
            {
                return this.GetNullableIdValue("LastModifyById", this.PocoInstance.LastModifyById);
            }
            internal set
            {
                ValidateIntNonReferenceIdProperty("LastModifyById", this.LastModifyById, value, this.PocoInstance.LastModifyById, newValue =>
                {
                    this.PocoInstance.LastModifyById = newValue;
                }, (Action<System.Nullable<int>>)(newValue =>
                {
                }), () =>
                {
                });
            }
        }
        [DataMemberAttribute()]
        public System.Nullable<DateTime> LastModifyDate
        {
            get
            {
                return this.GetPropertyValue("LastModifyDate", this.PocoInstance.LastModifyDate);
            }
            internal set
            {
                ValidateDateTimeProperty("LastModifyDate", this.LastModifyDate, value, this.PocoInstance.LastModifyDate, newValue =>
                {
                    this.PocoInstance.LastModifyDate = newValue;
                }, (Action<System.Nullable<DateTime>>)(newValue =>
                {
                }), () =>
                {
                });
            }
        }
        [DataMemberAttribute()]
        public TrackableCollection<ZoneAttributeFloat> ZoneAttributeFloats
        {
            get
            {
                if (_zoneAttributeFloats == null)
                {
                    this._zoneAttributeFloats = new TrackableCollection<ZoneAttributeFloat>();
                    foreach (IKingdomPocoEntity item in this.PocoInstance.ZoneAttributeFloats)
                    {
                        this._zoneAttributeFloats.Add(item.GetOrCreateEntity<ZoneAttributeFloat>());
                    };
                    this._zoneAttributeFloats.CollectionChanged += FixupZoneAttributeFloats;
                }
                return _zoneAttributeFloats;
            }
        }
        [DataMemberAttribute()]
        public TrackableCollection<ZoneAttributeDate> ZoneAttributeDates
        {
            get
            {
                if (_zoneAttributeDates == null)
                {
                    this._zoneAttributeDates = new TrackableCollection<ZoneAttributeDate>();
                    foreach (IKingdomPocoEntity item in this.PocoInstance.ZoneAttributeDates)
                    {
                        this._zoneAttributeDates.Add(item.GetOrCreateEntity<ZoneAttributeDate>());
                    };
                    this._zoneAttributeDates.CollectionChanged += FixupZoneAttributeDates;
                }
                return _zoneAttributeDates;
            }
        }
        [DataMemberAttribute()]
        public TrackableCollection<ZoneAttributeText> ZoneAttributeTexts
        {
            get
            {
                if (_zoneAttributeTexts == null)
                {
                    this._zoneAttributeTexts = new TrackableCollection<ZoneAttributeText>();
                    foreach (IKingdomPocoEntity item in this.PocoInstance.ZoneAttributeTexts)
                    {
                        this._zoneAttributeTexts.Add(item.GetOrCreateEntity<ZoneAttributeText>());
                    };
                    this._zoneAttributeTexts.CollectionChanged += FixupZoneAttributeTexts;
                }
                return _zoneAttributeTexts;
            }
        }
        [DataMemberAttribute()]
        public Zone Zone
        {
            get
            {
                if (_zone == null && this.PocoInstance.Zone != null)
                {
                    this._zone = this.PocoInstance.Zone.GetOrCreateEntity<Zone>();
                }
                return _zone;
            }
            set
            {
                if (!ReferenceEquals(Zone, value) || value == null)
                {
                    var previousValue = _zone;
                    this._zone = value;
                    this.PocoInstance.Zone = value == null ? null : value.PocoInstance;
                    FixupZone(previousValue);
                    OnNavigationPropertyChanged("Zone");
                }
            }
        }
        [DataMemberAttribute()]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && this.PocoInstance.Borehole != null)
                {
                    this._borehole = this.PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }
                return _borehole;
            }
            set
            {
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    this._borehole = value;
                    this.PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            if (ids == null)
            {
                return new Collection<CallemexEntity>();
            }
            var deletedEntities = new Collection<CallemexEntity>();
            foreach (var id in ids)
            {
                deletedEntities.Add(ZoneInterval.CreateEntityAsDeleted(id));
            }
            return deletedEntities;
        }
        internal static ZoneInterval CreateEntityAsDeleted(int id)
        {
            var entity = new ZoneInterval() { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }
        public static class PropertyName
        {
            public const string Id = "Id";
            public const string BoreholeId = "BoreholeId";
            public const string StartDepth = "StartDepth";
            public const string EndDepth = "EndDepth";
            public const string ZoneId = "ZoneId";
            public const string OwningAuthorId = "OwningAuthorId";
            public const string LoadFormat = "LoadFormat";
            public const string CreateById = "CreateById";
            public const string CreateDate = "CreateDate";
            public const string LastModifyById = "LastModifyById";
            public const string LastModifyDate = "LastModifyDate";
            public static System.Collections.ObjectModel.Collection<string> NaturalKeyPropertyNames = new System.Collections.ObjectModel.Collection<string>(new List<string> { "BoreholeId", "ZoneId" });
        }

        #region Navigation Properties
        private static Dictionary<string, bool> _IsNaturalKeyAndRequiredPropertyDirectory = new Dictionary<string, bool>()
        {
            {"BoreholeId", true},
            {"ZoneId", true}
        };
        public override string EntitySetName
        {
            get
            {
                return "ZoneIntervalSet";
            }
        }
        public override IEnumerable<ICallemexEntity> AllNavigationEntities
        { 
            get
            {
                List<ICallemexEntity> list = new List<ICallemexEntity>();
                if (!this.ZoneAttributeFloats.IsNullOrEmpty())
                {
                    list.AddRange(this.ZoneAttributeFloats);
                }
                if (!this.ZoneAttributeDates.IsNullOrEmpty())
                {
                    list.AddRange(this.ZoneAttributeDates);
                }
                if (!this.ZoneAttributeTexts.IsNullOrEmpty())
                {
                    list.AddRange(this.ZoneAttributeTexts);
                }
                if (this.Zone.IsNotNull())
                {
                    list.Add(this.Zone);
                }
                if (this.Borehole.IsNotNull())
                {
                    list.Add(this.Borehole);
                }
                return list;
            }
        }
        internal override void MarkSelfAndAllChildInvalid(CallemexEntity patentEntity, Action<CallemexEntity, Exception> errorHandler)
        {
            foreach (var entity in this.ZoneAttributeFloats)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            foreach (var entity in this.ZoneAttributeDates)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            foreach (var entity in this.ZoneAttributeTexts)
            {
                entity.MarkSelfAndAllChildInvalid(this, errorHandler);
            }
            if (this.IsEntityValid == true)
            {
                string errorMessage = string.Format(CultureInfo.CurrentCulture, Properties.Resources.InvalidParent, patentEntity.GetType().Name, this.GetType().Name);
                errorHandler(this, new ConstraintException(errorMessage));
            }
        }
        protected override void ClearNavigationProperties()
        {
            this.Zone=null;
            this.Borehole=null;
        }
        private void FixupZone(Zone previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                previousValue.ZoneIntervals.Remove(this);
            }
            if (Zone != null)
            {
                Zone.ZoneIntervals.Add(this);
                ZoneId = Zone.Id;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Zone")
                    && (ChangeTracker.OriginalValues["Zone"] == Zone))
                {
                    ChangeTracker.OriginalValues.Remove("Zone");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Zone", previousValue);
                }
                if (Zone != null && !Zone.ChangeTracker.ChangeTrackingEnabled)
                {
                    Zone.StartTracking();
                }
            }
        }
        private void FixupBorehole(Borehole previousValue)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (previousValue != null)
            {
                previousValue.ZoneIntervals.Remove(this);
            }
            if (Borehole != null)
            {
                Borehole.ZoneIntervals.Add(this);
                BoreholeId = Borehole.Id;
            }
            if (this.ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Borehole")
                    && (ChangeTracker.OriginalValues["Borehole"] == Borehole))
                {
                    ChangeTracker.OriginalValues.Remove("Borehole");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Borehole", previousValue);
                }
                if (Borehole != null && !Borehole.ChangeTracker.ChangeTrackingEnabled)
                {
                    Borehole.StartTracking();
                }
            }
        }
        private void FixupZoneAttributeFloats(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (ZoneAttributeFloat item in e.NewItems)
                {
                    this.PocoInstance.ZoneAttributeFloats.Add(item.PocoInstance);
                    item.ZoneInterval = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "ZoneAttributeFloats");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ZoneAttributeFloat item in e.OldItems)
                {
                    this.PocoInstance.ZoneAttributeFloats.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ZoneInterval, this))
                    {
                        item.ZoneInterval = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneAttributeFloats");
                }
            }
        }
        private void FixupZoneAttributeDates(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (ZoneAttributeDate item in e.NewItems)
                {
                    this.PocoInstance.ZoneAttributeDates.Add(item.PocoInstance);
                    item.ZoneInterval = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "ZoneAttributeDates");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ZoneAttributeDate item in e.OldItems)
                {
                    this.PocoInstance.ZoneAttributeDates.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ZoneInterval, this))
                    {
                        item.ZoneInterval = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneAttributeDates");
                }
            }
        }
        private void FixupZoneAttributeTexts(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (this.IsDeserializing)
            {
                return;
            }
            if (e.NewItems != null)
            {
                foreach (ZoneAttributeText item in e.NewItems)
                {
                    this.PocoInstance.ZoneAttributeTexts.Add(item.PocoInstance);
                    item.ZoneInterval = this;
                    this.FixupChangeTrackerForAddedItemOneToMany(item, "ZoneAttributeTexts");
                }
            }
            if (e.OldItems != null)
            {
                foreach (ZoneAttributeText item in e.OldItems)
                {
                    this.PocoInstance.ZoneAttributeTexts.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.ZoneInterval, this))
                    {
                        item.ZoneInterval = null;
                    }
                    this.FixupChangeTrackerForRemovedItemOneToMany(item, "ZoneAttributeTexts");
                }
            }
        }
        #endregion
        internal override bool IsNaturalKeyModified()
        {
            return this.ChangeTracker.OriginalValues.Any(e => PropertyName.NaturalKeyPropertyNames.Contains(e.Key));
        }
        internal override bool IsNaturalKeyValid()
        {
            naturalKeyError = "";
            if (!base.ValidateNaturalKey("ZoneInterval.BoreholeId", BoreholeId))
            {
                return false;
            }
            if (!base.ValidateNaturalKey("ZoneInterval.ZoneId", ZoneId))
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
            StringBuilder stringBuilder = new StringBuilder();
            string separater = "";
            stringBuilder.Append(separater);
            if (BoreholeId.IsNotNull())
            {
                stringBuilder.Append(BoreholeId.ToString(CultureInfo.InvariantCulture));
            }
            separater = ":";
            stringBuilder.Append(separater);
            if (ZoneId.IsNotNull())
            {
                stringBuilder.Append(ZoneId.ToString(CultureInfo.InvariantCulture));
            }
            separater = ":";
            return stringBuilder.ToString();
        }
        internal override ReadOnlyCollection<string> CompositeKeys
        {
            get
            {
                return new ReadOnlyCollection<string>(new List<string> { "BoreholeId", "ZoneId" });
            }
        }
        internal override void SetIdAndUpdateItsAssociationReferenceId(int id)
        {
            base.SetIdAndUpdateItsAssociationReferenceId(id);
            foreach (var entity in this.ZoneAttributeFloats)
            {
                entity.ZoneIntervalId = id;
            }
            foreach (var entity in this.ZoneAttributeDates)
            {
                entity.ZoneIntervalId = id;
            }
            foreach (var entity in this.ZoneAttributeTexts)
            {
                entity.ZoneIntervalId = id;
            }
        }
        private static Dictionary<string, string> _dBAttributeColumnPairs = new Dictionary<string, string> {
			{"OwningAuthorId", "OwningAuthorID"},
			{"ZoneId", "ZoneID"},
			{"BoreholeId", "BoreholeID"},
			{"Id", "ID"},
			{"LoadFormat", "LoadFormat"},
			{"EndDepth", "EndDepth"},
			{"StartDepth", "StartDepth"},
			{"CreateById", "CreateByID"},
			{"CreateDate", "CreateDate"},
			{"LastModifyById", "LastModifyByID"},
			{"LastModifyDate", "LastModifyDate"}
		};
        internal override string EntityQueryTableName
        {
            get
            {
                return "T_ZoneInterval";
            }
        }
        internal override string EntityQueryOracleTableName
        {
            get
            {
                return "T_ZONEINTERVAL";
            }
        }
        internal override Dictionary<string, string> DBAttributeColumnPairs
        {
            get
            {
                return _dBAttributeColumnPairs;
            }
        }
        internal override IDataReader CreateDataReader(ReadOnlyCollection<ICallemexEntity> entities)
        {
            return entities.Select(e => e as ZoneInterval).ToList().AsDataReader();
        }
        internal override void RemoveModifiedNavigationPropertyFromModifiedList()
        {
            if (ChangeTracker.OriginalValues.ContainsKey("Zone"))
            {
                ChangeTracker.OriginalValues.Remove("Zone");
            }
            if (ChangeTracker.OriginalValues.ContainsKey("Borehole"))
            {
                ChangeTracker.OriginalValues.Remove("Borehole");
            }
        }
        internal override void UpdateEntitysFromDb(ObjectContextWrapper context, GARRALIN.Kingdom.POCO.KingdomContext pocoContext, List<CallemexEntity> entities, int currentAuthorId)
        {
            if (entities == null || entities.Count() == 0 || pocoContext == null)
            {
                return;
            }
            List<int> ids = entities.Select(e => e.Id).ToList();
            IQueryable<GARRALIN.Kingdom.POCO.ZoneInterval> dbEntities = pocoContext.ZoneIntervalSet.AsNoTracking().WhereIn(e => e.Id, ids);
            Dictionary<int, GARRALIN.Kingdom.POCO.ZoneInterval> dbEntitiesDict = dbEntities.ToDictionary(e => e.Id);
            List<int> existingIdList = dbEntities.Select(e => e.Id).ToList();
            foreach (ZoneInterval item in entities)
            {
                if (this.IdDoesNotExistsInDatabase(existingIdList, item))
                {
                    continue;
                }
                var dbEntity = dbEntitiesDict[item.Id];
                item.StopTracking();
                item.BulkActions |= BulkActionFlags.BulkLoad;
                item.BulkLoadCloneNotModifiedPropertyValuesWithoutId(dbEntity);
                item.RemoveModifiedNavigationPropertyFromModifiedList();
                item.StartTracking();
            }
        }
        internal void ValidateEntity()
        {
            this.OnStartDepthChanging(this.StartDepth);
            this.OnEndDepthChanging(this.EndDepth);
            this.OnOwningAuthorIdChanging(this.OwningAuthorId);
        }
        void IEntityWithAuditUserInfo.SetLastModifyById(int id)
        {
            this.LastModifyById = id;
        }
        internal override void CustomInitialization()
        {
            this.AllowedPublicAuthor = true;
            if (this.PocoInstance.Id <= 0)
            {
                this.PocoInstance.LoadFormat = 0;
            }
        }
        void IZoneIntervalOrDefinition.AddEntityError(string propertyName, Exception exception)
        {
            base.AddEntityError(propertyName, exception);
        }
    }
}

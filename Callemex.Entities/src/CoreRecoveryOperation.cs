/*
 * Wraps a stored core recovery operation record, held in PocoInstance, as a tracked entity; every
 * property reads from and writes to that record. Reference setters write the record, then run a
 * Fixup method. For borehole, company and show type it also updates the related entity's
 * CoreRecoveryOperations list; for core fluid and core type it only copies the key. Each Fixup
 * then records the previous value. Key setters pass a Reset callback that drops a loaded reference
 * whose Id no longer matches. The CoreAnalyses collection copies its own adds and removes into the
 * record's list and points each analysis back here.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The core recovery operation entity over the stored CoreRecoveryOperation, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class CoreRecoveryOperation : CallemexEntity, ICallemexEntityWithStartEndDepth
    {
        /// <summary>
        /// The stored record behind every property. Only the constructors assign it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CoreRecoveryOperation PocoInstance;

        /// <summary>
        /// New entity: a fresh empty record registered as Added with the Create option.
        /// </summary>
        public CoreRecoveryOperation()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an existing record as Unchanged. The field is set before BaseInitialize runs.
        /// </summary>
        internal CoreRecoveryOperation(GARRALIN.Kingdom.POCO.CoreRecoveryOperation poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CoreRecoveryOperation();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Both arguments are cast with as, so values of another entity type arrive at the query
        /// constructor as null.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoreRecoveryOperation, GARRALIN.Kingdom.POCO.CoreRecoveryOperation, TResult>(kingdomQueryable as IKingdomQueryable<CoreRecoveryOperation>, originalExpression as Expression<Func<CoreRecoveryOperation, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // No projection, so the expression argument is null.
            return new SelectedKingdomQueryable<CoreRecoveryOperation, GARRALIN.Kingdom.POCO.CoreRecoveryOperation, TEntity>(kingdomQueryable as IKingdomQueryable<CoreRecoveryOperation>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CoreRecoveryOperationSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                // Caches the borehole wrapper on first read. It stays null, and is looked up again
                // on each read, while the record has no borehole.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Going through the getter loads the cache before previousValue is taken. Any null
                // assignment passes the test, so clearing an empty reference still runs the fixup
                // and the notice.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // Assigned without a cast, unlike the company and type references below.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Moves this operation from the old borehole's CoreRecoveryOperations to the new one's,
        /// skipping the add if it is already listed, then copies the new Id into BoreholeId. With a
        /// null borehole only the removal happens, and BoreholeId keeps its value because the key
        /// is a plain int. Deserialization skips all of this.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CoreRecoveryOperations.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.CoreRecoveryOperations.Contains(this))
                {
                    Borehole.CoreRecoveryOperations.Add(this);
                }

                BoreholeId = Borehole.Id;
            }

            // The previous borehole is recorded only while tracking is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // The key is non-nullable, so it goes through the int variant of the validator, with
            // ResetBorehole as the callback.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// For example, a loaded borehole with Id 12 and a new key of 15 differ, so Borehole is set
        /// to null. Through FixupBorehole, that also removes this operation from that borehole's
        /// list.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private CompanyName _companyName;

        [DataMember]
        public CompanyName CompanyName
        {
            get
            {
                // Lazily wraps and caches the record's company, as the borehole getter does.
                if (_companyName == null && PocoInstance.CompanyName != null)
                {
                    _companyName = PocoInstance.CompanyName.GetOrCreateEntity<CompanyName>();
                }

                return _companyName;
            }
            set
            {
                if (!ReferenceEquals(CompanyName, value) || value == null)
                {
                    var previousValue = _companyName;
                    _companyName = value;
                    PocoInstance.CompanyName = value == null ? null : (GARRALIN.Kingdom.POCO.CompanyName)value.PocoInstance;
                    FixupCompanyName(previousValue);
                    OnNavigationPropertyChanged("CompanyName");
                }
            }
        }

        /// <summary>
        /// Same steps as FixupBorehole, using the company's CoreRecoveryOperations and the nullable
        /// CompanyNameId.
        /// </summary>
        private void FixupCompanyName(CompanyName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CoreRecoveryOperations.Remove(this);
            }

            if (CompanyName != null)
            {
                if (!CompanyName.CoreRecoveryOperations.Contains(this))
                {
                    CompanyName.CoreRecoveryOperations.Add(this);
                }

                CompanyNameId = CompanyName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CompanyName", previousValue);
            }
        }

        [DataMember]
        public int? CompanyNameId
        {
            get { return GetNullableIdValue("CompanyNameId", PocoInstance.CompanyNameId); }
            // Passes the nullable key to the validator with ResetCompanyName as the callback.
            set { ValidateNullableIntReferenceIdProperty("CompanyNameId", CompanyNameId, value, PocoInstance.CompanyNameId, p => PocoInstance.CompanyNameId = p, resetReference: ResetCompanyName); }
        }

        /// <summary>
        /// Drops a loaded company whose Id differs from the new key. The Id that the fixup copies
        /// always matches, so that copy does not clear the reference.
        /// </summary>
        private void ResetCompanyName(int? newValue)
        {
            if (!IsDeserializing && CompanyName != null && CompanyName.Id != newValue)
            {
                CompanyName = null;
            }
        }

        /// <summary>
        /// Lazily built wrapper list that mirrors the record's CoreAnalyses.
        /// </summary>
        private TrackableCollection<CoreAnalysis> _coreAnalyses;

        [DataMember]
        internal TrackableCollection<CoreAnalysis> CoreAnalyses
        {
            get
            {
                // Stored analyses are wrapped and added before the handler is attached, so the
                // initial fill is not copied back into the record's list.
                if (_coreAnalyses == null)
                {
                    _coreAnalyses = new TrackableCollection<CoreAnalysis>();
                    foreach (var item in PocoInstance.CoreAnalyses)
                    {
                        _coreAnalyses.Add(item.GetOrCreateEntity<CoreAnalysis>());
                    }

                    _coreAnalyses.CollectionChanged += FixupCoreAnalyses;
                }

                return _coreAnalyses;
            }
        }

        /// <summary>
        /// Ignored during deserialization. Each added analysis joins the record's list, has its
        /// CoreRecoveryOperation set to this entity and is reported to the tracker. Each removed
        /// analysis leaves the list and loses its back-reference only if that reference still
        /// points here, which keeps an analysis already moved elsewhere attached to its new
        /// operation.
        /// </summary>
        private void FixupCoreAnalyses(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CoreAnalysis item in e.NewItems)
                {
                    PocoInstance.CoreAnalyses.Add(item.PocoInstance);
                    item.CoreRecoveryOperation = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreAnalyses");
                }
            }

            if (e.OldItems != null)
            {
                foreach (CoreAnalysis item in e.OldItems)
                {
                    PocoInstance.CoreAnalyses.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.CoreRecoveryOperation, this))
                    {
                        item.CoreRecoveryOperation = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreAnalyses");
                }
            }
        }

        private ShowType _showType;

        [DataMember]
        public ShowType ShowType
        {
            get
            {
                if (_showType == null && PocoInstance.ShowType != null)
                {
                    _showType = PocoInstance.ShowType.GetOrCreateEntity<ShowType>();
                }

                return _showType;
            }
            set
            {
                if (!ReferenceEquals(ShowType, value) || value == null)
                {
                    var previousValue = _showType;
                    _showType = value;
                    // The show type's record is cast to its record type before it is stored.
                    PocoInstance.ShowType = value == null ? null : (GARRALIN.Kingdom.POCO.ShowType)value.PocoInstance;
                    FixupShowType(previousValue);
                    OnNavigationPropertyChanged("ShowType");
                }
            }
        }

        /// <summary>
        /// Moves this operation between the show types' CoreRecoveryOperations lists and copies the
        /// new Id into ShowTypeId. A null show type only removes this operation from the old list.
        /// </summary>
        private void FixupShowType(ShowType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CoreRecoveryOperations.Remove(this);
            }

            if (ShowType != null)
            {
                if (!ShowType.CoreRecoveryOperations.Contains(this))
                {
                    ShowType.CoreRecoveryOperations.Add(this);
                }

                ShowTypeId = ShowType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ShowType", previousValue);
            }
        }

        [DataMember]
        public int? ShowTypeId
        {
            get { return GetNullableIdValue("ShowTypeId", PocoInstance.ShowTypeId); }
            set { ValidateNullableIntReferenceIdProperty("ShowTypeId", ShowTypeId, value, PocoInstance.ShowTypeId, p => PocoInstance.ShowTypeId = p, resetReference: ResetShowType); }
        }

        /// <summary>
        /// Drops a loaded show type whose Id no longer matches the new key.
        /// </summary>
        private void ResetShowType(int? newValue)
        {
            if (!IsDeserializing && ShowType != null && ShowType.Id != newValue)
            {
                ShowType = null;
            }
        }

        [DataMember]
        public double? BottomShift
        {
            get { return GetPropertyValue("BottomShift", PocoInstance.BottomShift); }
            // Scalar values pass their name, their current, new and stored values and a writer for
            // the record, with the same leading false for each.
            set { ValidateNullableDoubleProperty(false, "BottomShift", BottomShift, value, PocoInstance.BottomShift, p => PocoInstance.BottomShift = p); }
        }

        private CoreFluid _coreFluid;

        [DataMember]
        public CoreFluid CoreFluid
        {
            get
            {
                // Caches the core fluid wrapper once the record has one.
                if (_coreFluid == null && PocoInstance.CoreFluid != null)
                {
                    _coreFluid = PocoInstance.CoreFluid.GetOrCreateEntity<CoreFluid>();
                }

                return _coreFluid;
            }
            set
            {
                if (!ReferenceEquals(CoreFluid, value) || value == null)
                {
                    var previousValue = _coreFluid;
                    _coreFluid = value;
                    PocoInstance.CoreFluid = value == null ? null : (GARRALIN.Kingdom.POCO.CoreFluid)value.PocoInstance;
                    FixupCoreFluid(previousValue);
                    OnNavigationPropertyChanged("CoreFluid");
                }
            }
        }

        /// <summary>
        /// Updates no list on the core fluid; it only copies the new Id into CoreFluidId and
        /// records the previous value. A null assignment leaves CoreFluidId unchanged.
        /// </summary>
        private void FixupCoreFluid(CoreFluid previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (CoreFluid != null)
            {

                CoreFluidId = CoreFluid.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CoreFluid", previousValue);
            }
        }

        [DataMember]
        public int? CoreFluidId
        {
            get { return GetNullableIdValue("CoreFluidId", PocoInstance.CoreFluidId); }
            set { ValidateNullableIntReferenceIdProperty("CoreFluidId", CoreFluidId, value, PocoInstance.CoreFluidId, p => PocoInstance.CoreFluidId = p, resetReference: ResetCoreFluid); }
        }

        /// <summary>
        /// Drops a loaded core fluid whose Id differs from the new key, for example Id 2 against a
        /// new key of 6.
        /// </summary>
        private void ResetCoreFluid(int? newValue)
        {
            if (!IsDeserializing && CoreFluid != null && CoreFluid.Id != newValue)
            {
                CoreFluid = null;
            }
        }

        private CoreType _coreType;

        [DataMember]
        public CoreType CoreType
        {
            get
            {
                if (_coreType == null && PocoInstance.CoreType != null)
                {
                    _coreType = PocoInstance.CoreType.GetOrCreateEntity<CoreType>();
                }

                return _coreType;
            }
            set
            {
                if (!ReferenceEquals(CoreType, value) || value == null)
                {
                    var previousValue = _coreType;
                    _coreType = value;
                    PocoInstance.CoreType = value == null ? null : (GARRALIN.Kingdom.POCO.CoreType)value.PocoInstance;
                    FixupCoreType(previousValue);
                    OnNavigationPropertyChanged("CoreType");
                }
            }
        }

        /// <summary>
        /// Like FixupCoreFluid, this updates only CoreTypeId and the tracker, with no list on the
        /// core type.
        /// </summary>
        private void FixupCoreType(CoreType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (CoreType != null)
            {

                CoreTypeId = CoreType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CoreType", previousValue);
            }
        }

        [DataMember]
        public int? CoreTypeId
        {
            get { return GetNullableIdValue("CoreTypeId", PocoInstance.CoreTypeId); }
            set { ValidateNullableIntReferenceIdProperty("CoreTypeId", CoreTypeId, value, PocoInstance.CoreTypeId, p => PocoInstance.CoreTypeId = p, resetReference: ResetCoreType); }
        }

        /// <summary>
        /// Drops a loaded core type whose Id no longer matches the new key.
        /// </summary>
        private void ResetCoreType(int? newValue)
        {
            if (!IsDeserializing && CoreType != null && CoreType.Id != newValue)
            {
                CoreType = null;
            }
        }

        [DataMember]
        public double? TopShift
        {
            get { return GetPropertyValue("TopShift", PocoInstance.TopShift); }
            set { ValidateNullableDoubleProperty(false, "TopShift", TopShift, value, PocoInstance.TopShift, p => PocoInstance.TopShift = p); }
        }

        /// <summary>
        /// A null list gives an empty collection. Otherwise there is one deleted placeholder per
        /// Id, in list order and with duplicates kept.
        /// </summary>
        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return entities;
            }

            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        /// <summary>
        /// Built through the public constructor as a new Added entity with an empty record. Id is
        /// then set, and MarkAsDeleted changes the state.
        /// </summary>
        internal static CoreRecoveryOperation CreateEntityAsDeleted(int id)
        {
            var entity = new CoreRecoveryOperation { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Performs no checks for recovery operations.
        /// </summary>
        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// StartDepth and EndDepth back the start and end depth interface. They are stored and
        /// validated like the other nullable numbers, with no check that one comes before the
        /// other.
        /// </summary>
        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }
    }
}

/*
 * Wraps a stored core description record, held in PocoInstance, as a tracked entity whose
 * properties all read from and write to that record. Reference properties cache a wrapper entity
 * on first read. Their setters write the record, then call a Fixup method that keeps the related
 * side and the matching foreign-key property in step and records the previous value with the
 * change tracker. Key setters work the other way, handing over a Reset callback that drops a
 * loaded reference whose Id no longer matches. The CoreFormations collection copies its own adds
 * and removes into the record's list and points each formation back here.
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
    /// The core description entity over the stored CoreDescription, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CoreDescription : CallemexEntity
    {
        /// <summary>
        /// The stored record that every property reads and writes. Only the constructors assign it,
        /// so it is fixed for the entity's lifetime.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CoreDescription PocoInstance;

        /// <summary>
        /// Creates a brand-new entity: a fresh empty record registered as Added with the Create
        /// option, unlike the wrapping constructor below.
        /// </summary>
        public CoreDescription()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a record that already exists, so the entity starts Unchanged with no CRUD option.
        /// The record is stored before BaseInitialize runs, so it is already in place during that
        /// call.
        /// </summary>
        internal CoreDescription(GARRALIN.Kingdom.POCO.CoreDescription poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CoreDescription();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a selection query over CoreDescription records. Both arguments are cast with as,
        /// so a queryable or expression of another entity type reaches the constructor as null
        /// instead of throwing here.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoreDescription, GARRALIN.Kingdom.POCO.CoreDescription, TResult>(kingdomQueryable as IKingdomQueryable<CoreDescription>, originalExpression as Expression<Func<CoreDescription, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the overload above but with no projection: null is passed for the expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CoreDescription, GARRALIN.Kingdom.POCO.CoreDescription, TEntity>(kingdomQueryable as IKingdomQueryable<CoreDescription>, null, currentAuthorId);
        }

        /// <summary>
        /// Exposes the wrapped record to the base class through its interface type.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CoreDescriptionSet"; }
        }

        /// <summary>
        /// This entity has no navigation state to clear, so the override does nothing.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrapper for the company reference. The getter fills it lazily and the setter
        /// replaces it.
        /// </summary>
        private CompanyName _companyName;

        [DataMember]
        public CompanyName CompanyName
        {
            // Wraps the record's company on first read and caches the wrapper. While the record
            // has no company, the getter returns null and tries again on the next read. Once
            // cached, the wrapper is returned without looking at the record again.
            get
            {
                if (_companyName == null && PocoInstance.CompanyName != null)
                {
                    _companyName = PocoInstance.CompanyName.GetOrCreateEntity<CompanyName>();
                }

                return _companyName;
            }
            set
            {
                // Reading through the getter first loads the cached field before previousValue is
                // taken from it. The test passes for any different object and also for every null
                // assignment, so clearing an already empty reference still runs the fixup and
                // raises the notice.
                if (!ReferenceEquals(CompanyName, value) || value == null)
                {
                    var previousValue = _companyName;
                    _companyName = value;
                    // The record gets the new wrapper's own record, cast to the company record
                    // type, or null.
                    PocoInstance.CompanyName = value == null ? null : (GARRALIN.Kingdom.POCO.CompanyName)value.PocoInstance;
                    // The fixup runs only after both the field and the record hold the new value,
                    // because it reads CompanyName and expects the new reference.
                    FixupCompanyName(previousValue);
                    OnNavigationPropertyChanged("CompanyName");
                }
            }
        }

        /// <summary>
        /// During deserialization this method changes nothing. Otherwise this description leaves
        /// the old company's CoreDescriptions and joins the new one's; the Contains check stops a
        /// second copy. CompanyNameId then takes the new company's Id. A null assignment only
        /// removes this description from the old list and leaves CompanyNameId as it was.
        /// </summary>
        private void FixupCompanyName(CompanyName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CoreDescriptions.Remove(this);
            }

            if (CompanyName != null)
            {
                if (!CompanyName.CoreDescriptions.Contains(this))
                {
                    CompanyName.CoreDescriptions.Add(this);
                }

                CompanyNameId = CompanyName.Id;
            }

            // The previous reference, which may be null, is stored as the original value only
            // while tracking is on.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CompanyName", previousValue);
            }
        }

        [DataMember]
        public int? CompanyNameId
        {
            get { return GetNullableIdValue("CompanyNameId", PocoInstance.CompanyNameId); }
            // The setter passes the property name, the current and new values, the stored key, a
            // writer for the record's key and ResetCompanyName as the reset callback.
            set { ValidateNullableIntReferenceIdProperty("CompanyNameId", CompanyNameId, value, PocoInstance.CompanyNameId, p => PocoInstance.CompanyNameId = p, resetReference: ResetCompanyName); }
        }

        /// <summary>
        /// Drops a loaded company whose Id differs from the new key. For example, a company with Id
        /// 7 and a new key of 9 differ, so CompanyName is set to null through its setter, while a
        /// new key of 7 keeps it. If it is called with the Id that FixupCompanyName just copied,
        /// the values match and the reference is kept.
        /// </summary>
        private void ResetCompanyName(int? newValue)
        {
            if (!IsDeserializing && CompanyName != null && CompanyName.Id != newValue)
            {
                CompanyName = null;
            }
        }

        /// <summary>
        /// Lazily built wrapper list that mirrors the record's CoreFormations.
        /// </summary>
        private TrackableCollection<CoreFormation> _coreFormations;

        [DataMember]
        internal TrackableCollection<CoreFormation> CoreFormations
        {
            get
            {
                // Built only once. Each stored formation is wrapped and added before the handler
                // is attached, so loading does not push the same records back into the record's
                // list. Later adds and removes pass through FixupCoreFormations.
                if (_coreFormations == null)
                {
                    _coreFormations = new TrackableCollection<CoreFormation>();
                    foreach (var item in PocoInstance.CoreFormations)
                    {
                        _coreFormations.Add(item.GetOrCreateEntity<CoreFormation>());
                    }

                    _coreFormations.CollectionChanged += FixupCoreFormations;
                }

                return _coreFormations;
            }
        }

        /// <summary>
        /// Mirrors changes to the collection into the record. Each added formation's record joins
        /// the record's list, and the formation's CoreDescription is set to this entity. Each
        /// removed formation leaves the list but loses its back-reference only if that reference
        /// still points here, so a formation already moved to another description keeps its new
        /// owner. An event with neither new nor old items changes nothing.
        /// </summary>
        private void FixupCoreFormations(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (CoreFormation item in e.NewItems)
                {
                    PocoInstance.CoreFormations.Add(item.PocoInstance);
                    item.CoreDescription = this;
                    // The tracker is told about the addition only after the record and the
                    // back-reference are updated.
                    FixupChangeTrackerForAddedItemOneToMany(item, "CoreFormations");
                }
            }

            if (e.OldItems != null)
            {
                foreach (CoreFormation item in e.OldItems)
                {
                    PocoInstance.CoreFormations.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.CoreDescription, this))
                    {
                        item.CoreDescription = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "CoreFormations");
                }
            }
        }

        /// <summary>
        /// Cached wrapper for the lithology type reference, loaded the same way as the company.
        /// </summary>
        private LithologyType _lithologyType;

        [DataMember]
        public LithologyType LithologyType
        {
            get
            {
                if (_lithologyType == null && PocoInstance.LithologyType != null)
                {
                    _lithologyType = PocoInstance.LithologyType.GetOrCreateEntity<LithologyType>();
                }

                return _lithologyType;
            }
            set
            {
                if (!ReferenceEquals(LithologyType, value) || value == null)
                {
                    var previousValue = _lithologyType;
                    _lithologyType = value;
                    PocoInstance.LithologyType = value == null ? null : (GARRALIN.Kingdom.POCO.LithologyType)value.PocoInstance;
                    FixupLithologyType(previousValue);
                    OnNavigationPropertyChanged("LithologyType");
                }
            }
        }

        /// <summary>
        /// Unlike the company and show type fixups, this one updates no list on the lithology type.
        /// It only copies the new Id into LithologyTypeId and records the previous value. A null
        /// assignment leaves LithologyTypeId unchanged.
        /// </summary>
        private void FixupLithologyType(LithologyType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (LithologyType != null)
            {

                LithologyTypeId = LithologyType.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("LithologyType", previousValue);
            }
        }

        [DataMember]
        public int? LithologyTypeId
        {
            get { return GetNullableIdValue("LithologyTypeId", PocoInstance.LithologyTypeId); }
            set { ValidateNullableIntReferenceIdProperty("LithologyTypeId", LithologyTypeId, value, PocoInstance.LithologyTypeId, p => PocoInstance.LithologyTypeId = p, resetReference: ResetLithologyType); }
        }

        /// <summary>
        /// Follows the same rule as ResetCompanyName: a loaded lithology type whose Id differs from
        /// the new key is set to null.
        /// </summary>
        private void ResetLithologyType(int? newValue)
        {
            if (!IsDeserializing && LithologyType != null && LithologyType.Id != newValue)
            {
                LithologyType = null;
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
                    PocoInstance.ShowType = value == null ? null : (GARRALIN.Kingdom.POCO.ShowType)value.PocoInstance;
                    FixupShowType(previousValue);
                    OnNavigationPropertyChanged("ShowType");
                }
            }
        }

        /// <summary>
        /// Same steps as FixupCompanyName, using the show type's CoreDescriptions list and
        /// ShowTypeId.
        /// </summary>
        private void FixupShowType(ShowType previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CoreDescriptions.Remove(this);
            }

            if (ShowType != null)
            {
                if (!ShowType.CoreDescriptions.Contains(this))
                {
                    ShowType.CoreDescriptions.Add(this);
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
            // Each scalar measurement passes its name, its current, new and stored values and a
            // writer for the record. The leading false is the same for every one of them.
            set { ValidateNullableDoubleProperty(false, "BottomShift", BottomShift, value, PocoInstance.BottomShift, p => PocoInstance.BottomShift = p); }
        }

        private CoreRecoveryOperation _coreRecoveryOperation;

        [DataMember]
        public CoreRecoveryOperation CoreRecoveryOperation
        {
            get
            {
                if (_coreRecoveryOperation == null && PocoInstance.CoreRecoveryOperation != null)
                {
                    _coreRecoveryOperation = PocoInstance.CoreRecoveryOperation.GetOrCreateEntity<CoreRecoveryOperation>();
                }

                return _coreRecoveryOperation;
            }
            set
            {
                if (!ReferenceEquals(CoreRecoveryOperation, value) || value == null)
                {
                    var previousValue = _coreRecoveryOperation;
                    _coreRecoveryOperation = value;
                    // No cast here: the operation's PocoInstance is assigned as it is.
                    PocoInstance.CoreRecoveryOperation = value == null ? null : value.PocoInstance;
                    FixupCoreRecoveryOperation(previousValue);
                    OnNavigationPropertyChanged("CoreRecoveryOperation");
                }
            }
        }

        /// <summary>
        /// Copies the operation's Id into CoreRecoveryOperationId and records the previous value.
        /// No list on the operation is updated. Because the key is a plain int, assigning null
        /// leaves the old key in place.
        /// </summary>
        private void FixupCoreRecoveryOperation(CoreRecoveryOperation previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (CoreRecoveryOperation != null)
            {

                CoreRecoveryOperationId = CoreRecoveryOperation.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CoreRecoveryOperation", previousValue);
            }
        }

        [DataMember]
        public int CoreRecoveryOperationId
        {
            get { return GetPropertyValue("CoreRecoveryOperationId", PocoInstance.CoreRecoveryOperationId); }
            // The key is non-nullable, so the int variant of the validator is used, with
            // ResetCoreRecoveryOperation as the callback.
            set { ValidateIntReferenceIdProperty("CoreRecoveryOperationId", CoreRecoveryOperationId, value, PocoInstance.CoreRecoveryOperationId, p => PocoInstance.CoreRecoveryOperationId = p, resetReference: ResetCoreRecoveryOperation); }
        }

        /// <summary>
        /// For example, a loaded operation with Id 4 and a new key of 5 differ, so
        /// CoreRecoveryOperation becomes null; a new key of 4 keeps it.
        /// </summary>
        private void ResetCoreRecoveryOperation(int newValue)
        {
            if (!IsDeserializing && CoreRecoveryOperation != null && CoreRecoveryOperation.Id != newValue)
            {
                CoreRecoveryOperation = null;
            }
        }

        [DataMember]
        public double? DipAngle
        {
            get { return GetPropertyValue("DipAngle", PocoInstance.DipAngle); }
            set { ValidateNullableDoubleProperty(false, "DipAngle", DipAngle, value, PocoInstance.DipAngle, p => PocoInstance.DipAngle = p); }
        }

        [DataMember]
        public double? InThickness
        {
            get { return GetPropertyValue("InThickness", PocoInstance.InThickness); }
            set { ValidateNullableDoubleProperty(false, "InThickness", InThickness, value, PocoInstance.InThickness, p => PocoInstance.InThickness = p); }
        }

        [DataMember]
        public double? PorosityLength
        {
            get { return GetPropertyValue("PorosityLength", PocoInstance.PorosityLength); }
            set { ValidateNullableDoubleProperty(false, "PorosityLength", PorosityLength, value, PocoInstance.PorosityLength, p => PocoInstance.PorosityLength = p); }
        }

        [DataMember]
        public double? Recovery
        {
            get { return GetPropertyValue("Recovery", PocoInstance.Recovery); }
            set { ValidateNullableDoubleProperty(false, "Recovery", Recovery, value, PocoInstance.Recovery, p => PocoInstance.Recovery = p); }
        }

        [DataMember]
        public double? TopShift
        {
            get { return GetPropertyValue("TopShift", PocoInstance.TopShift); }
            set { ValidateNullableDoubleProperty(false, "TopShift", TopShift, value, PocoInstance.TopShift, p => PocoInstance.TopShift = p); }
        }

        /// <summary>
        /// Builds placeholder entities for deletion from a list of Ids. A null list gives an empty
        /// collection. Otherwise there is one entity per Id, in list order and with duplicates
        /// kept, so [3, 8] gives two entities with Ids 3 and 8.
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
        /// Uses the public constructor, so the entity begins as Added with an empty record. The
        /// initializer then sets Id, and MarkAsDeleted changes the state afterwards.
        /// </summary>
        internal static CoreDescription CreateEntityAsDeleted(int id)
        {
            var entity = new CoreDescription { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        /// <summary>
        /// Performs no checks for core descriptions.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}

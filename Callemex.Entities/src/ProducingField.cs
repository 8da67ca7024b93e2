/*
 * Wraps a stored ProducingField record as a tracked entity with a collection of Boreholes and
 * three optional reference links: to a BasinName, a WellOperator and a GeopoliticalName. Each link
 * is kept both as a navigation, loaded lazily from the stored record and then cached, and as a
 * nullable Id. Setting a navigation writes the linked record into the stored record and copies its
 * Id; setting an Id that no longer matches drops the navigation. For BasinName and WellOperator,
 * the fixup also moves this field between the linked entities' ProducingFields collections. Each
 * borehole add or remove is mirrored into the stored record and into the borehole's
 * ProducingField.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The producing field entity over the stored ProducingField, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class ProducingField : CallemexEntity
    {
        /// <summary>
        /// The wrapped record that every property reads and writes. Both constructors set it before
        /// BaseInitialize.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ProducingField PocoInstance;

        public ProducingField()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Adopts a record that was already loaded, so the entity starts Unchanged with no CRUD
        /// option. The public constructor instead creates a new record, marked Added with Create.
        /// </summary>
        internal ProducingField(GARRALIN.Kingdom.POCO.ProducingField poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProducingField();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Each as cast gives null when the types do not match this entity, and the null is
            // passed on. The overload below passes null for the expression.
            return new SelectedKingdomQueryable<ProducingField, GARRALIN.Kingdom.POCO.ProducingField, TResult>(kingdomQueryable as IKingdomQueryable<ProducingField>, originalExpression as Expression<Func<ProducingField, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProducingField, GARRALIN.Kingdom.POCO.ProducingField, TEntity>(kingdomQueryable as IKingdomQueryable<ProducingField>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ProducingFieldSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private BasinName _basinName;

        [DataMember]
        public BasinName BasinName
        {
            get
            {
                // Wrapped once, while the cache is empty and the stored record has a basin; if the
                // record has none, null is returned uncached.
                if (_basinName == null && PocoInstance.BasinName != null)
                {
                    _basinName = PocoInstance.BasinName.GetOrCreateEntity<BasinName>();
                }

                return _basinName;
            }
            set
            {
                // Compared through the getter, so a link not yet loaded is loaded first. A null
                // assignment always passes, even when nothing was linked.
                if (!ReferenceEquals(BasinName, value) || value == null)
                {
                    var previousValue = _basinName;
                    _basinName = value;
                    PocoInstance.BasinName = value == null ? null : (GARRALIN.Kingdom.POCO.BasinName)value.PocoInstance;
                    FixupBasinName(previousValue);
                    OnNavigationPropertyChanged("BasinName");
                }
            }
        }

        private void FixupBasinName(BasinName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // The previous basin drops this field without a Contains check. The add to the new
            // basin is guarded, so the field appears at most once in its list.
            if (previousValue != null)
            {
                previousValue.ProducingFields.Remove(this);
            }

            if (BasinName != null)
            {
                if (!BasinName.ProducingFields.Contains(this))
                {
                    BasinName.ProducingFields.Add(this);
                }

                // ResetBasinName is given to the Id setter and clears the link only when the Ids
                // differ, so copying the same Id keeps the basin just set. Clearing the link
                // leaves the Id unchanged.
                BasinNameId = BasinName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("BasinName", previousValue);
            }
        }

        [DataMember]
        public int? BasinNameId
        {
            get { return GetNullableIdValue("BasinNameId", PocoInstance.BasinNameId); }
            set { ValidateNullableIntReferenceIdProperty("BasinNameId", BasinNameId, value, PocoInstance.BasinNameId, p => PocoInstance.BasinNameId = p, resetReference: ResetBasinName); }
        }

        private void ResetBasinName(int? newValue)
        {
            // Example: the linked basin has Id 4. Setting BasinNameId to 4 keeps the link. Setting
            // it to 6 clears the link, and so does setting it to null, because 4 != null is true
            // for int?.
            if (!IsDeserializing && BasinName != null && BasinName.Id != newValue)
            {
                BasinName = null;
            }
        }

        private TrackableCollection<Borehole> _boreholes;

        [DataMember]
        internal TrackableCollection<Borehole> Boreholes
        {
            get
            {
                if (_boreholes == null)
                {
                    _boreholes = new TrackableCollection<Borehole>();
                    // Built once from the stored record's boreholes, each wrapped through
                    // GetOrCreateEntity. The handler is attached only after this loop, so the
                    // initial fill is not written back into PocoInstance.Boreholes.
                    foreach (var item in PocoInstance.Boreholes)
                    {
                        _boreholes.Add(item.GetOrCreateEntity<Borehole>());
                    }

                    _boreholes.CollectionChanged += FixupBoreholes;
                }

                return _boreholes;
            }
        }

        private void FixupBoreholes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (Borehole item in e.NewItems)
                {
                    // Each added borehole's record joins the stored list, and the borehole's own
                    // link points here, which keeps the entity collection, the stored list and the
                    // borehole in step.
                    PocoInstance.Boreholes.Add(item.PocoInstance);
                    item.ProducingField = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Boreholes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
                    PocoInstance.Boreholes.Remove(item.PocoInstance);
                    // A removed borehole is unlinked only if it still points here, so a borehole
                    // already moved to another field keeps that field.
                    if (ReferenceEquals(item.ProducingField, this))
                    {
                        item.ProducingField = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Boreholes");
                }
            }
        }

        private WellOperator _operatorName;

        [DataMember]
        public WellOperator OperatorName
        {
            get
            {
                if (_operatorName == null && PocoInstance.OperatorName != null)
                {
                    _operatorName = PocoInstance.OperatorName.GetOrCreateEntity<WellOperator>();
                }

                return _operatorName;
            }
            set
            {
                // Same rules as BasinName: the getter loads the link before comparing, and null
                // always passes.
                if (!ReferenceEquals(OperatorName, value) || value == null)
                {
                    var previousValue = _operatorName;
                    _operatorName = value;
                    PocoInstance.OperatorName = value == null ? null : (GARRALIN.Kingdom.POCO.WellOperator)value.PocoInstance;
                    FixupOperatorName(previousValue);
                    OnNavigationPropertyChanged("OperatorName");
                }
            }
        }

        private void FixupOperatorName(WellOperator previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                // As with BasinName, this field leaves the previous operator's ProducingFields and
                // joins the new one's at most once, and the copied Id keeps the link in place.
                previousValue.ProducingFields.Remove(this);
            }

            if (OperatorName != null)
            {
                if (!OperatorName.ProducingFields.Contains(this))
                {
                    OperatorName.ProducingFields.Add(this);
                }

                OperatorNameId = OperatorName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("OperatorName", previousValue);
            }
        }

        [DataMember]
        public int? OperatorNameId
        {
            get { return GetNullableIdValue("OperatorNameId", PocoInstance.OperatorNameId); }
            set { ValidateNullableIntReferenceIdProperty("OperatorNameId", OperatorNameId, value, PocoInstance.OperatorNameId, p => PocoInstance.OperatorNameId = p, resetReference: ResetOperatorName); }
        }

        private void ResetOperatorName(int? newValue)
        {
            // Clears the operator link when its Id differs from the new value, including a new
            // value of null.
            if (!IsDeserializing && OperatorName != null && OperatorName.Id != newValue)
            {
                OperatorName = null;
            }
        }

        private GeopoliticalName _geopoliticalName;

        [DataMember]
        public GeopoliticalName GeopoliticalName
        {
            get
            {
                if (_geopoliticalName == null && PocoInstance.GeopoliticalName != null)
                {
                    _geopoliticalName = PocoInstance.GeopoliticalName.GetOrCreateEntity<GeopoliticalName>();
                }

                return _geopoliticalName;
            }
            set
            {
                if (!ReferenceEquals(GeopoliticalName, value) || value == null)
                {
                    var previousValue = _geopoliticalName;
                    _geopoliticalName = value;
                    PocoInstance.GeopoliticalName = value == null ? null : (GARRALIN.Kingdom.POCO.GeopoliticalName)value.PocoInstance;
                    FixupGeopoliticalName(previousValue);
                    OnNavigationPropertyChanged("GeopoliticalName");
                }
            }
        }

        private void FixupGeopoliticalName(GeopoliticalName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Unlike the other two links, no inverse collection is updated here; only the Id is
            // copied.
            if (GeopoliticalName != null)
            {

                GeopoliticalNameId = GeopoliticalName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("GeopoliticalName", previousValue);
            }
        }

        [DataMember]
        public int? GeopoliticalNameId
        {
            get { return GetNullableIdValue("GeopoliticalNameId", PocoInstance.GeopoliticalNameId); }
            set { ValidateNullableIntReferenceIdProperty("GeopoliticalNameId", GeopoliticalNameId, value, PocoInstance.GeopoliticalNameId, p => PocoInstance.GeopoliticalNameId = p, resetReference: ResetGeopoliticalName); }
        }

        private void ResetGeopoliticalName(int? newValue)
        {
            // Same rule as ResetBasinName: a new value of null or a different Id drops the link,
            // while a matching Id keeps it.
            if (!IsDeserializing && GeopoliticalName != null && GeopoliticalName.Id != newValue)
            {
                GeopoliticalName = null;
            }
        }

        internal void ValidateEntity()
        {
        }
    }
}

/*
 * Exposes a stored production volume history record as a tracked entity. It holds three
 * references, to a borehole, a formation name and a producing reservoir, plus scalar dates,
 * depths, volumes and texts. Each reference setter updates the wrapped record and runs a fix-up,
 * which moves this entity between the parents' ProductionVolumeHistories collections and copies
 * the parent's Id; it then raises a change notice. Each Id setter can clear a loaded reference
 * whose Id no longer matches. Scalar setters hand the current and new values, with a write-back
 * lambda, to the base class's checking helpers. Static helpers build entities marked for deletion
 * from bare Ids and reject blank activity types.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The production volume history entity over the stored ProductionVolumeHistory, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class ProductionVolumeHistory : CallemexEntity, IProduction
    {
        /// <summary>
        /// The wrapped stored record behind every property; the constructors set it before
        /// BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ProductionVolumeHistory PocoInstance;

        /// <summary>
        /// A new entity gets a fresh record marked Added with the Create option, which is also the
        /// starting state CreateEntityAsDeleted builds on.
        /// </summary>
        public ProductionVolumeHistory()
        {
            InitializeNewEntity();
        }

        internal ProductionVolumeHistory(GARRALIN.Kingdom.POCO.ProductionVolumeHistory poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ProductionVolumeHistory();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts give null when TEntity is not ProductionVolumeHistory; the selection is
        /// typed over this entity and its own record type.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionVolumeHistory, GARRALIN.Kingdom.POCO.ProductionVolumeHistory, TResult>(kingdomQueryable as IKingdomQueryable<ProductionVolumeHistory>, originalExpression as Expression<Func<ProductionVolumeHistory, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ProductionVolumeHistory, GARRALIN.Kingdom.POCO.ProductionVolumeHistory, TEntity>(kingdomQueryable as IKingdomQueryable<ProductionVolumeHistory>, null, currentAuthorId);
        }

        /// <summary>
        /// Gives the base class the wrapped record under its interface type.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ProductionVolumeHistorySet"; }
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
                // The borehole wrapper is created lazily from the record's reference and cached; a
                // cached wrapper is returned without rechecking the record.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // A null assignment always passes this test, so clearing an already empty
                // reference still runs the fix-up and raises the change notice.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Leaving the old borehole's collection first keeps the entity from being listed under
            // two boreholes after a move.
            if (previousValue != null)
            {
                previousValue.ProductionVolumeHistories.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check stops a duplicate entry when the borehole already lists this
                // entity.
                if (!Borehole.ProductionVolumeHistories.Contains(this))
                {
                    Borehole.ProductionVolumeHistories.Add(this);
                }

                // This copy only runs with a borehole present, so clearing the reference leaves
                // BoreholeId at its old value. The Id setter's reset callback then sees matching
                // Ids and keeps the reference.
                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Takes a plain int: with a loaded borehole of Id 5, setting BoreholeId to 0 or 6 clears
        /// the reference, while 5 keeps it.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private FormationName _formationName;

        [DataMember]
        public FormationName FormationName
        {
            get
            {
                if (_formationName == null && PocoInstance.FormationName != null)
                {
                    _formationName = PocoInstance.FormationName.GetOrCreateEntity<FormationName>();
                }

                return _formationName;
            }
            set
            {
                if (!ReferenceEquals(FormationName, value) || value == null)
                {
                    var previousValue = _formationName;
                    _formationName = value;
                    // Unlike the other two references, the formation name's wrapped record is cast
                    // to the POCO FormationName type before it is stored in the record.
                    PocoInstance.FormationName = value == null ? null : (GARRALIN.Kingdom.POCO.FormationName)value.PocoInstance;
                    FixupFormationName(previousValue);
                    OnNavigationPropertyChanged("FormationName");
                }
            }
        }

        private void FixupFormationName(FormationName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionVolumeHistories.Remove(this);
            }

            if (FormationName != null)
            {
                // Same duplicate guard as for the borehole: a formation name that already lists
                // this entity gets no second entry.
                if (!FormationName.ProductionVolumeHistories.Contains(this))
                {
                    FormationName.ProductionVolumeHistories.Add(this);
                }

                // FormationNameId is a plain int written only here, when a formation name is set;
                // clearing the reference keeps the old Id.
                FormationNameId = FormationName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("FormationName", previousValue);
            }
        }

        [DataMember]
        public int FormationNameId
        {
            get { return GetPropertyValue("FormationNameId", PocoInstance.FormationNameId); }
            set { ValidateIntReferenceIdProperty("FormationNameId", FormationNameId, value, PocoInstance.FormationNameId, p => PocoInstance.FormationNameId = p, resetReference: ResetFormationName); }
        }

        private void ResetFormationName(int newValue)
        {
            // With formation name Id 3 loaded, a new FormationNameId of 4 drops the reference; 3
            // keeps it.
            if (!IsDeserializing && FormationName != null && FormationName.Id != newValue)
            {
                FormationName = null;
            }
        }

        private ProducingReservoir _producingReservoir;

        [DataMember]
        public ProducingReservoir ProducingReservoir
        {
            get
            {
                if (_producingReservoir == null && PocoInstance.ProducingReservoir != null)
                {
                    _producingReservoir = PocoInstance.ProducingReservoir.GetOrCreateEntity<ProducingReservoir>();
                }

                return _producingReservoir;
            }
            set
            {
                if (!ReferenceEquals(ProducingReservoir, value) || value == null)
                {
                    var previousValue = _producingReservoir;
                    _producingReservoir = value;
                    PocoInstance.ProducingReservoir = value == null ? null : value.PocoInstance;
                    FixupProducingReservoir(previousValue);
                    OnNavigationPropertyChanged("ProducingReservoir");
                }
            }
        }

        private void FixupProducingReservoir(ProducingReservoir previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.ProductionVolumeHistories.Remove(this);
            }

            if (ProducingReservoir != null)
            {
                if (!ProducingReservoir.ProductionVolumeHistories.Contains(this))
                {
                    ProducingReservoir.ProductionVolumeHistories.Add(this);
                }

                // The reservoir Id is nullable, yet clearing the reference still leaves it
                // unchanged, because the copy only runs when a reservoir is set.
                ProducingReservoirId = ProducingReservoir.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("ProducingReservoir", previousValue);
            }
        }

        [DataMember]
        public int? ProducingReservoirId
        {
            get { return GetNullableIdValue("ProducingReservoirId", PocoInstance.ProducingReservoirId); }
            set { ValidateNullableIntReferenceIdProperty("ProducingReservoirId", ProducingReservoirId, value, PocoInstance.ProducingReservoirId, p => PocoInstance.ProducingReservoirId = p, resetReference: ResetProducingReservoir); }
        }

        private void ResetProducingReservoir(int? newValue)
        {
            // The comparison is on int?, so a new value of null differs from any loaded reservoir
            // Id, and setting ProducingReservoirId to null drops the reference.
            if (!IsDeserializing && ProducingReservoir != null && ProducingReservoir.Id != newValue)
            {
                ProducingReservoir = null;
            }
        }

        [DataMember]
        public string ActivityType
        {
            get { return GetPropertyValue("ActivityType", PocoInstance.ActivityType); }
            // Every string property passes the same true, 0, false arguments to
            // ValidateStringProperty, along with its name, the current value, the new value, the
            // record's value and a write-back lambda.
            set { ValidateStringProperty("ActivityType", ActivityType, value, PocoInstance.ActivityType, true, 0, false, p => PocoInstance.ActivityType = p); }
        }

        [DataMember]
        public double? AllowableProductionVolume
        {
            get { return GetPropertyValue("AllowableProductionVolume", PocoInstance.AllowableProductionVolume); }
            // The double properties all pass the same leading false argument to
            // ValidateNullableDoubleProperty, followed by the name, the current, new and record
            // values and a write-back lambda.
            set { ValidateNullableDoubleProperty(false, "AllowableProductionVolume", AllowableProductionVolume, value, PocoInstance.AllowableProductionVolume, p => PocoInstance.AllowableProductionVolume = p); }
        }

        [DataMember]
        public string Comment
        {
            get { return GetPropertyValue("Comment", PocoInstance.Comment); }
            set { ValidateStringProperty("Comment", Comment, value, PocoInstance.Comment, true, 0, false, p => PocoInstance.Comment = p); }
        }

        [DataMember]
        public DateTime? EndDate
        {
            get { return GetPropertyValue("EndDate", PocoInstance.EndDate); }
            // Both dates go through ValidateDateTimeProperty, which, unlike the numeric and string
            // helpers, receives no extra flags.
            set { ValidateDateTimeProperty("EndDate", EndDate, value, PocoInstance.EndDate, p => PocoInstance.EndDate = p); }
        }

        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }

        [DataMember]
        public double? GasProductionVolume
        {
            get { return GetPropertyValue("GasProductionVolume", PocoInstance.GasProductionVolume); }
            set { ValidateNullableDoubleProperty(false, "GasProductionVolume", GasProductionVolume, value, PocoInstance.GasProductionVolume, p => PocoInstance.GasProductionVolume = p); }
        }

        [DataMember]
        public double? OilProductionVolume
        {
            get { return GetPropertyValue("OilProductionVolume", PocoInstance.OilProductionVolume); }
            set { ValidateNullableDoubleProperty(false, "OilProductionVolume", OilProductionVolume, value, PocoInstance.OilProductionVolume, p => PocoInstance.OilProductionVolume = p); }
        }

        [DataMember]
        public int? ProducingFieldId
        {
            get { return GetPropertyValue("ProducingFieldId", PocoInstance.ProducingFieldId); }
            // Uses the non-reference Id helper with no reset callback, since no navigation
            // property here is tied to this Id.
            set { ValidateIntNonReferenceIdProperty("ProducingFieldId", ProducingFieldId, value, PocoInstance.ProducingFieldId, p => PocoInstance.ProducingFieldId = p); }
        }

        [DataMember]
        public double? ProductionDuration
        {
            get { return GetPropertyValue("ProductionDuration", PocoInstance.ProductionDuration); }
            set { ValidateNullableDoubleProperty(false, "ProductionDuration", ProductionDuration, value, PocoInstance.ProductionDuration, p => PocoInstance.ProductionDuration = p); }
        }

        [DataMember]
        public DateTime? StartDate
        {
            get { return GetPropertyValue("StartDate", PocoInstance.StartDate); }
            set { ValidateDateTimeProperty("StartDate", StartDate, value, PocoInstance.StartDate, p => PocoInstance.StartDate = p); }
        }

        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        [DataMember]
        public string Summary
        {
            get { return GetPropertyValue("Summary", PocoInstance.Summary); }
            set { ValidateStringProperty("Summary", Summary, value, PocoInstance.Summary, true, 0, false, p => PocoInstance.Summary = p); }
        }

        [DataMember]
        public double? WaterProductionVolume
        {
            get { return GetPropertyValue("WaterProductionVolume", PocoInstance.WaterProductionVolume); }
            set { ValidateNullableDoubleProperty(false, "WaterProductionVolume", WaterProductionVolume, value, PocoInstance.WaterProductionVolume, p => PocoInstance.WaterProductionVolume = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            // The collection is created before the null check, so a null or empty id list yields
            // an empty collection rather than null.
            var entities = new Collection<CallemexEntity>();
            if (ids == null)
            {
                return entities;
            }

            // Ids are not filtered, so each occurrence gives its own entity: ids 3, 3 yield two
            // entities with Id 3.
            foreach (var id in ids)
            {
                entities.Add(CreateEntityAsDeleted(id));
            }

            return entities;
        }

        internal static ProductionVolumeHistory CreateEntityAsDeleted(int id)
        {
            // The public constructor first builds a fresh record marked Added; the Id is set after
            // that, and MarkAsDeleted is called last. So id 42 yields an entity with Id 42 that
            // has gone through MarkAsDeleted, without the stored row being read.
            var entity = new ProductionVolumeHistory { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// A given activity type must name one: a blank text is refused.
        /// </summary>
        internal static void ValidateActivityType(string activityType)
        {
            // Null passes, as no activity type given. Empty or whitespace-only text such as "" or
            // "  " throws InvalidDataException with the resource message, while "Injection"
            // passes.
            if (activityType != null && string.IsNullOrWhiteSpace(activityType))
            {
                throw new System.IO.InvalidDataException(Callemex.Properties.Resources.InvalidActivityType);
            }
        }
    }
}

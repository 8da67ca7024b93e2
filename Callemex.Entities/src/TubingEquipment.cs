/*
 * Wraps a stored tubing-equipment POCO in a tracked entity with two single references and a set of
 * descriptive strings and plain ids. The borehole reference keeps both sides in step: it moves
 * this entity between boreholes' TubingEquipments collections and copies the Id into the required
 * BoreholeId. The equipment-name reference only syncs its nullable id. For both references,
 * setting an id that differs from the loaded reference's Id clears that reference. The other
 * strings and ids read from the POCO and are written through base validators without touching any
 * navigation.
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
    /// The tubing equipment entity over the stored TubingEquipment, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TubingEquipment : CallemexEntity
    {
        /// <summary>
        /// The stored record this entity wraps. Both constructors assign it before any property can
        /// read it.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TubingEquipment PocoInstance;

        /// <summary>
        /// New equipment gets a fresh POCO, marked Added with the Create option.
        /// </summary>
        public TubingEquipment()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a loaded POCO. It starts Unchanged with no CRUD option.
        /// </summary>
        internal TubingEquipment(GARRALIN.Kingdom.POCO.TubingEquipment poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TubingEquipment();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts give null when the arguments are not typed for TubingEquipment, and that
        /// null is passed on to the query.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TubingEquipment, GARRALIN.Kingdom.POCO.TubingEquipment, TResult>(kingdomQueryable as IKingdomQueryable<TubingEquipment>, originalExpression as Expression<Func<TubingEquipment, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<TubingEquipment, GARRALIN.Kingdom.POCO.TubingEquipment, TEntity>(kingdomQueryable as IKingdomQueryable<TubingEquipment>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TubingEquipmentSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Borehole wrapper cache. It stays null until a read finds a borehole on the POCO.
        /// </summary>
        private Borehole _borehole;

        [DataMember]
        public Borehole Borehole
        {
            get
            {
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // The setter body runs on a changed reference and on every null assignment, so
                // clearing an empty borehole still re-runs the fixup and raises the notification.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The POCO link is updated before the fixup; otherwise, after a null
                    // assignment, the lazy getter would reload the old borehole.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Moves this entity between boreholes and copies the Id. Trace: going from borehole 3 to
        /// borehole 8 removes it from 3's TubingEquipments, adds it to 8's unless it is already
        /// there, and sets BoreholeId to 8. The reset callback then sees matching ids and keeps
        /// borehole 8.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.TubingEquipments.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check prevents a duplicate entry when the borehole's list already
                // holds this entity.
                if (!Borehole.TubingEquipments.Contains(this))
                {
                    Borehole.TubingEquipments.Add(this);
                }

                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        /// <summary>
        /// Non-nullable, unlike the equipment-name id. Setting Borehole to null leaves the previous
        /// value here.
        /// </summary>
        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Reset callback for the borehole id. With borehole Id 3 loaded, setting BoreholeId to 4
        /// nulls the borehole through its setter, which also removes this entity from borehole 3's
        /// list.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        /// <summary>
        /// Equipment-name wrapper cache. Unlike Borehole, its fixup updates no collection on the
        /// other side.
        /// </summary>
        private TubingEquipmentName _tubingEquipmentName;

        [DataMember]
        public TubingEquipmentName TubingEquipmentName
        {
            get
            {
                if (_tubingEquipmentName == null && PocoInstance.TubingEquipmentName != null)
                {
                    _tubingEquipmentName = PocoInstance.TubingEquipmentName.GetOrCreateEntity<TubingEquipmentName>();
                }

                return _tubingEquipmentName;
            }
            set
            {
                if (!ReferenceEquals(TubingEquipmentName, value) || value == null)
                {
                    var previousValue = _tubingEquipmentName;
                    _tubingEquipmentName = value;
                    PocoInstance.TubingEquipmentName = value == null ? null : (GARRALIN.Kingdom.POCO.TubingEquipmentName)value.PocoInstance;
                    // Like the borehole setter, this runs after the POCO link is updated, so the
                    // fixup reads the new name rather than reloading the old one.
                    FixupTubingEquipmentName(previousValue);
                    OnNavigationPropertyChanged("TubingEquipmentName");
                }
            }
        }

        /// <summary>
        /// Copies the name's Id into TubingEquipmentNameId and records the replaced name. A null
        /// name leaves the id unchanged.
        /// </summary>
        private void FixupTubingEquipmentName(TubingEquipmentName previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (TubingEquipmentName != null)
            {

                TubingEquipmentNameId = TubingEquipmentName.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("TubingEquipmentName", previousValue);
            }
        }

        [DataMember]
        public int? TubingEquipmentNameId
        {
            get { return GetNullableIdValue("TubingEquipmentNameId", PocoInstance.TubingEquipmentNameId); }
            set { ValidateNullableIntReferenceIdProperty("TubingEquipmentNameId", TubingEquipmentNameId, value, PocoInstance.TubingEquipmentNameId, p => PocoInstance.TubingEquipmentNameId = p, resetReference: ResetTubingEquipmentName); }
        }

        /// <summary>
        /// Reset callback for the nullable id. It clears the name when the name's Id differs from
        /// the value being set.
        /// </summary>
        private void ResetTubingEquipmentName(int? newValue)
        {
            if (!IsDeserializing && TubingEquipmentName != null && TubingEquipmentName.Id != newValue)
            {
                TubingEquipmentName = null;
            }
        }

        /// <summary>
        /// Each string property passes the same true, 0, false arguments to ValidateStringProperty,
        /// followed by a lambda that stores into the POCO field.
        /// </summary>
        [DataMember]
        public string Company
        {
            get { return GetPropertyValue("Company", PocoInstance.Company); }
            set { ValidateStringProperty("Company", Company, value, PocoInstance.Company, true, 0, false, p => PocoInstance.Company = p); }
        }

        [DataMember]
        public string CompanyAbbrev
        {
            get { return GetPropertyValue("CompanyAbbrev", PocoInstance.CompanyAbbrev); }
            set { ValidateStringProperty("CompanyAbbrev", CompanyAbbrev, value, PocoInstance.CompanyAbbrev, true, 0, false, p => PocoInstance.CompanyAbbrev = p); }
        }

        /// <summary>
        /// Plain nullable ids are read through GetPropertyValue and written through the
        /// non-reference validator with no reset callback. Changing one clears no navigation and
        /// does not update its matching name or abbreviation string.
        /// </summary>
        [DataMember]
        public int? CompanyId
        {
            get { return GetPropertyValue("CompanyId", PocoInstance.CompanyId); }
            set { ValidateIntNonReferenceIdProperty("CompanyId", CompanyId, value, PocoInstance.CompanyId, p => PocoInstance.CompanyId = p); }
        }

        [DataMember]
        public string ModelNumber
        {
            get { return GetPropertyValue("ModelNumber", PocoInstance.ModelNumber); }
            set { ValidateStringProperty("ModelNumber", ModelNumber, value, PocoInstance.ModelNumber, true, 0, false, p => PocoInstance.ModelNumber = p); }
        }

        [DataMember]
        public string ModelNumberAbbrev
        {
            get { return GetPropertyValue("ModelNumberAbbrev", PocoInstance.ModelNumberAbbrev); }
            set { ValidateStringProperty("ModelNumberAbbrev", ModelNumberAbbrev, value, PocoInstance.ModelNumberAbbrev, true, 0, false, p => PocoInstance.ModelNumberAbbrev = p); }
        }

        [DataMember]
        public int? ModelNumberId
        {
            get { return GetPropertyValue("ModelNumberId", PocoInstance.ModelNumberId); }
            set { ValidateIntNonReferenceIdProperty("ModelNumberId", ModelNumberId, value, PocoInstance.ModelNumberId, p => PocoInstance.ModelNumberId = p); }
        }

        [DataMember]
        public string TubingEquipmentType
        {
            get { return GetPropertyValue("TubingEquipmentType", PocoInstance.TubingEquipmentType); }
            set { ValidateStringProperty("TubingEquipmentType", TubingEquipmentType, value, PocoInstance.TubingEquipmentType, true, 0, false, p => PocoInstance.TubingEquipmentType = p); }
        }

        [DataMember]
        public string TubingEquipmentTypeAbbrev
        {
            get { return GetPropertyValue("TubingEquipmentTypeAbbrev", PocoInstance.TubingEquipmentTypeAbbrev); }
            set { ValidateStringProperty("TubingEquipmentTypeAbbrev", TubingEquipmentTypeAbbrev, value, PocoInstance.TubingEquipmentTypeAbbrev, true, 0, false, p => PocoInstance.TubingEquipmentTypeAbbrev = p); }
        }

        [DataMember]
        public int? TubingEquipmentTypeId
        {
            get { return GetPropertyValue("TubingEquipmentTypeId", PocoInstance.TubingEquipmentTypeId); }
            set { ValidateIntNonReferenceIdProperty("TubingEquipmentTypeId", TubingEquipmentTypeId, value, PocoInstance.TubingEquipmentTypeId, p => PocoInstance.TubingEquipmentTypeId = p); }
        }

        /// <summary>
        /// Builds one deleted entity per id, in list order. A null list gives an empty collection,
        /// and repeated ids give repeated entities.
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

        internal static TubingEquipment CreateEntityAsDeleted(int id)
        {
            // Created through the public constructor, so the entity starts Added with a fresh
            // POCO. Only Id is set before it is marked deleted.
            var entity = new TubingEquipment { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

/*
 * Wraps a stored township and range location record for a well in a tracked entity. Every scalar
 * property reads through GetPropertyValue with its name and the record's value, and writes through
 * a validator that ends in a lambda storing into the record. The Well navigation and the WellId
 * key are kept in step: assigning Well copies its Id into WellId, and setting WellId to a
 * different id drops the Well link through ResetWell. CreateEntitiesAsDeleted builds id-only
 * entities marked as deleted.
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
    /// The well township range entity over the stored WellTownshipRange, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WellTownshipRange : CallemexEntity
    {
        /// <summary>
        /// The record behind every property here; setters reach it only through the lambdas they
        /// hand to the validators.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.WellTownshipRange PocoInstance;

        public WellTownshipRange()
        {
            InitializeNewEntity();
        }

        internal WellTownshipRange(GARRALIN.Kingdom.POCO.WellTownshipRange poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellTownshipRange();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellTownshipRange, GARRALIN.Kingdom.POCO.WellTownshipRange, TResult>(kingdomQueryable as IKingdomQueryable<WellTownshipRange>, originalExpression as Expression<Func<WellTownshipRange, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellTownshipRange, GARRALIN.Kingdom.POCO.WellTownshipRange, TEntity>(kingdomQueryable as IKingdomQueryable<WellTownshipRange>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellTownshipRangeSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int? Meridian
        {
            // Each scalar follows the same pattern: the getter passes the name and stored value to
            // GetPropertyValue, and the setter passes the current value, the new value, the stored
            // value and a storing lambda to a validator.
            get { return GetPropertyValue("Meridian", PocoInstance.Meridian); }
            set { ValidateIntNonReferenceIdProperty("Meridian", Meridian, value, PocoInstance.Meridian, p => PocoInstance.Meridian = p); }
        }

        [DataMember]
        public string RangeDirection
        {
            get { return GetPropertyValue("RangeDirection", PocoInstance.RangeDirection); }
            set { ValidateStringProperty("RangeDirection", RangeDirection, value, PocoInstance.RangeDirection, true, 0, false, p => PocoInstance.RangeDirection = p); }
        }

        [DataMember]
        public double? RangeNumber
        {
            get { return GetPropertyValue("RangeNumber", PocoInstance.RangeNumber); }
            set { ValidateNullableDoubleProperty(false, "RangeNumber", RangeNumber, value, PocoInstance.RangeNumber, p => PocoInstance.RangeNumber = p); }
        }

        [DataMember]
        public double? SectionNumber
        {
            get { return GetPropertyValue("SectionNumber", PocoInstance.SectionNumber); }
            set { ValidateNullableDoubleProperty(false, "SectionNumber", SectionNumber, value, PocoInstance.SectionNumber, p => PocoInstance.SectionNumber = p); }
        }

        [DataMember]
        public string Spot
        {
            get { return GetPropertyValue("Spot", PocoInstance.Spot); }
            set { ValidateStringProperty("Spot", Spot, value, PocoInstance.Spot, true, 0, false, p => PocoInstance.Spot = p); }
        }

        [DataMember]
        public string TownshipDirection
        {
            get { return GetPropertyValue("TownshipDirection", PocoInstance.TownshipDirection); }
            set { ValidateStringProperty("TownshipDirection", TownshipDirection, value, PocoInstance.TownshipDirection, true, 0, false, p => PocoInstance.TownshipDirection = p); }
        }

        [DataMember]
        public double? TownshipNumber
        {
            get { return GetPropertyValue("TownshipNumber", PocoInstance.TownshipNumber); }
            set { ValidateNullableDoubleProperty(false, "TownshipNumber", TownshipNumber, value, PocoInstance.TownshipNumber, p => PocoInstance.TownshipNumber = p); }
        }

        /// <summary>
        /// Cache of the wrapped Well, filled on first read from the record's Well, so it stays null
        /// while the record has none.
        /// </summary>
        private Well _well;

        [DataMember]
        public Well Well
        {
            get
            {
                if (_well == null && PocoInstance.Well != null)
                {
                    _well = PocoInstance.Well.GetOrCreateEntity<Well>();
                }

                return _well;
            }
            set
            {
                // The comparison reads through the Well getter, which fills the cache first;
                // assigning null always proceeds, even when Well is already null, so the previous
                // value is still recorded and the change is still raised.
                if (!ReferenceEquals(Well, value) || value == null)
                {
                    var previousValue = _well;
                    _well = value;
                    // The record's own link is updated together with the cache so both sides refer
                    // to the same well.
                    PocoInstance.Well = value == null ? null : value.PocoInstance;
                    FixupWell(previousValue);
                    OnNavigationPropertyChanged("Well");
                }
            }
        }

        /// <summary>
        /// Does nothing during deserialization, so incoming values are not rewritten. Otherwise it
        /// copies a non-null Well's Id into WellId and, only when change tracking is on, records
        /// the replaced Well as the original value; a null Well leaves WellId as it was.
        /// </summary>
        private void FixupWell(Well previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Well != null)
            {

                WellId = Well.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Well", previousValue);
            }
        }

        [DataMember]
        public int WellId
        {
            get { return GetPropertyValue("WellId", PocoInstance.WellId); }
            // ResetWell is passed as the reset callback for this reference id.
            set { ValidateIntReferenceIdProperty("WellId", WellId, value, PocoInstance.WellId, p => PocoInstance.WellId = p, resetReference: ResetWell); }
        }

        /// <summary>
        /// Drops the Well link when it no longer matches the given id. Example: Well has Id 7 and
        /// WellId is set to 9, so 7 != 9 and Well becomes null; FixupWell then sees null and leaves
        /// WellId at 9. When FixupWell itself writes Well.Id into WellId, the ids match and the
        /// link is kept.
        /// </summary>
        private void ResetWell(int newValue)
        {
            if (!IsDeserializing && Well != null && Well.Id != newValue)
            {
                Well = null;
            }
        }

        [DataMember]
        public int? WellLocationId
        {
            get { return GetPropertyValue("WellLocationId", PocoInstance.WellLocationId); }
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        /// <summary>
        /// A null list gives an empty collection, and a repeated id gives two separate entities.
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
        /// The constructor first creates a fresh record marked as added; the Id is then set and
        /// MarkAsDeleted is applied, so the result carries just the id.
        /// </summary>
        internal static WellTownshipRange CreateEntityAsDeleted(int id)
        {
            var entity = new WellTownshipRange { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }

        [DataMember]
        public int? BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p); }
        }
    }
}

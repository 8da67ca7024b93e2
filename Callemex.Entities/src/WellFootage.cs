/*
 * Wraps a stored well footage record: its well, its well location and borehole ids, and its
 * footage columns, which are exposed read-only inside the assembly. The well is held both as the
 * WellId column and as a lazily built Well entity, and the setters keep the two in step. New
 * entities start Added over a fresh record, while loaded ones start Unchanged. The static helpers
 * build entities marked deleted from a list of ids.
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
    /// The well footage entity over the stored WellFootage, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class WellFootage : CallemexEntity
    {
        /// <summary>
        /// The stored record. The footage getters at the end of the class read it directly.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.WellFootage PocoInstance;

        public WellFootage()
        {
            InitializeNewEntity();
        }

        internal WellFootage(GARRALIN.Kingdom.POCO.WellFootage poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellFootage();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The `as` casts give null unless TEntity is WellFootage.
            return new SelectedKingdomQueryable<WellFootage, GARRALIN.Kingdom.POCO.WellFootage, TResult>(kingdomQueryable as IKingdomQueryable<WellFootage>, originalExpression as Expression<Func<WellFootage, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellFootage, GARRALIN.Kingdom.POCO.WellFootage, TEntity>(kingdomQueryable as IKingdomQueryable<WellFootage>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellFootageSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private Well _well;

        [DataMember]
        public Well Well
        {
            get
            {
                // Created from the record's well on first read and cached in _well, so later reads
                // reuse it.
                if (_well == null && PocoInstance.Well != null)
                {
                    _well = PocoInstance.Well.GetOrCreateEntity<Well>();
                }

                return _well;
            }
            set
            {
                // Reassigning the same well is ignored. Null always passes, which records and
                // announces the clear even if no well was set.
                if (!ReferenceEquals(Well, value) || value == null)
                {
                    var previousValue = _well;
                    _well = value;
                    // Keeps the stored record's well link matching the entity.
                    PocoInstance.Well = value == null ? null : value.PocoInstance;
                    FixupWell(previousValue);
                    OnNavigationPropertyChanged("Well");
                }
            }
        }

        private void FixupWell(Well previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Well != null)
            {

                // Setting WellId here runs its check with ResetWell, which finds the ids equal and
                // keeps the new well. A null well leaves WellId unchanged.
                WellId = Well.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Records the well held before this assignment.
                ChangeTracker.RecordOriginalValue("Well", previousValue);
            }
        }

        [DataMember]
        public int WellId
        {
            get { return GetPropertyValue("WellId", PocoInstance.WellId); }
            // ResetWell is the reset callback, so a WellId that differs from a loaded well's Id
            // drops the well. For example, 30 against Well.Id 21 drops it.
            set { ValidateIntReferenceIdProperty("WellId", WellId, value, PocoInstance.WellId, p => PocoInstance.WellId = p, resetReference: ResetWell); }
        }

        private void ResetWell(int newValue)
        {
            // Skipped during deserialization. Otherwise the clear goes through the Well setter, so
            // it is tracked and announced.
            if (!IsDeserializing && Well != null && Well.Id != newValue)
            {
                Well = null;
            }
        }

        [DataMember]
        public int? WellLocationId
        {
            get { return GetPropertyValue("WellLocationId", PocoInstance.WellLocationId); }
            // Checked as a plain id with no navigation property to reset. Null is allowed by the
            // type.
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list gives an empty collection. Each id, duplicates included, gives one
            // entity.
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

        internal static WellFootage CreateEntityAsDeleted(int id)
        {
            // The constructor has already made the entity Added. Id is set next, and MarkAsDeleted
            // is called last.
            var entity = new WellFootage { Id = id };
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
            // Like WellLocationId, a nullable id with no linked entity to reset.
            set { ValidateIntNonReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p); }
        }

        /// <summary>
        /// The footage columns as stored, for copying to the footage table.
        /// </summary>
        internal int? FootageType_ { get { return PocoInstance.FootageType; } }
        /// <summary>
        /// These getters bypass GetPropertyValue and have no setter. They always show the record's
        /// current values and can't be changed through the entity.
        /// </summary>
        internal double? NorthSouthFootage_ { get { return PocoInstance.NorthSouthFootage; } }
        internal string NorthSouthDirection_ { get { return PocoInstance.NorthSouthDirection; } }
        internal double? EastWestFootage_ { get { return PocoInstance.EastWestFootage; } }
        internal string EastWestDirection_ { get { return PocoInstance.EastWestDirection; } }
        internal string FootageReference_ { get { return PocoInstance.FootageReference; } }
        internal string LineDirection_ { get { return PocoInstance.LineDirection; } }
        internal string SectionCornerReference_ { get { return PocoInstance.SectionCornerReference; } }
        internal string QuarterCallReference_ { get { return PocoInstance.QuarterCallReference; } }
    }
}

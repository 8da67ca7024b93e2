/*
 * Wraps a stored BoreholeFootage object so that reads and writes go through the entity's change
 * tracking and id checks. A new entity gets a fresh stored object marked Added, while one built
 * from an existing stored object starts Unchanged. The Borehole navigation is created lazily from
 * the stored link. When set, it updates the stored link, the owning borehole's BoreholeFootage
 * collection and BoreholeId, in that order, and setting BoreholeId to another id drops the
 * navigation. Static helpers build entities already marked deleted from bare ids.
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
    /// The borehole footage entity over the stored BoreholeFootage, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public partial class BoreholeFootage : CallemexEntity
    {
        /// <summary>
        /// Every property below reads or writes this object; each constructor path assigns it
        /// before BaseInitialize runs.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.BoreholeFootage PocoInstance;

        public BoreholeFootage()
        {
            InitializeNewEntity();
        }

        internal BoreholeFootage(GARRALIN.Kingdom.POCO.BoreholeFootage poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.BoreholeFootage();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // TEntity must be BoreholeFootage for the casts to succeed; otherwise `as` yields
            // null, and SelectedKingdomQueryable receives null for the query or the expression.
            return new SelectedKingdomQueryable<BoreholeFootage, GARRALIN.Kingdom.POCO.BoreholeFootage, TResult>(kingdomQueryable as IKingdomQueryable<BoreholeFootage>, originalExpression as Expression<Func<BoreholeFootage, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<BoreholeFootage, GARRALIN.Kingdom.POCO.BoreholeFootage, TEntity>(kingdomQueryable as IKingdomQueryable<BoreholeFootage>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "BoreholeFootageSet"; }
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
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    // Created once from the stored link and cached; while _borehole is non-null,
                    // direct changes to PocoInstance.Borehole are not seen here.
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Assigning the same non-null borehole does nothing, but assigning null always
                // runs the fixup and raises the change, even when there was no borehole.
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

            if (previousValue != null)
            {
                // If the old borehole's collection notifies Borehole.FixupBoreholeFootage, that
                // handler finds this item already pointing at the new value and leaves the link in
                // place.
                previousValue.BoreholeFootage.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check stops a second add when the assignment came from
                // Borehole.FixupBoreholeFootage, which adds the item before setting its Borehole.
                if (!Borehole.BoreholeFootage.Contains(this))
                {
                    Borehole.BoreholeFootage.Add(this);
                }

                BoreholeId = Borehole.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The previous borehole, possibly null, is recorded as the original under
                // "Borehole", but only while tracking is on.
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        private void ResetBorehole(int newValue)
        {
            // Example: with a loaded Borehole whose Id is 5, setting BoreholeId to 7 clears
            // Borehole, while setting it to 5 keeps it. Nothing happens during deserialization.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        [DataMember]
        public int? WellLocationId
        {
            get { return GetPropertyValue("WellLocationId", PocoInstance.WellLocationId); }
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list gives an empty collection rather than an error, and a repeated id yields
            // a separate deleted entity each time.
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

        internal static BoreholeFootage CreateEntityAsDeleted(int id)
        {
            // The parameterless constructor first marks the entity Added with a new stored object;
            // MarkAsDeleted then changes that state.
            var entity = new BoreholeFootage { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }

        /// <summary>
        /// The footage columns as stored, for copying to the footage table.
        /// </summary>
        internal int? FootageType_ { get { return PocoInstance.FootageType; } }
        /// <summary>
        /// These bypass GetPropertyValue and return the stored columns directly.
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

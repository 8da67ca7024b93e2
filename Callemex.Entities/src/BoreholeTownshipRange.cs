/*
 * Wraps a stored POCO record holding township and range directions and an optional well location
 * id for a borehole, and keeps the Borehole reference, the POCO and BoreholeId consistent. The
 * Borehole getter wraps the POCO's borehole on first read and caches it. Its setter writes the
 * POCO, then FixupBorehole moves this entity between boreholes' BoreholeTownshipRange collections
 * and copies the Id across. Changing BoreholeId away from the loaded borehole's Id clears that
 * reference through ResetBorehole. The direction strings and well location id are plain values
 * with no reference behind them.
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
    /// The borehole township range entity over the stored BoreholeTownshipRange, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class BoreholeTownshipRange : CallemexEntity
    {
        /// <summary>
        /// Backing record for all properties, and the object that BaseInitialize tracks.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.BoreholeTownshipRange PocoInstance;

        public BoreholeTownshipRange()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Existing records start Unchanged with no CRUD option; the public constructor instead
        /// makes a new POCO in the Added state with Create.
        /// </summary>
        internal BoreholeTownshipRange(GARRALIN.Kingdom.POCO.BoreholeTownshipRange poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.BoreholeTownshipRange();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // When the query or expression is over another type, the as casts give null, and that
            // null is what SelectedKingdomQueryable receives.
            return new SelectedKingdomQueryable<BoreholeTownshipRange, GARRALIN.Kingdom.POCO.BoreholeTownshipRange, TResult>(kingdomQueryable as IKingdomQueryable<BoreholeTownshipRange>, originalExpression as Expression<Func<BoreholeTownshipRange, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<BoreholeTownshipRange, GARRALIN.Kingdom.POCO.BoreholeTownshipRange, TEntity>(kingdomQueryable as IKingdomQueryable<BoreholeTownshipRange>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "BoreholeTownshipRangeSet"; }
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
                // Filled once from the POCO and then reused; a change to PocoInstance.Borehole
                // made outside this setter is not seen once the cache is set.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // The getter call fills the cache so previousValue is accurate; null always
                // passes, so clearing an empty reference still runs the fixup and raises the
                // notice.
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
                // Leaves the previous borehole's collection before joining the new one, so a move
                // leaves this entity in a single collection.
                previousValue.BoreholeTownshipRange.Remove(this);
            }

            if (Borehole != null)
            {
                if (!Borehole.BoreholeTownshipRange.Contains(this))
                {
                    Borehole.BoreholeTownshipRange.Add(this);
                }

                // Runs through the BoreholeId setter; since the Id now matches, ResetBorehole
                // keeps the reference. Setting Borehole to null leaves BoreholeId as it was.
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

        private void ResetBorehole(int newValue)
        {
            // Example: Borehole has Id 3 and BoreholeId is set to 8, so Borehole is cleared;
            // setting 3 keeps it. Skipped while deserializing.
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        [DataMember]
        public string RangeDirection
        {
            get { return GetPropertyValue("RangeDirection", PocoInstance.RangeDirection); }
            // Stored on the POCO as a string; this check is given the same flag and number
            // arguments as TownshipDirection.
            set { ValidateStringProperty("RangeDirection", RangeDirection, value, PocoInstance.RangeDirection, true, 0, false, p => PocoInstance.RangeDirection = p); }
        }

        [DataMember]
        public string TownshipDirection
        {
            get { return GetPropertyValue("TownshipDirection", PocoInstance.TownshipDirection); }
            set { ValidateStringProperty("TownshipDirection", TownshipDirection, value, PocoInstance.TownshipDirection, true, 0, false, p => PocoInstance.TownshipDirection = p); }
        }

        [DataMember]
        public int? WellLocationId
        {
            get { return GetPropertyValue("WellLocationId", PocoInstance.WellLocationId); }
            // Nullable plain value; its check has no resetReference, so no navigation property
            // changes with it.
            set { ValidateIntNonReferenceIdProperty("WellLocationId", WellLocationId, value, PocoInstance.WellLocationId, p => PocoInstance.WellLocationId = p); }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list returns an empty collection; repeated ids give distinct entities.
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

        internal static BoreholeTownshipRange CreateEntityAsDeleted(int id)
        {
            // The entity begins Added with its own new POCO; Id is set, then MarkAsDeleted changes
            // the state.
            var entity = new BoreholeTownshipRange { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

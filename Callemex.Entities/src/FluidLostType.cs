/*
 * Represents one entry of the shared name table in the FluidLostType name space; new records get
 * that name space written in. The inherited record field is typed as the shared base, so code
 * needing this type's own members reads it through PocoInstanceFluidLostType. The entity also owns
 * a one-to-many collection of drill lost circulations. That collection is built lazily and
 * mirrored into the record, the children's back references and the change tracker on every add and
 * remove.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    /// <summary>
    /// A name in the FluidLostType name space of the shared name table.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class FluidLostType : SharedNameBase
    {
        /// <summary>
        /// The name space value written into new records by CustomInitialization.
        /// </summary>
        internal static string _NameSpaceCondition = "FluidLostType";

        public FluidLostType()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Accepts the shared base record type; the `as` cast leaves PocoInstance null for a record
        /// of any other shared name type.
        /// </summary>
        internal FluidLostType(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.FluidLostType;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FluidLostType();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        internal override void CustomInitialization()
        {
            // An id of zero or less marks a record not yet stored. Only those get the name space
            // set; stored names keep the value they were loaded with.
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The record type parameter is the shared base, not FluidLostType, matching how these
            // names are stored.
            return new SelectedKingdomQueryable<FluidLostType, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<FluidLostType>, originalExpression as Expression<Func<FluidLostType, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FluidLostType, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<FluidLostType>, null, currentAuthorId);
        }

        private TrackableCollection<DrillLostCirculation> _drillLostCirculations;

        [DataMember]
        internal TrackableCollection<DrillLostCirculation> DrillLostCirculations
        {
            get
            {
                if (_drillLostCirculations == null)
                {
                    // Existing child records are wrapped before the handler is attached, so
                    // loading them does not echo into the record or the tracker.
                    _drillLostCirculations = new TrackableCollection<DrillLostCirculation>();
                    // Goes through the typed view, since only the FluidLostType record has this
                    // list.
                    foreach (var item in PocoInstanceFluidLostType.DrillLostCirculations)
                    {
                        _drillLostCirculations.Add(item.GetOrCreateEntity<DrillLostCirculation>());
                    }

                    _drillLostCirculations.CollectionChanged += FixupDrillLostCirculations;
                }

                return _drillLostCirculations;
            }
        }

        private void FixupDrillLostCirculations(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization nothing is mirrored into the record, the back references or
            // the tracker.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (DrillLostCirculation item in e.NewItems)
                {
                    // Record first, then the child's back reference, then the tracker entry under
                    // "DrillLostCirculations".
                    PocoInstanceFluidLostType.DrillLostCirculations.Add(item.PocoInstance);
                    item.FluidLostType = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "DrillLostCirculations");
                }
            }

            if (e.OldItems != null)
            {
                foreach (DrillLostCirculation item in e.OldItems)
                {
                    PocoInstanceFluidLostType.DrillLostCirculations.Remove(item.PocoInstance);
                    // The back reference is cleared only if it still points here, so a child
                    // already moved to another type keeps its new parent.
                    if (ReferenceEquals(item.FluidLostType, this))
                    {
                        item.FluidLostType = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "DrillLostCirculations");
                }
            }
        }

        internal GARRALIN.Kingdom.POCO.FluidLostType PocoInstanceFluidLostType
        {
            // Null when the record is not a FluidLostType, in which case the collection code above
            // would fail on first use.
            get { return PocoInstance as GARRALIN.Kingdom.POCO.FluidLostType; }
        }
    }
}

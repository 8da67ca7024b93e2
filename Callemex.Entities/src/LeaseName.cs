/*
 * Wraps a stored LeaseName record as a tracked entity in the shared name table and keeps its
 * Boreholes list in step with that record. A new instance creates its own record and marks it
 * Added, while the internal constructor wraps an existing record as Unchanged.
 * CustomInitialization stamps the name space only on records whose Id is not yet positive.
 * Boreholes is built lazily from the record, and every later add or remove passes through
 * FixupBoreholes, which mirrors the change into the record, sets or clears each borehole's back
 * reference and reports it to the change tracker.
 */
namespace Callemex.Entities
{
    using System;
    using System.Collections.Specialized;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;

    /// <summary>
    /// A name in the LeaseName name space of the shared name table.
    /// </summary>
    [DataContract(IsReference = true)]
    [TableGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    [ObjectGuid("{70A00017-1D5F-11D1-8BD2-006008A4FABF}")]
    public class LeaseName : SharedNameBase
    {
        /// <summary>
        /// Name space value written into NameSpaceName for new records, which ties this class to
        /// its slice of the shared table.
        /// </summary>
        internal static string _NameSpaceCondition = "LeaseName";

        public LeaseName()
        {
            InitializeNewEntity();
        }

        internal LeaseName(GARRALIN.Kingdom.POCO.SharedNameBase poco)
        {
            PocoInstance = poco as GARRALIN.Kingdom.POCO.LeaseName;
            // BaseInitialize is given the record as passed, not the cast value. It registers the
            // record Unchanged with no pending create, unlike the Added state and Create option
            // used for new instances.
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.LeaseName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        internal override void CustomInitialization()
        {
            // Only records with an Id of zero or below get the name space, so a record loaded with
            // a positive Id keeps the value it was stored with.
            if (PocoInstance.Id <= 0)
            {
                PocoInstance.NameSpaceName = _NameSpaceCondition;
            }
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LeaseName, GARRALIN.Kingdom.POCO.SharedNameBase, TResult>(kingdomQueryable as IKingdomQueryable<LeaseName>, originalExpression as Expression<Func<LeaseName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LeaseName, GARRALIN.Kingdom.POCO.SharedNameBase, TEntity>(kingdomQueryable as IKingdomQueryable<LeaseName>, null, currentAuthorId);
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
                    foreach (var item in PocoInstanceLeaseName.Boreholes)
                    {
                        _boreholes.Add(item.GetOrCreateEntity<Borehole>());
                    }

                    // Subscribing after the loop keeps the initial fill away from FixupBoreholes,
                    // which would otherwise add each loaded record to the record's list a second
                    // time.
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
                    PocoInstanceLeaseName.Boreholes.Add(item.PocoInstance);
                    item.LeaseName = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Boreholes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (Borehole item in e.OldItems)
                {
                    PocoInstanceLeaseName.Boreholes.Remove(item.PocoInstance);
                    // A borehole already moved to another lease name keeps that new link; only a
                    // back reference that still points here is cleared.
                    if (ReferenceEquals(item.LeaseName, this))
                    {
                        item.LeaseName = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Boreholes");
                }
            }
        }

        internal GARRALIN.Kingdom.POCO.LeaseName PocoInstanceLeaseName
        {
            get { return PocoInstance as GARRALIN.Kingdom.POCO.LeaseName; }
        }
    }
}

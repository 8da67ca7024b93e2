/*
 * Wraps a stored 3D control point set, exposing its name columns as tracked, validated properties
 * and its point-set attributes as a collection. The collection is built lazily from the stored
 * object, and adds or removes on it are mirrored back onto the stored collection and onto each
 * item's back-reference. Display settings come from the stored object, while the display-info
 * author id is held only on the entity. The point count falls back to zero when the stored value
 * is missing.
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
    /// The control point set3 d entity over the stored ControlPointSet3D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ControlPointSet3D : CallemexEntityWithDisplayInfo
    {
        /// <summary>
        /// The stored object behind every property and the target of collection syncing.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ControlPointSet3D PocoInstance;

        /// <summary>
        /// Creates a fresh stored object, so the set starts as a record to insert.
        /// </summary>
        public ControlPointSet3D()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps an already loaded object, starting unchanged with no pending create.
        /// </summary>
        internal ControlPointSet3D(GARRALIN.Kingdom.POCO.ControlPointSet3D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ControlPointSet3D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a projection query for this type; mismatched queryable or expression types reach
        /// the query object as null.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ControlPointSet3D, GARRALIN.Kingdom.POCO.ControlPointSet3D, TResult>(kingdomQueryable as IKingdomQueryable<ControlPointSet3D>, originalExpression as Expression<Func<ControlPointSet3D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ControlPointSet3D, GARRALIN.Kingdom.POCO.ControlPointSet3D, TEntity>(kingdomQueryable as IKingdomQueryable<ControlPointSet3D>, null, currentAuthorId);
        }

        /// <summary>
        /// The stored object itself is handed out as the display-info source.
        /// </summary>
        internal override IKingdomPocoDisplayInfo DisplayInfo
        {
            get { return PocoInstance; }
        }

        /// <summary>
        /// The stored object has no column for it, so it is kept with the entity.
        /// </summary>
        internal override int? DisplayInfoAuthorIdInternal { get; set; }

        /// <summary>
        /// Passed straight through to the stored object's column.
        /// </summary>
        internal override int AuthoredNameIdInternal
        {
            get { return PocoInstance.AuthoredNameId; }
            set { PocoInstance.AuthoredNameId = value; }
        }

        public override string EntitySetName
        {
            get { return "ControlPointSet3DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        /// <summary>
        /// Null until first read; the getter fills and caches it.
        /// </summary>
        private TrackableCollection<PointSetAttributes> _pointSetAttributes;

        [DataMember]
        internal TrackableCollection<PointSetAttributes> PointSetAttributes
        {
            get
            {
                // The handler is subscribed only after the loop, so adding the loaded items does
                // not reach FixupPointSetAttributes; otherwise each stored item would be added
                // back into the stored collection being walked.
                if (_pointSetAttributes == null)
                {
                    _pointSetAttributes = new TrackableCollection<PointSetAttributes>();
                    foreach (var item in PocoInstance.PointSetAttributes)
                    {
                        _pointSetAttributes.Add(item.GetOrCreateEntity<PointSetAttributes>());
                    }

                    _pointSetAttributes.CollectionChanged += FixupPointSetAttributes;
                }

                return _pointSetAttributes;
            }
        }

        /// <summary>
        /// Mirrors every change to the collection onto the stored object's list, sets or clears
        /// each item's back-reference and reports the change to the tracker.
        /// </summary>
        private void FixupPointSetAttributes(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization the stored side and back-references are left untouched.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (PointSetAttributes item in e.NewItems)
                {
                    PocoInstance.PointSetAttributes.Add(item.PocoInstance);
                    // Points the added item at this set, keeping the many-to-one side in step with
                    // the collection.
                    item.ControlPointSet3D = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "PointSetAttributes");
                }
            }

            // A change carrying both new and old items, such as a replacement, is handled by both
            // branches.
            if (e.OldItems != null)
            {
                foreach (PointSetAttributes item in e.OldItems)
                {
                    PocoInstance.PointSetAttributes.Remove(item.PocoInstance);
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another set keeps its new parent.
                    if (ReferenceEquals(item.ControlPointSet3D, this))
                    {
                        item.ControlPointSet3D = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "PointSetAttributes");
                }
            }
        }

        internal int Location3DNumberPoints
        {
            // A missing stored count reads as 0 rather than null.
            get { return PocoInstance.LocationNumberPoints ?? 0; }
        }
    }
}

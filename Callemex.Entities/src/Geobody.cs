/*
 * Wraps a stored Geobody object so it can be tracked, queried and serialized as an entity. The
 * public constructor creates a new stored object and starts it as Added with a Create option. The
 * internal constructor wraps an existing stored object as Unchanged. Attributes is built lazily
 * from the stored object's attribute list, and a collection-change handler is then attached. After
 * that, adding or removing entity attributes is mirrored onto the stored list, each attribute's
 * back reference and the change tracker. The GetInstance overloads give queryables typed to
 * Geobody and its stored type.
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
    /// The geobody entity over the stored Geobody, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Geobody : CallemexEntity
    {
        /// <summary>
        /// The stored object that the Attributes list reads and writes; both constructor paths
        /// assign it before calling BaseInitialize.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Geobody PocoInstance;

        public Geobody()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a stored object that already exists, so it is passed to the base as Unchanged with
        /// no CRUD option.
        /// </summary>
        internal Geobody(GARRALIN.Kingdom.POCO.Geobody poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Geobody();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The `as` casts give null when the queryable or selector is not typed to Geobody, so such
        /// input reaches the constructor as null.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Geobody, GARRALIN.Kingdom.POCO.Geobody, TResult>(kingdomQueryable as IKingdomQueryable<Geobody>, originalExpression as Expression<Func<Geobody, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the overload above, but passes no selector expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Geobody, GARRALIN.Kingdom.POCO.Geobody, TEntity>(kingdomQueryable as IKingdomQueryable<Geobody>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "GeobodySet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Null until Attributes is first read.
        /// </summary>
        private TrackableCollection<GeobodyAttribute> _attributes;

        [DataMember]
        internal TrackableCollection<GeobodyAttribute> Attributes
        {
            get
            {
                // The list is filled from the stored attributes before FixupAttributes is
                // subscribed. Because of this order, the initial Add calls do not add the same
                // stored items to PocoInstance.Attributes a second time.
                if (_attributes == null)
                {
                    _attributes = new TrackableCollection<GeobodyAttribute>();
                    foreach (var item in PocoInstance.Attributes)
                    {
                        _attributes.Add(item.GetOrCreateEntity<GeobodyAttribute>());
                    }

                    _attributes.CollectionChanged += FixupAttributes;
                }

                return _attributes;
            }
        }

        private void FixupAttributes(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, the handler returns without touching the stored list, back
            // references or tracker.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (GeobodyAttribute item in e.NewItems)
                {
                    // For each new attribute, its stored object joins this geobody's stored list,
                    // its back reference is set to this geobody, and the tracker is told under
                    // "Attributes".
                    PocoInstance.Attributes.Add(item.PocoInstance);
                    item.Geobody = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Attributes");
                }
            }

            if (e.OldItems != null)
            {
                foreach (GeobodyAttribute item in e.OldItems)
                {
                    PocoInstance.Attributes.Remove(item.PocoInstance);
                    // The back reference is cleared only if it still points here, so an attribute
                    // already given another geobody keeps that one.
                    if (ReferenceEquals(item.Geobody, this))
                    {
                        item.Geobody = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Attributes");
                }
            }
        }

        /// <summary>
        /// Empty: no whole-entity checks are made for Geobody.
        /// </summary>
        internal void ValidateEntity()
        {
        }
    }
}

/*
 * Wraps a stored composite log interval object and exposes its columns as tracked, validated
 * properties, reading and writing straight through to that object via base-class helpers. A public
 * constructor starts a new record in the added state, while the internal one wraps an already
 * loaded object as unchanged. Borehole and CompositeLogAttribute links are kept in step in both
 * directions: the interval joins or leaves the owner's CompositeLogIntervals collection and copies
 * the owner's Id into its own foreign key. Source and Quality links only copy the Id. Static
 * helpers build id-only instances marked as deleted.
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
    /// The composite log interval entity over the stored CompositeLogInterval, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class CompositeLogInterval : CallemexEntity, ICallemexEntityWithStartEndDepth
    {
        /// <summary>
        /// The stored object every property reads from and writes to; it is set in each constructor
        /// before BaseInitialize runs, so it is never null afterwards.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.CompositeLogInterval PocoInstance;

        /// <summary>
        /// Creates a fresh stored object, so the entity begins life as a record to insert.
        /// </summary>
        public CompositeLogInterval()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Used for objects loaded from storage: the given object is wrapped as is and starts
        /// unchanged, with no pending create.
        /// </summary>
        internal CompositeLogInterval(GARRALIN.Kingdom.POCO.CompositeLogInterval poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.CompositeLogInterval();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a projection query over this entity type; if the given queryable or expression is
        /// not typed for CompositeLogInterval, the `as` casts hand null onward.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CompositeLogInterval, GARRALIN.Kingdom.POCO.CompositeLogInterval, TResult>(kingdomQueryable as IKingdomQueryable<CompositeLogInterval>, originalExpression as Expression<Func<CompositeLogInterval, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same as the projecting overload but with no selector expression, so the query yields the
        /// entity type itself.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<CompositeLogInterval, GARRALIN.Kingdom.POCO.CompositeLogInterval, TEntity>(kingdomQueryable as IKingdomQueryable<CompositeLogInterval>, null, currentAuthorId);
        }

        /// <summary>
        /// Exposes the wrapped stored object to the base class through its general entity
        /// interface.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "CompositeLogIntervalSet"; }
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
                // Wraps the stored link lazily on first read and caches it; while the stored
                // object has no borehole, every read returns null and nothing is cached.
                if (_borehole == null && PocoInstance.Borehole != null)
                {
                    _borehole = PocoInstance.Borehole.GetOrCreateEntity<Borehole>();
                }

                return _borehole;
            }
            set
            {
                // Reading Borehole here may load the cached wrapper first; assigning null always
                // runs the update, even when no borehole was set.
                if (!ReferenceEquals(Borehole, value) || value == null)
                {
                    var previousValue = _borehole;
                    _borehole = value;
                    // The stored object is updated before the fixup so both sides agree when the
                    // inverse collection and the id are synchronised.
                    PocoInstance.Borehole = value == null ? null : value.PocoInstance;
                    FixupBorehole(previousValue);
                    OnNavigationPropertyChanged("Borehole");
                }
            }
        }

        /// <summary>
        /// Keeps the two-way link consistent after Borehole changes: detaches this interval from
        /// the old owner's list, attaches it to the new one and copies the new owner's Id into
        /// BoreholeId.
        /// </summary>
        private void FixupBorehole(Borehole previousValue)
        {
            // While deserializing, links and ids arrive from the serialized data, so no syncing or
            // original-value recording is done.
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CompositeLogIntervals.Remove(this);
            }

            if (Borehole != null)
            {
                // The Contains check keeps the interval from being listed twice when the owner's
                // collection already holds it.
                if (!Borehole.CompositeLogIntervals.Contains(this))
                {
                    Borehole.CompositeLogIntervals.Add(this);
                }

                // Setting the id here passes ResetBorehole as the reset callback, but that
                // callback only clears Borehole when the ids differ; with an owner of Id 7 the id
                // becomes 7 and the link stays.
                BoreholeId = Borehole.Id;
            }

            // The previous owner is recorded so change tracking can restore or report the original
            // relationship.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Borehole", previousValue);
            }
        }

        [DataMember]
        public int BoreholeId
        {
            get { return GetPropertyValue("BoreholeId", PocoInstance.BoreholeId); }
            // The reset callback lets an id change drop a loaded Borehole that no longer matches.
            set { ValidateIntReferenceIdProperty("BoreholeId", BoreholeId, value, PocoInstance.BoreholeId, p => PocoInstance.BoreholeId = p, resetReference: ResetBorehole); }
        }

        /// <summary>
        /// Clears the navigation link only when a different id arrives: with Borehole.Id 7, a new
        /// value of 9 sets Borehole to null, which in turn removes this interval from that
        /// borehole's collection.
        /// </summary>
        private void ResetBorehole(int newValue)
        {
            if (!IsDeserializing && Borehole != null && Borehole.Id != newValue)
            {
                Borehole = null;
            }
        }

        private CompositeLogAttribute _compositeLogAttribute;

        [DataMember]
        public CompositeLogAttribute CompositeLogAttribute
        {
            get
            {
                if (_compositeLogAttribute == null && PocoInstance.CompositeLogAttribute != null)
                {
                    _compositeLogAttribute = PocoInstance.CompositeLogAttribute.GetOrCreateEntity<CompositeLogAttribute>();
                }

                return _compositeLogAttribute;
            }
            set
            {
                // Follows the same pattern as Borehole: lazy wrapper in the getter, stored object
                // updated first, then the fixup and the change notice.
                if (!ReferenceEquals(CompositeLogAttribute, value) || value == null)
                {
                    var previousValue = _compositeLogAttribute;
                    _compositeLogAttribute = value;
                    PocoInstance.CompositeLogAttribute = value == null ? null : value.PocoInstance;
                    FixupCompositeLogAttribute(previousValue);
                    OnNavigationPropertyChanged("CompositeLogAttribute");
                }
            }
        }

        /// <summary>
        /// Mirrors FixupBorehole for the attribute: moves this interval between the attributes'
        /// CompositeLogIntervals collections and copies the new attribute's Id.
        /// </summary>
        private void FixupCompositeLogAttribute(CompositeLogAttribute previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (previousValue != null)
            {
                previousValue.CompositeLogIntervals.Remove(this);
            }

            if (CompositeLogAttribute != null)
            {
                if (!CompositeLogAttribute.CompositeLogIntervals.Contains(this))
                {
                    CompositeLogAttribute.CompositeLogIntervals.Add(this);
                }

                CompositeLogAttributeId = CompositeLogAttribute.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("CompositeLogAttribute", previousValue);
            }
        }

        [DataMember]
        public int CompositeLogAttributeId
        {
            get { return GetPropertyValue("CompositeLogAttributeId", PocoInstance.CompositeLogAttributeId); }
            set { ValidateIntReferenceIdProperty("CompositeLogAttributeId", CompositeLogAttributeId, value, PocoInstance.CompositeLogAttributeId, p => PocoInstance.CompositeLogAttributeId = p, resetReference: ResetCompositeLogAttribute); }
        }

        private void ResetCompositeLogAttribute(int newValue)
        {
            if (!IsDeserializing && CompositeLogAttribute != null && CompositeLogAttribute.Id != newValue)
            {
                CompositeLogAttribute = null;
            }
        }

        private Source _source;

        [DataMember]
        public Source Source
        {
            get
            {
                if (_source == null && PocoInstance.Source != null)
                {
                    _source = PocoInstance.Source.GetOrCreateEntity<Source>();
                }

                return _source;
            }
            set
            {
                if (!ReferenceEquals(Source, value) || value == null)
                {
                    var previousValue = _source;
                    _source = value;
                    PocoInstance.Source = value == null ? null : value.PocoInstance;
                    FixupSource(previousValue);
                    OnNavigationPropertyChanged("Source");
                }
            }
        }

        /// <summary>
        /// Unlike the owner links, Source has no inverse collection to update; only SourceId is
        /// copied and the previous value is recorded.
        /// </summary>
        private void FixupSource(Source previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            // Assigning null leaves SourceId as it was; only a non-null source overwrites the id.
            if (Source != null)
            {

                SourceId = Source.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Source", previousValue);
            }
        }

        [DataMember]
        public int? SourceId
        {
            get { return GetNullableIdValue("SourceId", PocoInstance.SourceId); }
            // The id is nullable, so the link to a source is optional.
            set { ValidateNullableIntReferenceIdProperty("SourceId", SourceId, value, PocoInstance.SourceId, p => PocoInstance.SourceId = p, resetReference: ResetSource); }
        }

        /// <summary>
        /// Comparing an int with a null int? is always unequal, so setting SourceId to null while a
        /// Source with Id 3 is loaded clears Source.
        /// </summary>
        private void ResetSource(int? newValue)
        {
            if (!IsDeserializing && Source != null && Source.Id != newValue)
            {
                Source = null;
            }
        }

        [DataMember]
        public string Description
        {
            get { return GetPropertyValue("Description", PocoInstance.Description); }
            set { ValidateStringProperty("Description", Description, value, PocoInstance.Description, true, 0, false, p => PocoInstance.Description = p); }
        }

        [DataMember]
        public double? EndDepth
        {
            get { return GetPropertyValue("EndDepth", PocoInstance.EndDepth); }
            // Depths may be null, so an interval can exist with either end still unknown.
            set { ValidateNullableDoubleProperty(false, "EndDepth", EndDepth, value, PocoInstance.EndDepth, p => PocoInstance.EndDepth = p); }
        }

        private Quality _quality;

        [DataMember]
        public Quality Quality
        {
            get
            {
                if (_quality == null && PocoInstance.Quality != null)
                {
                    _quality = PocoInstance.Quality.GetOrCreateEntity<Quality>();
                }

                return _quality;
            }
            set
            {
                if (!ReferenceEquals(Quality, value) || value == null)
                {
                    var previousValue = _quality;
                    _quality = value;
                    // The wrapper's stored object is cast to the concrete stored Quality type
                    // before it is assigned.
                    PocoInstance.Quality = value == null ? null : (GARRALIN.Kingdom.POCO.Quality)value.PocoInstance;
                    FixupQuality(previousValue);
                    OnNavigationPropertyChanged("Quality");
                }
            }
        }

        /// <summary>
        /// Like FixupSource, this only copies the id and records the previous value; no collection
        /// on Quality is touched.
        /// </summary>
        private void FixupQuality(Quality previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Quality != null)
            {

                QualityId = Quality.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Quality", previousValue);
            }
        }

        [DataMember]
        public int? QualityId
        {
            get { return GetNullableIdValue("QualityId", PocoInstance.QualityId); }
            set { ValidateNullableIntReferenceIdProperty("QualityId", QualityId, value, PocoInstance.QualityId, p => PocoInstance.QualityId = p, resetReference: ResetQuality); }
        }

        private void ResetQuality(int? newValue)
        {
            if (!IsDeserializing && Quality != null && Quality.Id != newValue)
            {
                Quality = null;
            }
        }

        [DataMember]
        public double? StartDepth
        {
            get { return GetPropertyValue("StartDepth", PocoInstance.StartDepth); }
            set { ValidateNullableDoubleProperty(false, "StartDepth", StartDepth, value, PocoInstance.StartDepth, p => PocoInstance.StartDepth = p); }
        }

        /// <summary>
        /// A null list yields an empty collection; each id, duplicates included, yields its own
        /// entity, so ids 4 and 4 give two separate deleted entities.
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

        internal static CompositeLogInterval CreateEntityAsDeleted(int id)
        {
            // The public constructor runs first, so the entity starts as added and is then
            // switched to deleted by MarkAsDeleted.
            var entity = new CompositeLogInterval { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

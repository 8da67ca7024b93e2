/*
 * Wraps a stored Forecast object as a tracked entity, so each public property reads through
 * GetPropertyValue and writes through a Validate helper whose lambda is the only place the stored
 * object is changed. The segment list is built from the stored segments on first read. From then
 * on, adding to or removing from it also updates the stored list, the back reference on each
 * segment and the change tracker.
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
    /// The forecast entity over the stored Forecast, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Forecast : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.Forecast PocoInstance;

        /// <summary>
        /// A new forecast gets a fresh stored object and starts in the Added state with a Create
        /// option.
        /// </summary>
        public Forecast()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a stored object that already exists, so the entity starts Unchanged with no
        /// pending operation.
        /// </summary>
        internal Forecast(GARRALIN.Kingdom.POCO.Forecast poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Forecast();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// Builds a projected query over Forecast and its stored type; the as casts give null when
        /// the query or expression is not over Forecast.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Forecast, GARRALIN.Kingdom.POCO.Forecast, TResult>(kingdomQueryable as IKingdomQueryable<Forecast>, originalExpression as Expression<Func<Forecast, TResult>>, currentAuthorId);
        }

        /// <summary>
        /// Same query without a projection, so null is passed in place of the expression.
        /// </summary>
        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Forecast, GARRALIN.Kingdom.POCO.Forecast, TEntity>(kingdomQueryable as IKingdomQueryable<Forecast>, null, currentAuthorId);
        }

        /// <summary>
        /// Hands the base class the stored object that the property helpers work against.
        /// </summary>
        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ForecastSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public string Abbreviation
        {
            get { return GetPropertyValue("Abbreviation", PocoInstance.Abbreviation); }
            // The setter passes the property name, the value the getter now returns, the new
            // value, the stored value and a writer lambda; the same pattern holds for every
            // property below.
            set { ValidateStringProperty("Abbreviation", Abbreviation, value, PocoInstance.Abbreviation, true, 0, false, p => PocoInstance.Abbreviation = p); }
        }

        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue("AuthoredNameId", PocoInstance.AuthoredNameId); }
            set { ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, p => PocoInstance.AuthoredNameId = p); }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public int OwningAuthorId
        {
            get { return GetPropertyValue("OwningAuthorId", PocoInstance.OwningAuthorId); }
            set { ValidateIntNonReferenceIdProperty("OwningAuthorId", OwningAuthorId, value, PocoInstance.OwningAuthorId, p => PocoInstance.OwningAuthorId = p); }
        }

        /// <summary>
        /// Stays null until Segments is first read; it is then built once and reused.
        /// </summary>
        private TrackableCollection<ForecastSegment> _segments;

        [DataMember]
        internal TrackableCollection<ForecastSegment> Segments
        {
            get
            {
                if (_segments == null)
                {
                    _segments = new TrackableCollection<ForecastSegment>();
                    // Each stored segment is wrapped through GetOrCreateEntity rather than a new
                    // constructor call.
                    foreach (var item in PocoInstance.Segments)
                    {
                        _segments.Add(item.GetOrCreateEntity<ForecastSegment>());
                    }

                    // The handler is attached only after the list is filled, so the initial adds
                    // do not go through FixupSegments and put each stored segment back into the
                    // stored list being read.
                    _segments.CollectionChanged += FixupSegments;
                }

                return _segments;
            }
        }

        private void FixupSegments(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, list changes are not copied to the stored object or the
            // tracker.
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (ForecastSegment item in e.NewItems)
                {
                    PocoInstance.Segments.Add(item.PocoInstance);
                    // Sets the segment's back reference and records the add as a one-to-many
                    // change under Segments.
                    item.Forecast = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "Segments");
                }
            }

            if (e.OldItems != null)
            {
                foreach (ForecastSegment item in e.OldItems)
                {
                    PocoInstance.Segments.Remove(item.PocoInstance);
                    // The back reference is cleared only if it still points here, so a segment
                    // already moved to another forecast keeps its new owner.
                    if (ReferenceEquals(item.Forecast, this))
                    {
                        item.Forecast = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "Segments");
                }
            }
        }

        internal void ValidateEntity()
        {
        }

        [DataMember]
        public int ParentId
        {
            get { return GetPropertyValue("ParentId", PocoInstance.ParentId); }
            set { ValidateIntNonReferenceIdProperty("ParentId", ParentId, value, PocoInstance.ParentId, p => PocoInstance.ParentId = p); }
        }
    }
}

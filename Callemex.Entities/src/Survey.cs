/*
 * Wraps one stored survey and keeps two child collections, SeismicData1s and SurveyDetails2, in
 * step with the stored object's own collections. Each collection is built on first read by
 * wrapping the stored children, and only then does it get a change handler. After that, adds and
 * removes update the stored collection, set or clear the child's Survey back reference and report
 * to the change tracker. Name, PathLocator and Type follow the same getter and validator pattern
 * as the other entities.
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
    /// The survey entity over the stored Survey, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class Survey : CallemexEntity
    {
        /// <summary>
        /// The stored survey; the fixup handlers edit its child collections directly.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.Survey PocoInstance;

        public Survey()
        {
            InitializeNewEntity();
        }

        /// <summary>
        /// Wraps a survey that is already loaded; its wrapper collections stay null until first
        /// read.
        /// </summary>
        internal Survey(GARRALIN.Kingdom.POCO.Survey poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.Survey();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Survey, GARRALIN.Kingdom.POCO.Survey, TResult>(kingdomQueryable as IKingdomQueryable<Survey>, originalExpression as Expression<Func<Survey, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<Survey, GARRALIN.Kingdom.POCO.Survey, TEntity>(kingdomQueryable as IKingdomQueryable<Survey>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurveySet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Null until SeismicData1s is first read; from then on it is the single wrapper collection
        /// for this survey.
        /// </summary>
        private TrackableCollection<SeismicData1> _seismicData1s;

        [DataMember]
        internal TrackableCollection<SeismicData1> SeismicData1s
        {
            get
            {
                // Built once, on first read. Later reads return the same instance, so the handler
                // is attached only once.
                if (_seismicData1s == null)
                {
                    _seismicData1s = new TrackableCollection<SeismicData1>();
                    foreach (var item in PocoInstance.SeismicData1s)
                    {
                        // Each stored child is turned into its entity through GetOrCreateEntity.
                        _seismicData1s.Add(item.GetOrCreateEntity<SeismicData1>());
                    }

                    // The handler is attached only after the fill loop, so the initial adds skip
                    // the fixup. Otherwise each stored child would be added to the stored
                    // collection a second time and reported to the tracker as a new addition.
                    _seismicData1s.CollectionChanged += FixupSeismicData1s;
                }

                return _seismicData1s;
            }
        }

        /// <summary>
        /// Runs for every change to SeismicData1s after it is built, copying the change into the
        /// stored collection and into the child's back reference.
        /// </summary>
        private void FixupSeismicData1s(object sender, NotifyCollectionChangedEventArgs e)
        {
            // During deserialization the handler leaves the stored collection and the back
            // references untouched.
            if (IsDeserializing)
            {
                return;
            }

            // A replace change carries both NewItems and OldItems, so the new items are handled
            // before the old ones are removed.
            if (e.NewItems != null)
            {
                foreach (SeismicData1 item in e.NewItems)
                {
                    PocoInstance.SeismicData1s.Add(item.PocoInstance);
                    item.Survey = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "SeismicData1s");
                }
            }

            if (e.OldItems != null)
            {
                foreach (SeismicData1 item in e.OldItems)
                {
                    PocoInstance.SeismicData1s.Remove(item.PocoInstance);
                    // The back reference is cleared only if it still points to this survey, so a
                    // child already given another survey keeps it. For example, if a child moves
                    // from survey A to survey B and A's handler runs after B is set, the child's
                    // Survey stays B.
                    if (ReferenceEquals(item.Survey, this))
                    {
                        item.Survey = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "SeismicData1s");
                }
            }
        }

        private TrackableCollection<SurveyDetails2> _surveyDetails2;

        [DataMember]
        internal TrackableCollection<SurveyDetails2> SurveyDetails2
        {
            get
            {
                if (_surveyDetails2 == null)
                {
                    _surveyDetails2 = new TrackableCollection<SurveyDetails2>();
                    foreach (var item in PocoInstance.SurveyDetails2)
                    {
                        // Same lazy build as SeismicData1s: each stored child is turned into its
                        // entity through GetOrCreateEntity.
                        _surveyDetails2.Add(item.GetOrCreateEntity<SurveyDetails2>());
                    }

                    // Attached after filling for the same reason as in SeismicData1s: the initial
                    // adds must not run the fixup.
                    _surveyDetails2.CollectionChanged += FixupSurveyDetails2;
                }

                return _surveyDetails2;
            }
        }

        /// <summary>
        /// Mirrors FixupSeismicData1s for the SurveyDetails2 children, with the same order for
        /// replace changes and the same guard on the back reference.
        /// </summary>
        private void FixupSurveyDetails2(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (e.NewItems != null)
            {
                foreach (SurveyDetails2 item in e.NewItems)
                {
                    PocoInstance.SurveyDetails2.Add(item.PocoInstance);
                    item.Survey = this;
                    FixupChangeTrackerForAddedItemOneToMany(item, "SurveyDetails2");
                }
            }

            if (e.OldItems != null)
            {
                foreach (SurveyDetails2 item in e.OldItems)
                {
                    PocoInstance.SurveyDetails2.Remove(item.PocoInstance);
                    if (ReferenceEquals(item.Survey, this))
                    {
                        item.Survey = null;
                    }

                    FixupChangeTrackerForRemovedItemOneToMany(item, "SurveyDetails2");
                }
            }
        }

        [DataMember]
        public string Name
        {
            get { return GetPropertyValue("Name", PocoInstance.Name); }
            set { ValidateStringProperty("Name", Name, value, PocoInstance.Name, true, 0, false, p => PocoInstance.Name = p); }
        }

        [DataMember]
        public string PathLocator
        {
            get { return GetPropertyValue("PathLocator", PocoInstance.PathLocator); }
            set { ValidateStringProperty("PathLocator", PathLocator, value, PocoInstance.PathLocator, true, 0, false, p => PocoInstance.PathLocator = p); }
        }

        [DataMember]
        public int? Type
        {
            get { return GetPropertyValue("Type", PocoInstance.Type); }
            set { ValidateIntNonReferenceIdProperty("Type", Type, value, PocoInstance.Type, p => PocoInstance.Type = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}

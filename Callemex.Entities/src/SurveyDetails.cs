/*
 * Wraps one stored SurveyDetails record in a tracked, serializable entity holding four optional
 * bounding-rectangle coordinates, a description and a link to a Survey. Getters read through
 * GetPropertyValue with the property name and the stored value. Setters hand the name, current
 * value, new value, stored value and a write-back lambda to the base validators, so the record's
 * fields change only through those lambdas and the Survey setter. Assigning Survey copies its Id
 * into SurveyId, and ResetSurvey lets a changed SurveyId drop a Survey that no longer matches. The
 * internal constructor wraps an existing record as Unchanged; the public one creates a new record
 * marked Added.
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
    /// The survey details entity over the stored SurveyDetails, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SurveyDetails : CallemexEntity
    {
        /// <summary>
        /// The stored record behind every property; it is assigned only by the constructors and
        /// exposed to the base class through ICallemexPocoEntity.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.SurveyDetails PocoInstance;

        public SurveyDetails()
        {
            InitializeNewEntity();
        }

        internal SurveyDetails(GARRALIN.Kingdom.POCO.SurveyDetails poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurveyDetails();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // Builds the query wrapper for this type; the as casts give null instead of throwing
            // when the generic arguments are not SurveyDetails.
            return new SelectedKingdomQueryable<SurveyDetails, GARRALIN.Kingdom.POCO.SurveyDetails, TResult>(kingdomQueryable as IKingdomQueryable<SurveyDetails>, originalExpression as Expression<Func<SurveyDetails, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyDetails, GARRALIN.Kingdom.POCO.SurveyDetails, TEntity>(kingdomQueryable as IKingdomQueryable<SurveyDetails>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurveyDetailsSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public double? BoundingRectangleX1
        {
            get { return GetPropertyValue("BoundingRectangleX1", PocoInstance.BoundingRectangleX1); }
            // The current value is read through the getter, not straight from the record, and the
            // lambda is the only code that writes BoundingRectangleX1. The other three coordinates
            // follow the same pattern under their own names.
            set { ValidateNullableDoubleProperty(false, "BoundingRectangleX1", BoundingRectangleX1, value, PocoInstance.BoundingRectangleX1, p => PocoInstance.BoundingRectangleX1 = p); }
        }

        [DataMember]
        public double? BoundingRectangleX2
        {
            get { return GetPropertyValue("BoundingRectangleX2", PocoInstance.BoundingRectangleX2); }
            set { ValidateNullableDoubleProperty(false, "BoundingRectangleX2", BoundingRectangleX2, value, PocoInstance.BoundingRectangleX2, p => PocoInstance.BoundingRectangleX2 = p); }
        }

        [DataMember]
        public double? BoundingRectangleY1
        {
            get { return GetPropertyValue("BoundingRectangleY1", PocoInstance.BoundingRectangleY1); }
            set { ValidateNullableDoubleProperty(false, "BoundingRectangleY1", BoundingRectangleY1, value, PocoInstance.BoundingRectangleY1, p => PocoInstance.BoundingRectangleY1 = p); }
        }

        [DataMember]
        public double? BoundingRectangleY2
        {
            get { return GetPropertyValue("BoundingRectangleY2", PocoInstance.BoundingRectangleY2); }
            set { ValidateNullableDoubleProperty(false, "BoundingRectangleY2", BoundingRectangleY2, value, PocoInstance.BoundingRectangleY2, p => PocoInstance.BoundingRectangleY2 = p); }
        }

        [DataMember]
        public string Description
        {
            get { return GetPropertyValue("Description", PocoInstance.Description); }
            set { ValidateStringProperty("Description", Description, value, PocoInstance.Description, true, 0, false, p => PocoInstance.Description = p); }
        }

        private Survey _survey;

        [DataMember]
        public Survey Survey
        {
            get
            {
                // Lazily wraps the record's own Survey on first read. Once it is cached, changes
                // made to PocoInstance.Survey outside the setter are not picked up.
                if (_survey == null && PocoInstance.Survey != null)
                {
                    _survey = PocoInstance.Survey.GetOrCreateEntity<Survey>();
                }

                return _survey;
            }
            set
            {
                // Reading Survey in this check may load the cached wrapper first. Null always
                // passes, so clearing runs the fixup and notice even when nothing was linked.
                if (!ReferenceEquals(Survey, value) || value == null)
                {
                    var previousValue = _survey;
                    _survey = value;
                    PocoInstance.Survey = value == null ? null : value.PocoInstance;
                    FixupSurvey(previousValue);
                    OnNavigationPropertyChanged("Survey");
                }
            }
        }

        private void FixupSurvey(Survey previousValue)
        {
            // During deserialization the key copy and the change recording are both skipped.
            if (IsDeserializing)
            {
                return;
            }

            if (Survey != null)
            {

                // Example: linking a Survey with Id 12 sets SurveyId to 12, which matches, so
                // ResetSurvey would keep the link.
                SurveyId = Survey.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The previous reference, possibly null, is recorded as the original value only
                // when tracking is enabled.
                ChangeTracker.RecordOriginalValue("Survey", previousValue);
            }
        }

        [DataMember]
        public int SurveyId
        {
            get { return GetPropertyValue("SurveyId", PocoInstance.SurveyId); }
            set { ValidateIntReferenceIdProperty("SurveyId", SurveyId, value, PocoInstance.SurveyId, p => PocoInstance.SurveyId = p, resetReference: ResetSurvey); }
        }

        private void ResetSurvey(int newValue)
        {
            // A SurveyId that disagrees with the linked Survey's Id clears the link through the
            // setter, which also nulls PocoInstance.Survey. With no Survey linked, nothing
            // happens.
            if (!IsDeserializing && Survey != null && Survey.Id != newValue)
            {
                Survey = null;
            }
        }

        /// <summary>
        /// Turns ids into entities marked deleted. A null list returns an empty collection, and
        /// each id, repeated or not, gets its own entity.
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

        internal static SurveyDetails CreateEntityAsDeleted(int id)
        {
            var entity = new SurveyDetails { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

/*
 * Wraps one stored SurveyData3D record in a tracked, serializable entity that links it to a
 * Survey. Every value is read from and written to PocoInstance. The public constructor creates a
 * fresh record marked Added for creation, and the internal one wraps an existing record as
 * Unchanged. Assigning Survey copies its Id into SurveyId and records the old reference with the
 * change tracker. ResetSurvey, handed to the SurveyId setter, drops a Survey whose Id no longer
 * matches the key, and static helpers turn a list of ids into entities already marked deleted.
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
    /// The survey data3 d entity over the stored SurveyData3D, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class SurveyData3D : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.SurveyData3D PocoInstance;

        public SurveyData3D()
        {
            InitializeNewEntity();
        }

        internal SurveyData3D(GARRALIN.Kingdom.POCO.SurveyData3D poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.SurveyData3D();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts yield null rather than throwing when TEntity is not SurveyData3D or the
            // selector has another parameter type.
            return new SelectedKingdomQueryable<SurveyData3D, GARRALIN.Kingdom.POCO.SurveyData3D, TResult>(kingdomQueryable as IKingdomQueryable<SurveyData3D>, originalExpression as Expression<Func<SurveyData3D, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<SurveyData3D, GARRALIN.Kingdom.POCO.SurveyData3D, TEntity>(kingdomQueryable as IKingdomQueryable<SurveyData3D>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "SurveyData3DSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        /// <summary>
        /// Cached wrapper for the linked survey; it is filled on first read from
        /// PocoInstance.Survey and replaced only by the setter.
        /// </summary>
        private Survey _survey;

        [DataMember]
        public Survey Survey
        {
            get
            {
                if (_survey == null && PocoInstance.Survey != null)
                {
                    _survey = PocoInstance.Survey.GetOrCreateEntity<Survey>();
                }

                return _survey;
            }
            set
            {
                // A null value always passes, so clearing an already empty reference still writes
                // null to the record and runs the fixup and change notice.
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
            if (IsDeserializing)
            {
                return;
            }

            if (Survey != null)
            {

                // Keeps the key in step with the reference. A Survey with Id 7 sets SurveyId to 7,
                // and if that setter calls ResetSurvey(7) the ids match, so the reference stays.
                SurveyId = Survey.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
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
            // Example: Survey.Id is 7 and SurveyId is set to 9, so Survey becomes null; the fixup
            // then skips the key copy because no survey remains.
            if (!IsDeserializing && Survey != null && Survey.Id != newValue)
            {
                Survey = null;
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            var entities = new Collection<CallemexEntity>();
            // A null list yields an empty collection. Each id, duplicates included, becomes its
            // own entity, so [3, 5] gives two.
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

        internal static SurveyData3D CreateEntityAsDeleted(int id)
        {
            // The initializer runs the public constructor first, so the entity starts as a new
            // Added record with this Id before MarkAsDeleted.
            var entity = new SurveyData3D { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

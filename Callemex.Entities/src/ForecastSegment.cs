/*
 * Wraps a stored forecast segment so its link to a forecast can be read and changed under change
 * tracking. Every property reads from and writes to PocoInstance. The Forecast link and the
 * ForecastId key are kept in step: assigning Forecast copies its Id into ForecastId, and
 * ResetForecast clears Forecast when given a different id. A segment built with the public
 * constructor starts Added, one wrapped from a loaded object starts Unchanged, and
 * CreateEntityAsDeleted builds id-only entities marked for deletion.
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
    /// The forecast segment entity over the stored ForecastSegment, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ForecastSegment : CallemexEntity
    {
        /// <summary>
        /// Both constructors assign this before calling BaseInitialize, which receives the same
        /// object.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.ForecastSegment PocoInstance;

        public ForecastSegment()
        {
            InitializeNewEntity();
        }

        internal ForecastSegment(GARRALIN.Kingdom.POCO.ForecastSegment poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.ForecastSegment();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        /// <summary>
        /// The as casts give null when the queryable or expression is not typed over
        /// ForecastSegment, and that null is passed on unchanged.
        /// </summary>
        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ForecastSegment, GARRALIN.Kingdom.POCO.ForecastSegment, TResult>(kingdomQueryable as IKingdomQueryable<ForecastSegment>, originalExpression as Expression<Func<ForecastSegment, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<ForecastSegment, GARRALIN.Kingdom.POCO.ForecastSegment, TEntity>(kingdomQueryable as IKingdomQueryable<ForecastSegment>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "ForecastSegmentSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        private Forecast _forecast;

        [DataMember]
        public Forecast Forecast
        {
            get
            {
                // Wraps the stored forecast on first read and caches it. While the stored
                // reference is null nothing is cached, so a later read tries again.
                if (_forecast == null && PocoInstance.Forecast != null)
                {
                    _forecast = PocoInstance.Forecast.GetOrCreateEntity<Forecast>();
                }

                return _forecast;
            }
            set
            {
                // Reading the Forecast getter first loads _forecast, so previousValue is the old
                // forecast even if it was never read. Assigning the same instance does nothing,
                // but assigning null always runs the body.
                if (!ReferenceEquals(Forecast, value) || value == null)
                {
                    var previousValue = _forecast;
                    _forecast = value;
                    PocoInstance.Forecast = value == null ? null : value.PocoInstance;
                    FixupForecast(previousValue);
                    OnNavigationPropertyChanged("Forecast");
                }
            }
        }

        private void FixupForecast(Forecast previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }

            if (Forecast != null)
            {

                // This goes through the ForecastId setter, which is handed ResetForecast. With
                // matching ids, for example 12 and 12, ResetForecast leaves the link just set in
                // place.
                ForecastId = Forecast.Id;
            }

            if (ChangeTracker.ChangeTrackingEnabled)
            {
                ChangeTracker.RecordOriginalValue("Forecast", previousValue);
            }
        }

        [DataMember]
        public int ForecastId
        {
            get { return GetPropertyValue("ForecastId", PocoInstance.ForecastId); }
            set { ValidateIntReferenceIdProperty("ForecastId", ForecastId, value, PocoInstance.ForecastId, p => PocoInstance.ForecastId = p, resetReference: ResetForecast); }
        }

        private void ResetForecast(int newValue)
        {
            // Only a mismatch clears the link. With Forecast.Id 12, a new value of 12 keeps it and
            // 15 sets Forecast to null.
            if (!IsDeserializing && Forecast != null && Forecast.Id != newValue)
            {
                Forecast = null;
            }
        }

        internal static Collection<CallemexEntity> CreateEntitiesAsDeleted(List<int> ids)
        {
            // A null list gives an empty collection. Each id, duplicates included, yields its own
            // entity, so ids 3 and 5 give two entities marked deleted.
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

        internal static ForecastSegment CreateEntityAsDeleted(int id)
        {
            // The public constructor runs first and starts the entity as Added with a new stored
            // object. Only then does the initializer set Id and MarkAsDeleted get called.
            var entity = new ForecastSegment { Id = id };
            entity.MarkAsDeleted();
            return entity;
        }

        internal void ValidateEntity()
        {
        }
    }
}

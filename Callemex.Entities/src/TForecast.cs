/*
 * Wraps one stored TForecast record in a tracked, serializable entity whose single data value is
 * AuthoredNameId. The public constructor creates a new record marked Added for creation; the
 * internal one wraps an existing record as Unchanged with no CRUD option.
 */
namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The t forecast entity over the stored TForecast, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class TForecast : CallemexEntity
    {
        /// <summary>
        /// Holds the stored record. AuthoredNameId reads and writes it, and ICallemexPocoEntity
        /// hands it to the base class.
        /// </summary>
        internal GARRALIN.Kingdom.POCO.TForecast PocoInstance;

        public TForecast()
        {
            InitializeNewEntity();
        }

        internal TForecast(GARRALIN.Kingdom.POCO.TForecast poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.TForecast();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            // The as casts give null instead of throwing when the generic arguments are not
            // TForecast.
            return new SelectedKingdomQueryable<TForecast, GARRALIN.Kingdom.POCO.TForecast, TResult>(kingdomQueryable as IKingdomQueryable<TForecast>, originalExpression as Expression<Func<TForecast, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            // No selector expression is passed here, so TEntity serves as the result type.
            return new SelectedKingdomQueryable<TForecast, GARRALIN.Kingdom.POCO.TForecast, TEntity>(kingdomQueryable as IKingdomQueryable<TForecast>, null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "TForecastSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }

        [DataMember]
        public int AuthoredNameId
        {
            get { return GetPropertyValue("AuthoredNameId", PocoInstance.AuthoredNameId); }
            // A plain integer checked by the non-reference validator with no reset callback; the
            // lambda is the only code that writes PocoInstance.AuthoredNameId.
            set { ValidateIntNonReferenceIdProperty("AuthoredNameId", AuthoredNameId, value, PocoInstance.AuthoredNameId, p => PocoInstance.AuthoredNameId = p); }
        }

        internal void ValidateEntity()
        {
        }
    }
}

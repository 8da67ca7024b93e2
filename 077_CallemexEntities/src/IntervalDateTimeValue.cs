namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The interval date time value entity over the stored IntervalDateTimeValue, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class IntervalDateTimeValue : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.IntervalDateTimeValue PocoInstance;

        public IntervalDateTimeValue()
        {
            InitializeNewEntity();
        }

        internal IntervalDateTimeValue(GARRALIN.Kingdom.POCO.IntervalDateTimeValue poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.IntervalDateTimeValue();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalDateTimeValue, GARRALIN.Kingdom.POCO.IntervalDateTimeValue, TResult>(kingdomQueryable as IKingdomQueryable<IntervalDateTimeValue>, originalExpression as Expression<Func<IntervalDateTimeValue, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<IntervalDateTimeValue, GARRALIN.Kingdom.POCO.IntervalDateTimeValue, TEntity>(kingdomQueryable as IKingdomQueryable<IntervalDateTimeValue>, (Expression<Func<IntervalDateTimeValue, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "IntervalDateTimeValueSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}

namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The well footage entity over the stored WellFootage, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class WellFootage : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.WellFootage PocoInstance;

        public WellFootage()
        {
            InitializeNewEntity();
        }

        internal WellFootage(GARRALIN.Kingdom.POCO.WellFootage poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.WellFootage();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellFootage, GARRALIN.Kingdom.POCO.WellFootage, TResult>(kingdomQueryable as IKingdomQueryable<WellFootage>, originalExpression as Expression<Func<WellFootage, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<WellFootage, GARRALIN.Kingdom.POCO.WellFootage, TEntity>(kingdomQueryable as IKingdomQueryable<WellFootage>, (Expression<Func<WellFootage, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "WellFootageSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}

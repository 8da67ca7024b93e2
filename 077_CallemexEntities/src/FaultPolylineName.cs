namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The fault polyline name entity over the stored FaultPolylineName, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FaultPolylineName : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.FaultPolylineName PocoInstance;

        public FaultPolylineName()
        {
            InitializeNewEntity();
        }

        internal FaultPolylineName(GARRALIN.Kingdom.POCO.FaultPolylineName poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FaultPolylineName();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultPolylineName, GARRALIN.Kingdom.POCO.FaultPolylineName, TResult>(kingdomQueryable as IKingdomQueryable<FaultPolylineName>, originalExpression as Expression<Func<FaultPolylineName, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultPolylineName, GARRALIN.Kingdom.POCO.FaultPolylineName, TEntity>(kingdomQueryable as IKingdomQueryable<FaultPolylineName>, (Expression<Func<FaultPolylineName, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "FaultPolylineNameSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}

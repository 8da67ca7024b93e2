namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The point set attributes entity over the stored PointSetAttributes, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class PointSetAttributes : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.PointSetAttributes PocoInstance;

        public PointSetAttributes()
        {
            InitializeNewEntity();
        }

        internal PointSetAttributes(GARRALIN.Kingdom.POCO.PointSetAttributes poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.PointSetAttributes();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PointSetAttributes, GARRALIN.Kingdom.POCO.PointSetAttributes, TResult>(kingdomQueryable as IKingdomQueryable<PointSetAttributes>, originalExpression as Expression<Func<PointSetAttributes, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<PointSetAttributes, GARRALIN.Kingdom.POCO.PointSetAttributes, TEntity>(kingdomQueryable as IKingdomQueryable<PointSetAttributes>, (Expression<Func<PointSetAttributes, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "PointSetAttributesSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}

namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The fault polygon entity over the stored FaultPolygon, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class FaultPolygon : CallemexEntityWithDisplayInfo
    {
        internal GARRALIN.Kingdom.POCO.FaultPolygon PocoInstance;

        public FaultPolygon()
        {
            InitializeNewEntity();
        }

        internal FaultPolygon(GARRALIN.Kingdom.POCO.FaultPolygon poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.FaultPolygon();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultPolygon, GARRALIN.Kingdom.POCO.FaultPolygon, TResult>(kingdomQueryable as IKingdomQueryable<FaultPolygon>, originalExpression as Expression<Func<FaultPolygon, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<FaultPolygon, GARRALIN.Kingdom.POCO.FaultPolygon, TEntity>(kingdomQueryable as IKingdomQueryable<FaultPolygon>, (Expression<Func<FaultPolygon, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoDisplayInfo DisplayInfo
        {
            get { return PocoInstance; }
        }

        internal override int? DisplayInfoAuthorIdInternal
        {
            get { return PocoInstance.DisplayInfoAuthorId; }
            set { PocoInstance.DisplayInfoAuthorId = value; }
        }

        /// <summary>
        /// The stored object has no column for it, so it is kept with the entity.
        /// </summary>
        internal override int AuthoredNameIdInternal { get; set; }

        public override string EntitySetName
        {
            get { return "FaultPolygonSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}

namespace Callemex.Entities
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using Callemex.Data.Objects;
    using GARRALIN.Kingdom.POCO.Interfaces;

    /// <summary>
    /// The log template entity over the stored LogTemplate, with change tracking and value checks.
    /// </summary>
    [DataContract(IsReference = true)]
    public class LogTemplate : CallemexEntity
    {
        internal GARRALIN.Kingdom.POCO.LogTemplate PocoInstance;

        public LogTemplate()
        {
            InitializeNewEntity();
        }

        internal LogTemplate(GARRALIN.Kingdom.POCO.LogTemplate poco)
        {
            PocoInstance = poco;
            BaseInitialize(poco, ObjectState.Unchanged, CRUDOption.None);
        }

        private void InitializeNewEntity()
        {
            PocoInstance = new GARRALIN.Kingdom.POCO.LogTemplate();
            BaseInitialize(PocoInstance, ObjectState.Added, CRUDOption.Create);
        }

        public override ISelectedKingdomQueryable<TResult> GetInstance<TEntity, TResult>(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogTemplate, GARRALIN.Kingdom.POCO.LogTemplate, TResult>(kingdomQueryable as IKingdomQueryable<LogTemplate>, originalExpression as Expression<Func<LogTemplate, TResult>>, currentAuthorId);
        }

        public override ISelectedKingdomQueryable<TEntity> GetInstance<TEntity>(IKingdomQueryable<TEntity> kingdomQueryable, int currentAuthorId)
        {
            return new SelectedKingdomQueryable<LogTemplate, GARRALIN.Kingdom.POCO.LogTemplate, TEntity>(kingdomQueryable as IKingdomQueryable<LogTemplate>, (Expression<Func<LogTemplate, TEntity>>)null, currentAuthorId);
        }

        internal override IKingdomPocoEntity ICallemexPocoEntity
        {
            get { return PocoInstance; }
        }

        public override string EntitySetName
        {
            get { return "LogTemplateSet"; }
        }

        protected override void ClearNavigationProperties()
        {
        }
    }
}

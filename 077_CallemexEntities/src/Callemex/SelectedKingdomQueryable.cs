using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using Callemex.Data.Objects;
using Callemex.Entities;

namespace Callemex
{
    /// <summary>
    /// A Kingdom query over entities of TEntity, stored as TPoco, with the selection that turns
    /// each entity into a TResult. The database returns the stored objects, filtered by the query
    /// steps; each is wrapped in its entity and the selection runs on that entity.
    /// </summary>
    public class SelectedKingdomQueryable<TEntity, TPoco, TResult> : ISelectedKingdomQueryable<TResult>
        where TEntity : class, ICallemexEntity
        where TPoco : class
    {
        private readonly IKingdomQueryable<TEntity> _kingdomQueryable;
        private readonly Func<TEntity, TResult> _selection;

        public SelectedKingdomQueryable(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            _kingdomQueryable = kingdomQueryable;
            _selection = originalExpression == null ? (Func<TEntity, TResult>)(e => (TResult)(object)e) : originalExpression.Compile();
            CurrentAuthorId = currentAuthorId;
        }

        public int CurrentAuthorId { get; private set; }

        /// <summary>
        /// The selection starts the chain of steps that run on its results.
        /// </summary>
        public IPostKingdomQuery<TResult> Previous
        {
            get { return null; }
        }

        public IQueryable<TInterim> Apply<TInterim>(IQueryable<TInterim> queryable, ISplitProjection<TResult> projection)
        {
            return queryable;
        }

        public IEnumerable<TResult> QueryResults(ProcessQueryBase kingdom, IList<IPostKingdomQuery<TResult>> postSelectQueryables)
        {
            var context = _kingdomQueryable.GetExecutableContextWithRefresh<TPoco, TEntity>(kingdom);
            var projection = new SplitProjection<TPoco, TPoco, TResult>(p => p, p => _selection(((GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity)p).GetOrCreateEntity<TEntity>()), GetTypeInfos());
            return projection.QueryFromObjectSet(context, kingdom, postSelectQueryables);
        }

        /// <summary>
        /// The entity properties that the stored object holds under the same name.
        /// </summary>
        private static Collection<TypeInfo> GetTypeInfos()
        {
            var typeInfo = new TypeInfo();
            foreach (var property in typeof(TEntity).GetProperties().Where(p => typeof(TPoco).GetProperty(p.Name) != null))
            {
                typeInfo.Properties.Add(new PropertyInformation { Name = property.Name, DestinationAssignmentPropertyName = property.Name });
            }

            return new Collection<TypeInfo> { typeInfo };
        }
    }
}

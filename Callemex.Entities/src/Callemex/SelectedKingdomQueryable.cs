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
        private readonly IList<string> _expandedPaths;

        public SelectedKingdomQueryable(IKingdomQueryable<TEntity> kingdomQueryable, Expression<Func<TEntity, TResult>> originalExpression, int currentAuthorId)
        {
            _kingdomQueryable = kingdomQueryable;
            _expandedPaths = GetExpandedPaths(originalExpression);
            // A selection into ExpandedCallemexEntity only names what is read with the entity.
            _selection = originalExpression == null ? (Func<TEntity, TResult>)(e => (TResult)(object)e)
                : _expandedPaths != null ? e => (TResult)(object)new ExpandedCallemexEntity<TEntity> { Entity = e, Expanded = _expandedPaths.ToArray() }
                : originalExpression.Compile();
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
            foreach (var path in _expandedPaths ?? new string[0])
            {
                context.ObjectSet = System.Data.Entity.QueryableExtensions.Include(context.ObjectSet, path);
            }

            var projection = new SplitProjection<TPoco, TPoco, TResult>(p => p, p => _selection(((GARRALIN.Kingdom.POCO.Interfaces.IKingdomPocoEntity)p).GetOrCreateEntity<TEntity>()), GetTypeInfos());
            return projection.QueryFromObjectSet(context, kingdom, postSelectQueryables);
        }

        /// <summary>
        /// The navigation paths that a selection into an ExpandedCallemexEntity names in its Expanded
        /// list, read together with the entity: b.Well.County gives "Well.County", and a name is the
        /// path itself. Null for any other selection.
        /// </summary>
        private static IList<string> GetExpandedPaths(Expression<Func<TEntity, TResult>> selection)
        {
            var init = selection == null ? null : selection.Body as MemberInitExpression;
            var expanded = init == null || typeof(TResult) != typeof(ExpandedCallemexEntity<TEntity>) ? null : init.Bindings.OfType<MemberAssignment>().FirstOrDefault(b => b.Member.Name == "Expanded");
            if (expanded == null)
                return null;
            var items = expanded.Expression as NewArrayExpression;
            if (items == null)
                return ((object[])Expression.Lambda(expanded.Expression).Compile().DynamicInvoke()).Cast<string>().ToList();
            return items.Expressions.Select(item =>
            {
                var names = new List<string>();
                for (var member = (item is UnaryExpression ? ((UnaryExpression)item).Operand : item) as MemberExpression; member != null; member = member.Expression as MemberExpression)
                    names.Insert(0, member.Member.Name);
                return string.Join(".", names);
            }).ToList();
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

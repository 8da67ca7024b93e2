/*
 * Query steps of a Kingdom query chain. The entity-side steps either narrow the stored object set
 * with a filter, or set ids or the visible-only flag on the context's GetParameters, creating that
 * object if no earlier step did. The ordering steps take a key written on the result and turn it
 * into a key on the interim type through the projection. The extension methods add the distinct
 * and ordering steps to a chain. ReplaceParameterAcrossTypes rewrites a lambda body from one
 * parameter type to another, matching members by name.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

using Callemex.Data.Objects;

namespace Callemex
{
    /// <summary>
    /// A filter written on the entity, applied to the stored objects of the query.
    /// </summary>
    internal class WhereKingdomQueryable<TType> : KingdomQueryable<TType> where TType : class, ICallemexEntity
    {
        /// <summary>
        /// Written against the entity type and converted to the interim type only when applied, so
        /// one step serves any TInterim.
        /// </summary>
        private readonly Expression<Func<TType, bool>> _predicate;

        internal WhereKingdomQueryable(IKingdomQueryable<TType> previous, Expression<Func<TType, bool>> predicate) : base(previous)
        {
            _predicate = predicate;
        }

        public override void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> context, ProcessQueryBase kingdom)
        {
            // Where adds to the filters already on ObjectSet rather than replacing them, so
            // several filter steps combine as a logical AND.
            context.ObjectSet = context.ObjectSet.Where(_predicate.Convert<TType, TInterim, bool>());
            base.ApplyToExecutableContext(context, kingdom);
        }
    }

    /// <summary>
    /// Selects the entities with the given ids.
    /// </summary>
    internal class WhereInKingdomQueryable<TType> : KingdomQueryable<TType> where TType : class, ICallemexEntity
    {
        private readonly System.Collections.Generic.List<int> _ids;

        internal WhereInKingdomQueryable(IKingdomQueryable<TType> previous, System.Collections.Generic.IEnumerable<int> ids) : base(previous)
        {
            // ToList copies the ids now, so later changes to the passed sequence do not alter the
            // query; a null sequence throws here.
            _ids = ids.ToList();
        }

        public override void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> context, ProcessQueryBase kingdom)
        {
            // The steps that fill GetParameters share one object, created only by whichever of
            // them runs first.
            if (context.Parameters == null)
            {
                context.Parameters = new GetParameters();
            }

            // Assigned, not merged: if two id steps apply to one context, only the ids of the one
            // applied later are kept.
            context.Parameters.Ids = _ids;
            base.ApplyToExecutableContext(context, kingdom);
        }
    }

    /// <summary>
    /// Keeps the entities visible to the current author.
    /// </summary>
    internal class VisibleOnlyKingdomQueryable<TType> : KingdomQueryable<TType> where TType : class, ICallemexEntity
    {
        internal VisibleOnlyKingdomQueryable(IKingdomQueryable<TType> previous) : base(previous)
        {
        }

        public override void ApplyToExecutableContext<TInterim>(ExecutableContext<TInterim> context, ProcessQueryBase kingdom)
        {
            if (context.Parameters == null)
            {
                context.Parameters = new GetParameters();
            }

            // Setting the flag again has no further effect, so repeating this step in a chain
            // changes nothing.
            context.Parameters.VisibleOnly = true;
            base.ApplyToExecutableContext(context, kingdom);
        }
    }

    /// <summary>
    /// Orders the selected results by a key of the result, which the selection maps to the stored
    /// object so the database sorts.
    /// </summary>
    internal class OrderByKingdomQueryable<TResult, TKey> : IPostKingdomQuery<TResult>
    {
        /// <summary>
        /// The key is written on TResult, the shape the caller sees, not on the stored type.
        /// </summary>
        private readonly Expression<Func<TResult, TKey>> _sortKey;
        private readonly bool _descending;

        internal OrderByKingdomQueryable(IPostKingdomQuery<TResult> previous, Expression<Func<TResult, TKey>> sortKey, bool descending)
        {
            Previous = previous;
            _sortKey = sortKey;
            _descending = descending;
        }

        public IPostKingdomQuery<TResult> Previous { get; private set; }

        public IQueryable<TInterim> Apply<TInterim>(IQueryable<TInterim> queryable, ISplitProjection<TResult> projection)
        {
            // The cast assumes the projection returns a lambda over TInterim with the same TKey;
            // any other result throws at run time.
            var key = (Expression<Func<TInterim, TKey>>)projection.Convert(_sortKey);
            return _descending ? queryable.OrderByDescending(key) : queryable.OrderBy(key);
        }
    }

    /// <summary>
    /// The steps of a query chain that the first commit's extensions do not create.
    /// </summary>
    public static class KingdomQueryablePostSelectExtensions
    {
        public static IKingdomQueryable<TType> Distinct<TType>(this IKingdomQueryable<TType> kingdomQueryable)
        {
            return new DistinctKingdomQueryable<TType>(kingdomQueryable);
        }

        public static IPostKingdomQuery<TResult> OrderBy<TResult, TKey>(this IPostKingdomQuery<TResult> kingdomQueryable, Expression<Func<TResult, TKey>> sortKey)
        {
            return new OrderByKingdomQueryable<TResult, TKey>(kingdomQueryable, sortKey, false);
        }

        public static IPostKingdomQuery<TResult> OrderByDescending<TResult, TKey>(this IPostKingdomQuery<TResult> kingdomQueryable, Expression<Func<TResult, TKey>> sortKey)
        {
            return new OrderByKingdomQueryable<TResult, TKey>(kingdomQueryable, sortKey, true);
        }
    }

    /// <summary>
    /// Rewrites a lambda body for another parameter type: each replaced parameter becomes the new
    /// one, and members read from it are read by name from the new type.
    /// </summary>
    internal class ReplaceParameterAcrossTypes : ExpressionVisitor
    {
        private readonly System.Collections.Generic.Dictionary<ParameterExpression, ParameterExpression> _replacements;

        internal ReplaceParameterAcrossTypes(System.Collections.Generic.Dictionary<ParameterExpression, ParameterExpression> replacements)
        {
            _replacements = replacements;
        }

        /// <summary>
        /// Only the body is rewritten; the caller must build the new lambda over the replacement
        /// parameters.
        /// </summary>
        internal Expression CreateUpdatedExpression(Expression body)
        {
            return Visit(body);
        }

        protected override Expression VisitParameter(ParameterExpression node)
        {
            ParameterExpression replacement;
            // Parameters not in the map, such as those of nested lambdas, stay as they are.
            return _replacements.TryGetValue(node, out replacement) ? replacement : node;
        }

        protected override Expression VisitMember(MemberExpression node)
        {
            var inner = Visit(node.Expression);
            // Rebinds only when the visited object changed to a type that neither declares the
            // member nor derives from its declaring type. Example: x => x.Depth with x mapped to y
            // of the interim type gives inner y, so the body becomes y.Depth, found by name; a
            // missing member makes PropertyOrField throw.
            if (inner != null && inner != node.Expression && inner.Type != node.Member.DeclaringType && !node.Member.DeclaringType.IsAssignableFrom(inner.Type))
            {
                Expression member = Expression.PropertyOrField(inner, node.Member.Name);
                // If the same-named member has another type, say int where the original was int?,
                // the Convert keeps the node's type so enclosing nodes still type-check.
                return member.Type == node.Type ? member : Expression.Convert(member, node.Type);
            }

            return node.Update(inner);
        }
    }
}

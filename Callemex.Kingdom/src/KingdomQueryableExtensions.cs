/*
 * Fluent entry points for building and running kingdom queries. Each filter extension wraps the
 * given query in a new step built on it, so a query is a chain that is reached backward through
 * Previous. To run a chain, the code walks back from the last step to the nearest selected
 * (projected) step and collects the steps after it in the order they apply. That selected step
 * then produces results from the kingdom's process query with those steps applied. A chain with no
 * selected step is first turned into one through a new instance of its result type, for the
 * current author.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Callemex.Data.Objects;
using Callemex.Entities;
using Callemex.Properties;

namespace Callemex
{
    public static class KingdomQueryableExtensions
    {
        public static IKingdomQueryable<TType> Where<TType>(this IKingdomQueryable<TType> kingdomQueryable, Expression<System.Func<TType, bool>> predicate) where TType : class, ICallemexEntity
        {
            return new WhereKingdomQueryable<TType>(kingdomQueryable, predicate);
        }

        public static IKingdomQueryable<TType> WhereIn<TType>(this IKingdomQueryable<TType> kingdomQueryable, IEnumerable<int> ids) where TType : class, ICallemexEntity
        {
            return new WhereInKingdomQueryable<TType>(kingdomQueryable, ids);
        }

        public static IKingdomQueryable<TType> ById<TType>(this IKingdomQueryable<TType> kingdomQueryable, int id) where TType : class, ICallemexEntity
        {
            // Works the same as Where with x.Id == id, and the id is captured as a closure value
            // in the expression.
            return new WhereKingdomQueryable<TType>(kingdomQueryable, x => x.Id == id);
        }

        public static IKingdomQueryable<TType> VisibleOnly<TType>(this IKingdomQueryable<TType> kingdomQueryable) where TType : class, ICallemexEntity
        {
            return new VisibleOnlyKingdomQueryable<TType>(kingdomQueryable);
        }

        public static IKingdomQueryable<TType> InSubset<TType>(this IKingdomQueryable<TType> kingdomQueryable, string subsetName) where TType : class, ICallemexEntity
        {
            return new InSubsetKingdomQueryable<TType>(kingdomQueryable, subsetName);
        }

        public static IKingdomQueryable<TType> ForAuthorType<TType>(this IKingdomQueryable<TType> kingdomQueryable, AuthorType authorType) where TType : class, ICallemexEntity
        {
            return new ForAuthorKingdomQueryable<TType>(kingdomQueryable, authorType);
        }

        public static IKingdomQueryable<TType> ForAuthorIds<TType>(this IKingdomQueryable<TType> kingdomQueryable, IEnumerable<int> authorIds) where TType : class, ICallemexEntity
        {
            // The ids are copied into a new list here. The sequence is enumerated once, now, and
            // later changes to it do not reach the query.
            return new ForAuthorIdsKingdomQueryable<TType>(kingdomQueryable, new List<int>(authorIds));
        }

        public static List<TResult> ToList<TResult>(this ISelectedKingdomQueryable<TResult> kingdomQueryable, IKingdom kingdom)
        {
            return kingdomQueryable.ToList(kingdom, new List<IPostKingdomQuery<TResult>>());
        }

        public static IEnumerable<TResult> ToEnumerable<TResult>(this ISelectedKingdomQueryable<TResult> kingdomQueryable, IKingdom kingdom)
        {
            return kingdomQueryable.ToEnumerable(kingdom, new List<IPostKingdomQuery<TResult>>());
        }

        private static List<TResult> ToList<TResult>(this ISelectedKingdomQueryable<TResult> kingdomQueryable, IKingdom kingdom, List<IPostKingdomQuery<TResult>> postSelectOperations)
        {
            return new List<TResult>(kingdomQueryable.ToEnumerable(kingdom, postSelectOperations));
        }

        private static IEnumerable<TResult> ToEnumerable<TResult>(this ISelectedKingdomQueryable<TResult> kingdomQueryable, IKingdom kingdom, List<IPostKingdomQuery<TResult>> postSelectOperations)
        {
            // The cast needs the concrete Kingdom to reach its process query. Null results are
            // dropped, so fewer items can come back than the query yields.
            return kingdomQueryable.QueryResults(((Kingdom)kingdom).ProcessQuery, postSelectOperations).Where(b => b != null);
        }

        public static List<TResult> ToList<TResult>(this IKingdomQueryable<TResult> kingdomQueryable, IKingdom kingdom, int currentAuthorId)
        {
            // TResult must be a CallemexEntity with a public parameterless constructor, or the
            // cast yields null and the call fails.
            return ToList((System.Activator.CreateInstance(typeof(TResult)) as CallemexEntity).GetInstance<TResult>(kingdomQueryable, currentAuthorId), kingdom);
        }

        public static IEnumerable<TResult> ToEnumerable<TResult>(this IPostKingdomQuery<TResult> kingdomQueryable, IKingdom kingdom)
        {
            List<IPostKingdomQuery<TResult>> postSelectOperations;
            var selectedKingdomQueryable = GetPostSelectOperations(kingdomQueryable, out postSelectOperations) as ISelectedKingdomQueryable<TResult>;

            // When the chain has no selected step, it is run as a plain entity query for the
            // project's current author.
            if(selectedKingdomQueryable == null)
            {
                return (kingdomQueryable as IKingdomQueryable<TResult>).ToList(kingdom, kingdom.Project.CurrentAuthor.Id);
            }

            return ToEnumerable(selectedKingdomQueryable, kingdom, postSelectOperations);
        }

        public static List<TResult> ToList<TResult>(this IPostKingdomQuery<TResult> kingdomQueryable, IKingdom kingdom)
        {
            List<IPostKingdomQuery<TResult>> postSelectOperations;
            var selectedKingdomQueryable = GetPostSelectOperations(kingdomQueryable, out postSelectOperations) as ISelectedKingdomQueryable<TResult>;

            if(selectedKingdomQueryable == null)
            {
                return (kingdomQueryable as IKingdomQueryable<TResult>).ToList(kingdom, kingdom.Project.CurrentAuthor.Id);
            }

            return selectedKingdomQueryable.ToList(kingdom, postSelectOperations);
        }

        /// <summary>
        /// Example: take the chain S &lt;- B &lt;- C with C passed in. C and then B are pushed, and
        /// reaching S stops the walk. The pops give [B, C], the order in which the steps apply
        /// after S, and S is returned. If no selected step exists, the root is returned and also
        /// sits in the list. A passed-in selected step is itself pushed, and the walk goes past it.
        /// </summary>
        private static IPostKingdomQuery<TResult> GetPostSelectOperations<TResult>(IPostKingdomQuery<TResult> kingdomQueryable, out List<IPostKingdomQuery<TResult>> postSelectOperations)
        {
            var stack = new Stack<IPostKingdomQuery<TResult>>();
            var search = kingdomQueryable;
            stack.Push(search);

            while(search.Previous != null)
            {
                search = search.Previous;

                if(search is ISelectedKingdomQueryable<TResult>)
                {
                    break;
                }

                stack.Push(search);
            }

            // The count is read before popping because each Pop lowers Count.
            var itemCount = stack.Count;
            postSelectOperations = new List<IPostKingdomQuery<TResult>>();

            for(int ii = 0; ii < itemCount; ii++)
            {
                postSelectOperations.Add(stack.Pop());
            }

            return search;
        }

        public static ISelectedKingdomQueryable<TResult> Select<TType, TResult>(this IKingdomQueryable<TType> kingdomQueryable, Expression<System.Func<TType, TResult>> projection, int currentAuthorId) where TType : class, ICallemexEntity
        {
            // Throws InvalidOperationException unless the result type equals the entity type or
            // the entity type supports projection.
            Validate.IsTrue<System.InvalidOperationException>(typeof(TType) == typeof(TResult) || KingdomQueryableTypeExtensions.IsProjectionSupported(typeof(TType)), Resources.GetWithProjectionNotSupported);

            // TType needs a public parameterless constructor, and the new instance is used to
            // create the selected query.
            var entity = System.Activator.CreateInstance(typeof(TType)) as CallemexEntity;

            // A null projection with an identical or object result type is replaced by the
            // identity x => x. Any other null projection is passed on unchanged.
            if(projection == null && (typeof(TType) == typeof(TResult) || typeof(TResult) == typeof(object)))
            {
                return entity.GetInstance<TType, TType>(kingdomQueryable, x => x, currentAuthorId) as ISelectedKingdomQueryable<TResult>;
            }

            return entity.GetInstance(kingdomQueryable, projection, currentAuthorId);
        }

        /// <summary>
        /// Moves a lambda onto another parameter type by swapping the source's single parameter for
        /// a new TIterim parameter throughout the body. Example: x =&gt; x.Id over TType becomes y
        /// =&gt; y.Id over TIterim. If the rewriter returns null, the original body is used.
        /// </summary>
        internal static Expression<System.Func<TIterim, TKey>> Convert<TType, TIterim, TKey>(this Expression<System.Func<TType, TKey>> source)
        {
            var newParameterExpression = Expression.Parameter(typeof(TIterim));
            var dictionary = new Dictionary<ParameterExpression, ParameterExpression> { { source.Parameters.First(), newParameterExpression } };
            var returnValue = new ReplaceParameterAcrossTypes(dictionary).CreateUpdatedExpression(source.Body);
            return Expression.Lambda<System.Func<TIterim, TKey>>(returnValue ?? source.Body, newParameterExpression);
        }
    }
}

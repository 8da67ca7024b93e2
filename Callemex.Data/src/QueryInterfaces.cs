using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.SqlTypes;
using System.Linq;
using System.Linq.Expressions;

namespace Callemex
{
#pragma warning disable SA1402  // File may only contain a single class
    /// <summary>
    /// A step applied to a query after the kingdom query, chained through Previous.
    /// </summary>
    public interface IPostKingdomQuery<TType>
    {
        IPostKingdomQuery<TType> Previous { get; }

        /// <summary>
        /// Applies this step to an intermediate queryable, using the projection to map result
        /// expressions.
        /// </summary>
        IQueryable<TInterim> Apply<TInterim>(IQueryable<TInterim> queryable, ISplitProjection<TType> projection);
    }

    public interface ISelectedKingdomQueryable<TResult> : IPostKingdomQuery<TResult>
    {
        /// <summary>
        /// Runs the kingdom query, then applies the given post-select steps to its results.
        /// </summary>
        IEnumerable<TResult> QueryResults(
            ProcessQueryBase kingdom,
            IList<IPostKingdomQuery<TResult>> postSelectQueryables);
    }

    /// <summary>
    /// Maps result-type projections onto an intermediate query's shape.
    /// </summary>
    public interface ISplitProjection<TResult>
    {
        /// <summary>
        /// Converts an entity projection to a compatible property expression
        /// </summary>
        /// <param name="expression">The expression defining the original projection</param>
        /// <returns>A new expression defining the projection</returns>
        Expression Convert<TKey>(Expression<Func<TResult, TKey>> expression);
    }
#pragma warning restore SA1402
}

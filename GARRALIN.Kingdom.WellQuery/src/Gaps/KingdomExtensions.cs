namespace GARRALIN.Kingdom.WellQuery
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Callemex;
    using Callemex.Data.Objects;

    /// <summary>
    /// The kingdom queries that the well query makes and that IKingdom does not hold: without a
    /// filter, and sorted ones that may also drop repeated results.
    /// </summary>
    internal static class KingdomExtensions
    {
        /// <summary>
        /// The projection of every entity of the type.
        /// </summary>
        internal static IEnumerable<TResult> Get<TType, TResult>(this IKingdom kingdom, TType entityTypeSpecifier, Expression<Func<TType, TResult>> projection)
            where TType : class, ICallemexEntity
        {
            return kingdom.Get(entityTypeSpecifier, projection, entity => true);
        }

        /// <summary>
        /// The results of a sorted query, each distinct result once when distinct is set.
        /// </summary>
        internal static IEnumerable<TResult> Get<TType, TResult, TKey>(this IKingdom kingdom, TType entityTypeSpecifier, Expression<Func<TType, TResult>> projection,
            Expression<Func<TType, bool>> predicate, Expression<Func<TResult, TKey>> sortKey, bool ascending = true, bool visibleOnly = false, bool distinct = false)
            where TType : class, ICallemexEntity
        {
            var results = kingdom.Get(entityTypeSpecifier, projection, predicate, sortKey, ascending, visibleOnly);
            return distinct ? results.Distinct() : results;
        }
    }
}

using System;
using System.Collections.Generic;

namespace GARRALIN.Infrastructure.Extensions
{
    /// <summary>
    /// Extension methods on sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Builds a dictionary from a sequence; where several items give the same key, the first
        /// one's value is kept.
        /// </summary>
        public static Dictionary<TKey, TValue> ToDictionaryWithFirstValue<TSource, TKey, TValue>(
            this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TValue> valueSelector)
        {
            var dictionary = new Dictionary<TKey, TValue>();
            foreach (var item in source)
            {
                var key = keySelector(item);
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, valueSelector(item));
                }
            }

            return dictionary;
        }
    }
}

/*
 * Sorts entity types by their rank in the context's dependency-ordered name table, so types can be
 * processed in that order.
 */
using System;
using System.Collections.Generic;
using Callemex.Entities.Data;

namespace Callemex.Bulk
{
    internal class TypeOrderComparer : IComparer<Type>
    {
        public int Compare(Type x, Type y)
        {
            int xOrder;
            var xIsNull = x == null || !KingdomContext.OrderedEntityNameDictionaryOnDependency.TryGetValue(x.Name, out xOrder);
            var yIsNull = y == null || !KingdomContext.OrderedEntityNameDictionaryOnDependency.TryGetValue(y.Name, out xOrder);
            // Types that are null or missing from the table sort after ranked ones and tie with
            // each other. Ranked types sort by ascending rank.
            if (xIsNull & yIsNull) return 0;
            if (xIsNull && !yIsNull) return 1;
            if (!xIsNull & yIsNull) return -1;
            return KingdomContext.OrderedEntityNameDictionaryOnDependency[x.Name].CompareTo
                (KingdomContext.OrderedEntityNameDictionaryOnDependency[y.Name]);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.SyntheticSeismic.Data.Convolution;
using FENVITEC.IP.SyntheticSeismic.Data.TimeDomainCurves;

namespace FENVITEC.IP.SyntheticSeismic.Logic
{
    /// <summary>
    /// The indices of lists, convolvable series and time-domain curves, for walking them with
    /// LINQ: a list's from 0, a series' from its MinIndex to its MaxIndex.
    /// </summary>
    public static class GetIndicesFromExtension
    {
        public static IEnumerable<int> GetIndices<T>(this IList<T> list)
        {
            return GetIndicesUpTo(list.Count);
        }

        /// <summary>The indices of the items that the predicate accepts.</summary>
        public static IEnumerable<int> GetIndicesWhere<T>(this IList<T> list, Func<T, bool> predicate)
        {
            return list.GetIndices().Where(index => predicate(list[index]));
        }

        public static IEnumerable<int> GetIndices(this IConvolvable convolvable)
        {
            return Enumerable.Range(convolvable.MinIndex, convolvable.MaxIndex + 1 - convolvable.MinIndex);
        }

        /// <summary>The time indices of the collection's curves.</summary>
        public static IEnumerable<int> GetIndices(this ITimeDomainCurveCollection curves)
        {
            return GetIndicesUpTo(curves.TimeIndexCount);
        }

        /// <summary>0 to count - 1.</summary>
        public static IEnumerable<int> GetIndicesUpTo(int count)
        {
            return Enumerable.Range(0, Math.Max(count, 0));
        }
    }
}

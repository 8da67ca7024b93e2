/*
 * Orders strings through AlphaNumericUtils.AlphaNumericSort, and lets the same comparer serve
 * non-generic sorting APIs by sending string pairs there and anything else to the first argument's
 * IComparable.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace DALDELIO.Common.Utils.Net20
{
    /// <summary>
    /// IComparer to perform a string comparison with AlphaNumeric Sort
    /// </summary>
    public class AlphaNumericComparer : IComparer<string>, IComparer
    {
        public int Compare(string x, string y)
        {

            return AlphaNumericUtils.AlphaNumericSort(x,y) ;
        }

        public int Compare(object x, object y)
        {
            // The reference check comes first, so the same instance or two nulls are equal, and a
            // null sorts before any non-null value.
            if (x == y) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            string sx = x as string;
            if (sx != null)
            {
                string sy = y as string;
                if (sy != null)
                    return Compare(sx, sy);
            }


            IComparable cx = x as IComparable;
            if (cx != null)
                return cx.CompareTo(y);

            throw new ArgumentException("Object does not implement IComparable", "x");
        }
    }
}

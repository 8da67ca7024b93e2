using System;
using System.Collections.Generic;

namespace FENVITEC.IP.FormationTesting.Helpers
{
    /// <summary>
    /// A static class to find the closest value in a sorted list
    /// </summary>
    public static class SearchUtilities
    {
        public static T GetClosestValue<T>(List<T> list, T value,
            Func<T, T, double> difference)
        {
            return GetClosestValue<T>(list, value, difference, null, FindOption.Nearest);
        }

        public static T GetClosestValue<T>(this List<T> list, T value,
            Func<T, T, double> difference, FindOption findOption)
        {
            return GetClosestValue<T>(list, value, difference, null, findOption);
        }

        public static T GetClosestValue<T>(List<T> list, T value,
            Func<T, T, double> difference, IComparer<T> comparer)
        {
            return GetClosestValue<T>(list, value, difference, comparer, FindOption.Nearest);
        }

        public static T GetClosestValue<T>(List<T> sortedList, T value,
            Func<T, T, double> difference, IComparer<T> comparer, FindOption findOption)
        {
            int index = sortedList.BinarySearch(value, comparer);
            int closestIndex = 0;
            if (index >= 0)
            {
                closestIndex = index;
            }
            if (index < 0)
            {
                if (~index > sortedList.Count - 1)
                {
                    closestIndex = sortedList.Count - 1;
                }
                else if (~index > 0)
                {
                    double value1;
                    double value2;
                    // user "unary bitwise complement" to get the 
                    // position of next item which is greater than the value sought after.
                    // we know the previous has to be smaller than the sought after item.
                    // We get the value/Date of that item and compare both to see which
                    // is closer numerically.
                    switch (findOption)
                    {
                        case FindOption.Nearest:
                            {
                                value1 = Math.Abs(difference(value, sortedList[~index - 1]));
                                value2 = Math.Abs(difference(value, sortedList[~index]));
                                closestIndex = (value1 <= value2) ? ~index - 1 : ~index;
                                break;
                            }
                        case FindOption.NextSmallest:
                            {
                                closestIndex = ~index - 1;
                                break;
                            }
                        case FindOption.NextLargest:
                            {
                                closestIndex = ~index;
                                break;
                            }
                    }
                }
                else
                {
                    closestIndex = 0;
                }
            }
            return sortedList[closestIndex];
        }

    }
}

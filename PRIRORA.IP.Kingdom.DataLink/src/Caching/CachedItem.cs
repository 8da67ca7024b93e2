/*
 * Wraps one cached value with the expansion level it was loaded at, its UTC read time and its
 * lifetime in seconds, so a cache can decide whether the value can still answer a request.
 */
using System;
using PRIRORA.IP.Kingdom.DataLink.Wells.Queries;

namespace PRIRORA.IP.Kingdom.DataLink.Caching
{
    public class CachedItem<T>
    {
        private readonly int itemExpirySeconds;
        private readonly DateTime utcReadTime;
        private readonly WellQueryExpansionLevel expansionLevel;

        public T Item { get; private set; }

        public CachedItem(T item, WellQueryExpansionLevel expansion, DateTime utcReadTime, int itemExpirySeconds)
        {
            Item = item;
            expansionLevel = expansion;
            this.utcReadTime = utcReadTime;
            this.itemExpirySeconds = itemExpirySeconds;
        }

        public bool IsValid(WellQueryExpansionLevel requiredExpansion, bool itemsExpire, DateTime utcNow)
        {
            // Enum order matters here: an item loaded at ForGetWellInfo satisfies a None or
            // ForGetSummaryInfo request, but one loaded at None fails a ForGetSummaryInfo request.
            if (requiredExpansion <= expansionLevel)
            {
                // Age is checked only when itemsExpire is true. With a 10 s lifetime, a check 10 s
                // after the read passes and one 11 s after fails; a utcNow earlier than the read
                // time gives a negative age, which passes.
                return itemsExpire ? utcNow.Subtract(utcReadTime).TotalSeconds <= itemExpirySeconds : true;
            }

            return false;
        }
    }
}

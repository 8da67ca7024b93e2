/*
 * Contract for a cache of reference-type items keyed by integer id, which ItemCache implements.
 * The overloads with an expansion level and a time let lookups reject entries loaded at too low a
 * level or read too long ago. The shorter CacheItem and GetItem overloads leave those choices to
 * the implementation.
 */
using System;
using System.Collections.Generic;
using PRIRORA.IP.Kingdom.DataLink.Wells.Queries;

namespace PRIRORA.IP.Kingdom.DataLink.Caching
{
    public interface IItemCache<T> where T : class
    {
        bool ItemsExpire { get; set; }

        /// <summary>
        /// getItemId extracts the key from each item, so callers can cache a batch without pairing
        /// ids and items themselves.
        /// </summary>
        void CacheItems(
            Func<T, int> getItemId,
            IEnumerable<T> items,
            WellQueryExpansionLevel expansion,
            DateTime utcReadTime);

        void CacheItem(int itemId, T item);

        void CacheItem(int itemId, T item, WellQueryExpansionLevel expansion, DateTime utcReadTime);

        T GetItem(int itemId);

        T GetItem(int itemId, WellQueryExpansionLevel expansion, DateTime utcNow);

        IEnumerable<T> GetItems(IEnumerable<int> itemIds, WellQueryExpansionLevel expansion, DateTime utcNow);

        void RemoveItem(int itemId);

        void RemoveItems(IEnumerable<int> itemIds);

        void RemoveExpiredItems(DateTime utcNow);

        void Clear();
    }
}

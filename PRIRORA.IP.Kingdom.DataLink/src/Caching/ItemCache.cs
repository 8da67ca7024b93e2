/*
 * Stores items in a dictionary keyed by id, each wrapped in a CachedItem stamped with its
 * expansion level, read time and the cache-wide timeout. Lookups return an item only when
 * CachedItem.IsValid accepts it for the requested level and time; otherwise they return null or
 * skip it. Stale entries stay stored until RemoveExpiredItems runs, which CacheItems triggers
 * after each batch while ItemsExpire is true.
 */
using System;
using System.Collections.Generic;
using PRIRORA.IP.Kingdom.DataLink.Wells.Queries;

namespace PRIRORA.IP.Kingdom.DataLink.Caching
{
    public class ItemCache<T> : IItemCache<T> where T : class
    {
        /// <summary>
        /// The parameterless constructor uses this lifetime, so by default entries older than 10
        /// seconds stop being returned.
        /// </summary>
        const int defaultItemTimeoutSeconds = 10;

        readonly Dictionary<int, CachedItem<T>> itemsById;

        readonly int itemTimeoutSeconds;

        public bool ItemsExpire { get; set; }

        public ItemCache()
        {
            itemTimeoutSeconds = defaultItemTimeoutSeconds;
            itemsById = new Dictionary<int, CachedItem<T>>();
            ItemsExpire = true;
        }

        /// <summary>
        /// The dictionary reference is kept as given, so entries already in it are served, and
        /// later changes are seen both by this cache and by whoever else holds the dictionary.
        /// </summary>
        public ItemCache(int itemTimeoutSeconds, Dictionary<int, CachedItem<T>> dictionary)
        {
            this.itemTimeoutSeconds = itemTimeoutSeconds;
            this.itemsById = dictionary;
            this.ItemsExpire = true;
        }

        public void CacheItems(
            Func<T, int> getItemId,
            IEnumerable<T> items,
            WellQueryExpansionLevel expansion,
            DateTime utcReadTime)
        {
            foreach (var item in items)
            {
                var itemId = getItemId(item);
                CacheItem(itemId, item, expansion, utcReadTime);
            }

            // Pruning uses the clock at call time, not utcReadTime, so a batch read 15 s ago with
            // a 10 s timeout is removed as soon as it is added.
            if (ItemsExpire)
            {
                RemoveExpiredItems(DateTime.UtcNow);
            }
        }

        public void CacheItem(int itemId, T item)
        {
            // Entries cached this way are stamped None and the current time, so they answer only
            // None-level requests.
            CacheItem(itemId, item, WellQueryExpansionLevel.None, DateTime.UtcNow);
        }

        public void CacheItem(int itemId, T item, WellQueryExpansionLevel expansion, DateTime utcReadTime)
        {
            // Indexer assignment replaces any entry with the same id, so for duplicate ids the
            // last write wins.
            itemsById[itemId] = new CachedItem<T>(item, expansion, utcReadTime, itemTimeoutSeconds);
        }

        public T GetItem(int itemId)
        {
            return GetItem(itemId, WellQueryExpansionLevel.None, DateTime.UtcNow);
        }

        public T GetItem(int itemId, WellQueryExpansionLevel expansion, DateTime utcNow)
        {
            // A missing id, an expired entry and an under-expanded entry all give null, so callers
            // cannot tell them apart.
            if (!itemsById.ContainsKey(itemId))
            {
                return null;
            }

            var cachedItem = itemsById[itemId];
            return cachedItem.IsValid(expansion, ItemsExpire, utcNow) ? cachedItem.Item : null;
        }

        /// <summary>
        /// This is an iterator, so nothing runs until the result is enumerated and it reads the
        /// dictionary as it is then. Ids that are missing or rejected are skipped, output follows
        /// the order of itemIds, and a repeated id yields its item twice.
        /// </summary>
        public IEnumerable<T> GetItems(IEnumerable<int> itemIds, WellQueryExpansionLevel expansion, DateTime utcNow)
        {
            // An empty cache ends at once without enumerating itemIds.
            if (itemsById.Count == 0)
            {
                yield break;
            }

            foreach (var itemId in itemIds)
            {
                CachedItem<T> cachedItem;
                if (itemsById.TryGetValue(itemId, out cachedItem) && cachedItem.IsValid(expansion, ItemsExpire, utcNow))
                {
                    yield return cachedItem.Item;
                }
            }
        }

        public void RemoveItem(int itemId)
        {
            itemsById.Remove(itemId);
        }

        public void RemoveItems(IEnumerable<int> itemIds)
        {
            foreach (var itemId in itemIds)
            {
                itemsById.Remove(itemId);
            }
        }

        public void Clear()
        {
            itemsById.Clear();
        }

        public void RemoveExpiredItems(DateTime utcNow)
        {
            // Ids are collected first because removing from a Dictionary while enumerating its
            // Keys throws InvalidOperationException.
            var expiredItemIds = new List<int>();

            foreach (var itemId in itemsById.Keys)
            {
                // Passes true and None regardless of ItemsExpire, so this removes entries by age
                // alone, even when ItemsExpire is off.
                if (!itemsById[itemId].IsValid(WellQueryExpansionLevel.None, true, utcNow))
                {
                    expiredItemIds.Add(itemId);
                }
            }

            foreach (var itemId in expiredItemIds)
            {
                itemsById.Remove(itemId);
            }
        }
    }
}

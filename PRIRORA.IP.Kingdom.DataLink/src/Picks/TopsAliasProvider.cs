using System.Collections.Generic;
using System.Linq;
using GARRALIN.Kingdom.WellQuery.Models.DataAccess;
using PRIRORA.IP.Kingdom.DataLink.Caching;

namespace PRIRORA.IP.Kingdom.DataLink.Picks
{
    public interface ITopsAliasProvider
    {
        /// <summary>
        /// Gets the aliased top ids from a given top id.
        /// </summary>
        /// <param name="topId">The top id to get aliased top ids for.</param>
        /// <returns>Enumerable list of aliased top ids.</returns>
        IEnumerable<int> GetAliasedTopIdsFromId(int topId);
    }

    /// <summary>
    /// Caches the alias lists per top id for the lifetime of this instance, so later changes to
    /// aliases in the project are not seen.
    /// </summary>
    public class TopsAliasProvider : ITopsAliasProvider
    {
        private readonly IItemsSource kingdomItemsSource;
        private readonly IItemCache<List<int>> aliasTopIdsByTopId;

        /// <summary>
        /// Construct with an items source.
        /// </summary>
        /// <param name="itemsSource">Wells Query items source object.</param>
        public TopsAliasProvider(IItemsSource itemsSource)
        {
            kingdomItemsSource = itemsSource;
            aliasTopIdsByTopId = new ItemCache<List<int>>();
        }

        /// <summary>
        /// Gets the aliased top ids from a given top id.
        /// </summary>
        /// <param name="topId">The top id to get aliased top ids for.</param>
        /// <returns>Enumerable list of aliased top ids.</returns>
        public IEnumerable<int> GetAliasedTopIdsFromId(int topId)
        {
            var topIds = aliasTopIdsByTopId.GetItem(topId);
            // A null result means a cache miss. An empty list is cached as well, so a top with no
            // aliases is fetched only once.
            if (topIds == null)
            {
                topIds = kingdomItemsSource.GetAliasedFormationTopNameIdsFromId(topId).ToList();
                aliasTopIdsByTopId.CacheItem(topId, topIds);
            }

            return topIds;
        }
    }
}

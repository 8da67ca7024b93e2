/*
 * Creates IWellQueries scoped by subset name, well ids, one well id, borehole ids or subset id.
 * Each call receives the borehole cache to use, so queries built with the same cache instance
 * share its entries.
 */
using System.Collections.Generic;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    public interface IWellQueriesFactory
    {
        /// <summary>
        /// subsetName is optional and defaults to null.
        /// </summary>
        IWellQueries Create(IKingdomProject kingdomProject, IItemCache<Borehole> boreholeCache, string subsetName = null);

        IWellQueries Create(
            IKingdomProject kingdomProject,
            IItemCache<Borehole> boreholeCache,
            IEnumerable<int> wellIds);

        /// <summary>
        /// Returns the IWellQueriesWithWellIds subtype, which accepts more well ids through
        /// AddWellId.
        /// </summary>
        IWellQueriesWithWellIds Create(IKingdomProject kingdomProject, IItemCache<Borehole> boreholeCache, int wellId);

        IWellQueries CreateForBoreholes(
            IKingdomProject kingdomProject,
            IItemCache<Borehole> boreholeCache,
            IEnumerable<int> boreholeIds);

        IWellQueries CreateForSubset(IKingdomProject kingdomProject, IItemCache<Borehole> boreholeCache, int subsetId);
    }
}

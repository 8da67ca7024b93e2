/*
 * Picks the IWellQueries variant that matches how the caller narrows the wells: by subset name or
 * ID, by well IDs, by borehole IDs, or not at all. Every variant receives the project and the
 * shared borehole cache. The subset variants also get the project's WellSubsetManager.
 */
using System.Collections.Generic;
using PRIRORA.IP.Kingdom.DataLink;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using PRIRORA.IP.Kingdom.DataLink.Wells.Queries;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class WellQueriesFactory : IWellQueriesFactory
    {
        public IWellQueries Create(IKingdomProject kingdomProject,
            IItemCache<Borehole> boreholeCache, string subsetName)
        {
            // A null, empty or whitespace-only name falls through to the no-subset variant rather
            // than failing.
            if (!string.IsNullOrWhiteSpace(subsetName))
            {
                return new WellQueriesWithSubset(kingdomProject, boreholeCache, subsetName,
                    kingdomProject.WellSubsetManager);
            }

            return new WellQueriesWithoutSubset(kingdomProject, boreholeCache);
        }

        public IWellQueries Create(IKingdomProject kingdomProject,
            IItemCache<Borehole> boreholeCache, IEnumerable<int> wellIds)
        {
            return new WellQueriesWithWellIds(kingdomProject, boreholeCache, wellIds);
        }

        public IWellQueriesWithWellIds Create(IKingdomProject kingdomProject,
            IItemCache<Borehole> boreholeCache, int wellId)
        {
            // A single well ID is wrapped in a one-item list, and the result is typed as
            // IWellQueriesWithWellIds rather than IWellQueries.
            return new WellQueriesWithWellIds(kingdomProject, boreholeCache, new List<int>() { wellId });
        }

        public IWellQueries CreateForBoreholes(IKingdomProject kingdomProject,
            IItemCache<Borehole> boreholeCache, IEnumerable<int> boreholeIds)
        {
            return new WellQueriesWithBoreholeIds(kingdomProject, boreholeCache, boreholeIds);
        }

        public IWellQueries CreateForSubset(IKingdomProject kingdomProject,
            IItemCache<Borehole> boreholeCache, int subsetId)
        {
            // Unlike the name overload, a subset ID always produces the subset variant, with no
            // check on its value here.
            return new WellQueriesWithSubset(kingdomProject, boreholeCache,
                subsetId, kingdomProject.WellSubsetManager);
        }
    }
}

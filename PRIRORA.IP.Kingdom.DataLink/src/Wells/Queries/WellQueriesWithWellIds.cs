/*
 * Restricts borehole queries to boreholes whose parent well id is in a list given at construction
 * and grown by AddWellId. Unlike the borehole-id query, GetBoreholes filters with a predicate on
 * each borehole's WellId, so all boreholes of a listed well match. It opens a Kingdom for each
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Entities;

using PRIRORA.IP.Kingdom.DataLink.Caching;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    internal class WellQueriesWithWellIds : WellQueriesBase, IWellQueriesWithWellIds
    {
        public WellQueriesWithWellIds(IProject kingdomProject, IItemCache<Borehole> boreholeCache, IEnumerable<int> wellIds)
            : base(kingdomProject, boreholeCache)
        {
            WellIds = wellIds.ToList();
        }

        public WellQueriesWithWellIds(IProject kingdomProject, IItemCache<Borehole> boreholeCache, IEnumerable<int> wellIds, IBoreholeQuery boreholeQuery)
            : base(kingdomProject, boreholeQuery, boreholeCache)
        {
            WellIds = wellIds.ToList();
        }

        #region Public Methods

        /// <summary>
        /// Ignores an id already held, so repeated calls add it once.
        /// </summary>
        public void AddWellId(int wellId)
        {
            if (!WellIds.Contains(wellId))
            {
                WellIds.Add(wellId);
            }
        }

        #endregion

        #region Properties
        internal IList<int> WellIds { get; private set; }
        #endregion

        public override IReadOnlyList<Borehole> GetBoreholes(WellQueryExpansionLevel expansion)
        {
            using (IKingdom ipKingdom = KingdomProject.GetKingdom())
            {
                // ToList builds the result inside the using block, before the Kingdom is disposed.
                // WellIds.Contains scans the list for each borehole: 500 boreholes against 20 ids
                // is up to 10,000 comparisons.
                return GetExpandedBoreholes(ipKingdom, expansion, borehole => WellIds.Contains(borehole.WellId)).ToList();
            }
        }
    }
}

/*
 * Resolves boreholes from a well subset held by a subset manager. The name-based constructor looks
 * the subset up at once, throws ArgumentException if it is missing, and stores its id. The
 * id-based constructor stores the id without checking and leaves SubsetName null. GetBoreholes
 * looks the subset up again by id on each call, reads its borehole ids by the subset's current
 * name, and expands them through the base class. A missing, legacy or failing subset yields an
 * empty list instead of an error.
 */
using System.Collections.Generic;
using Callemex;
using Callemex.Entities;

using PRIRORA.IP.Kingdom.DataLink.Caching;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    internal class WellQueriesWithSubset : WellQueriesBase
    {
        public WellQueriesWithSubset(IProject kingdomProject, IItemCache<Borehole> boreholeCache, string subsetName, GARRALIN.Kingdom.WellQuery.IWellSubsetManager wellSubSetManager) :
            base(kingdomProject, boreholeCache)
        {
            SubsetName = subsetName;
            WellSubsetManager = wellSubSetManager;
            // Checking here reports a bad name at construction rather than as an empty result
            // later.
            var subset = WellSubsetManager.Get(SubsetName);
            if (subset == null)
            {
                throw new System.ArgumentException(string.Format("Well subset \"{0}\" does not exist", subsetName));
            }
            SubsetId = subset.Id;
        }

        public WellQueriesWithSubset(IProject kingdomProject, IItemCache<Borehole> boreholeCache, int wellSubsetId, GARRALIN.Kingdom.WellQuery.IWellSubsetManager wellSubSetManager) :
            base(kingdomProject, boreholeCache)
        {
            SubsetId = wellSubsetId;
            WellSubsetManager = wellSubSetManager;
        }

        #region Properties
        internal GARRALIN.Kingdom.WellQuery.IWellSubsetManager WellSubsetManager { get; private set; }

        internal string SubsetName { get; private set; }

        internal int SubsetId { get; private set; }
        #endregion

        public override IReadOnlyList<Borehole> GetBoreholes(WellQueryExpansionLevel expansion)
        {
            // Looked up by id on every call, so the current name is used below; a subset that no
            // longer exists gives an empty list.
            var subset = WellSubsetManager.GetSubset(SubsetId);

            // Legacy subsets are treated as holding no boreholes.
            if (subset == null || subset.IsLegacy)
            {
                return new List<Borehole>();
            }

            try
            {
                //Get the borehole ids from the subset.
                var wellSubsetBoreholeIds = WellSubsetManager.GetBoreholeIds(subset.Name);

                if (wellSubsetBoreholeIds == null)
                {
                    return new List<Borehole>();
                }

                using (IKingdom ipKingdom = KingdomProject.GetKingdom())
                {
                    return GetExpandedBoreholes(ipKingdom, expansion, wellSubsetBoreholeIds);
                }

            }

            catch (System.Exception)
            {
                // Any exception from reading ids or expanding boreholes ends here with the same
                // empty list an empty subset gives.
                return new List<Borehole>();
            }
        }
    }
}

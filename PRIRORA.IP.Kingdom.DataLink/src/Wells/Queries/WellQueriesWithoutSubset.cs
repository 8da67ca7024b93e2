/*
 * Applies no filter: GetBoreholes expands the base query's boreholes with no id list or predicate,
 * using a Kingdom opened for that call. ContainsBorehole defers entirely to the base existence
 * check.
 */
using System.Collections.Generic;
using Callemex;
using Callemex.Entities;

using PRIRORA.IP.Kingdom.DataLink.Caching;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    internal class WellQueriesWithoutSubset : WellQueriesBase
    {
        public WellQueriesWithoutSubset(IProject kingdomProject, IItemCache<Borehole> boreholeCache)
            : base(kingdomProject, boreholeCache)
        {
        }

        public override IReadOnlyList<Borehole> GetBoreholes(WellQueryExpansionLevel expansion)
        {
            using (IKingdom ipKingdom = KingdomProject.GetKingdom())
            {
                return GetExpandedBoreholes(ipKingdom, expansion);
            }
        }

        public override bool ContainsBorehole(int boreholeId)
        {
            // There is no list to consult, so any borehole the base reports as existing counts as
            // contained.
            return BoreholeExists(boreholeId);
        }
    }
}

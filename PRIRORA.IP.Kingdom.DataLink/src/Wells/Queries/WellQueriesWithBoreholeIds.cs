/*
 * Restricts borehole queries to a list of borehole ids given at construction and grown by
 * AddBoreholeId. ToList copies the caller's sequence, so later changes to that sequence are not
 * seen. GetBoreholes opens a Kingdom for each call, passes the ids to the base expansion, and
 * disposes the Kingdom afterwards. ContainsBorehole needs both list membership and the base
 * existence check.
 */
using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Entities;

using PRIRORA.IP.Kingdom.DataLink.Caching;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    internal class WellQueriesWithBoreholeIds : WellQueriesBase, IWellQueriesWithBoreholeIds
    {
        public WellQueriesWithBoreholeIds(IProject kingdomProject, IItemCache<Borehole> boreholeCache, IEnumerable<int> boreholeIds)
            : base(kingdomProject, boreholeCache)
        {
            BoreholeIds = boreholeIds.ToList();
        }

        public WellQueriesWithBoreholeIds(IProject kingdomProject, IItemCache<Borehole> boreholeCache, IEnumerable<int> boreholeIds, IBoreholeQuery boreholeQuery)
            : base(kingdomProject, boreholeQuery, boreholeCache)
        {
            BoreholeIds = boreholeIds.ToList();
        }

        #region Public Methods

        public void AddBoreholeId(int boreholeId)
        {
            // Ignores an id already held, so repeated calls add it once; the constructor does not
            // remove duplicates.
            if (!BoreholeIds.Contains(boreholeId))
            {
                BoreholeIds.Add(boreholeId);
            }
        }
        #endregion

        #region Properties
        internal IList<int> BoreholeIds { get; private set; }
        #endregion


        public override IReadOnlyList<Borehole> GetBoreholes(WellQueryExpansionLevel expansion)
        {
            using (IKingdom ipKingdom = KingdomProject.GetKingdom())
            {
                return GetExpandedBoreholes(ipKingdom, expansion, BoreholeIds);
            }
        }

        public override bool ContainsBorehole(int boreholeId)
        {
            // Membership is checked first, so ids outside the list never reach the existence
            // lookup.
            return BoreholeIds.Contains(boreholeId) && BoreholeExists(boreholeId);
        }
    }
}

/*
 * Contract for reading boreholes at a chosen expansion level from one project.
 * BeginCachedOperations and EndCachedOperations each take a CacheMode.
 */
using System.Collections.Generic;
using Callemex;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    public interface IWellQueries
    {
        IProject KingdomProject { get; }
        
        IReadOnlyList<Borehole> GetBoreholes(WellQueryExpansionLevel expansion);

        Borehole GetBorehole(int boreholeId, WellQueryExpansionLevel expansion);
        
        bool ContainsBorehole(int boreholeId);

        void BeginCachedOperations(CacheMode cacheMode);

        void EndCachedOperations(CacheMode cacheMode);
    }
}

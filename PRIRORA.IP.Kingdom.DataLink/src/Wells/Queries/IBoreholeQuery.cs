/*
 * Contract for borehole lookups: a single borehole by id, with or without expansion, and lists of
 * expanded boreholes from an IKingdom context.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Callemex;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Caching;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Wells.Queries
{
    public interface IBoreholeQuery
    {
        bool BoreholeExists(int boreholeId);

        /// <summary>
        /// Takes no expansion level, unlike GetBorehole.
        /// </summary>
        Borehole GetUnexpandedBorehole(int boreholeId);

        /// <summary>
        /// Get the borehole with a known Id.
        /// </summary>
        Borehole GetBorehole(int boreholeId, WellQueryExpansionLevel expansion);
        
        IReadOnlyList<Borehole> GetExpandedBoreholes(IKingdom context, WellQueryExpansionLevel expansion);

        /// <summary>
        /// The filter is an Expression tree rather than a delegate, so it can be translated by a
        /// query provider instead of run in memory.
        /// </summary>
        IReadOnlyList<Borehole> GetExpandedBoreholes(
            IKingdom context,
            WellQueryExpansionLevel expansion,
            Expression<Func<Borehole, bool>> predicate);

        /// <summary>
        /// This overload limits the result to the given borehole ids.
        /// </summary>
        IReadOnlyList<Borehole> GetExpandedBoreholes(
            IKingdom context,
            WellQueryExpansionLevel expansion,
            IEnumerable<int> boreholeIds);
    }
}

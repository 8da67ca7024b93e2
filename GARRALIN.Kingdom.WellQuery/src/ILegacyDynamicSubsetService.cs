/*
 * Declares a single lookup, from a subset id to the sequence of well ids in that subset; no other
 * subset operation is exposed here.
 */
using System.Collections.Generic;
using Callemex.Researcher;
using Callemex.Researcher.Persistence;

namespace GARRALIN.Kingdom.WellQuery
{
    /// <summary>
    /// Wraps Callemex.Researcher.Persistence.LegacyDynamicSubsetService.
    /// </summary>
    public interface ILegacyDynamicSubsetService
    {
        IEnumerable<int> GetWellIdsInSubset(int subsetId);
    }
}

/*
 * Combines well summaries from the open IP database with those reported by the project manager.
 * Only wells with a UWI are kept, and duplicates are removed by well number.
 */
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Database;
using FENVITEC.IP.Project;

namespace PRIRORA.IP.Kingdom.DataLink.Wells
{
    internal class IpWellSummaryProvider
    {
        public IEnumerable<IWellSummaryInformation> GetWellSummaries(IProjectManager projectManager, IDatabase database)
        {
            var wellSummaries = database.Wells
                .Select<IWell, IWellSummaryInformation>(w => new UI.MinimalWellSummaryInfo(w))
                .Where(w => !string.IsNullOrWhiteSpace(w.UWI));
            var summaries = projectManager.GetWellSummaryInfos()
                .Where(w => !string.IsNullOrWhiteSpace(w.UWI));
            // Union is lazy and keeps the first occurrence, so database wells win over project
            // manager entries with the same number, and both sources are read only when the result
            // is enumerated.
            return wellSummaries.Union(summaries, new WellSummaryComparer());
        }

        private class WellSummaryComparer : IEqualityComparer<IWellSummaryInformation>
        {
            public bool Equals(IWellSummaryInformation x, IWellSummaryInformation y)
            {
                // A null never equals anything, not even another null.
                if (x == null || y == null)
                    return false;
                return x.WellNumber == y.WellNumber;
            }

            public int GetHashCode(IWellSummaryInformation obj)
            {
                return obj.WellNumber.GetHashCode();
            }
        }
    }
}

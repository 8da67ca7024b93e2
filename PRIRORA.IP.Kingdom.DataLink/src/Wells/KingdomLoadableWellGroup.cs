/*
 * Names a group of Kingdom borehole ids that can be loaded to IP and carries the user's selection
 * flag.
 */
using System.Collections.Generic;
using System.Linq;
using FENVITEC.IP.Services.Interfaces.WellLoader;

namespace PRIRORA.IP.Kingdom.DataLink.Wells
{
    /// <summary>
    /// Represents a set of boreholes (wells in kingdom) which can be loaded to the IP database
    /// </summary>
    public class KingdomLoadableWellGroup : ILoadableWellGroup
    {
        /// <summary>
        /// The supplied sequence may be a deferred query, so it is enumerated once into
        /// cachedBoreholeIds and not used again.
        /// </summary>
        private readonly IEnumerable<int> boreholeIds;
        private List<int> cachedBoreholeIds;

        public string Name { get; private set; }

        public int NumWells
        {
            get { return GetCachedBoreholeIds().Count; }
        }

        public bool Selected { get; set; }

        public IList<int> BoreholeIds
        {
            // This returns the cached list itself, so a caller that changes it also changes
            // NumWells.
            get { return GetCachedBoreholeIds(); }
        }

        private IList<int> GetCachedBoreholeIds()
        {
            if (cachedBoreholeIds == null)
                cachedBoreholeIds = boreholeIds.ToList();
            return cachedBoreholeIds;
        }

        public KingdomLoadableWellGroup(string name, IEnumerable<int> boreholeIds)
        {
            Name = name;
            // No copy is made here, so a query passed in runs on first access to the ids, not at
            // construction.
            this.boreholeIds = boreholeIds;
        }
    }
}

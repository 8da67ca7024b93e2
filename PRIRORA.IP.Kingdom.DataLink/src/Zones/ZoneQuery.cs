using System.Collections.Generic;
using System.Linq;
using Callemex;
using Callemex.Entities;
using IProject = Callemex.IProject;

namespace PRIRORA.IP.Kingdom.DataLink.Zones
{
    /// <summary>
    /// Zones owned by the public author are returned alongside those of the requested author.
    /// </summary>
    public class ZoneQuery : IZoneQuery
    {
        public ZoneQuery(int publicAuthorId)
        {
            PublicAuthorId = publicAuthorId;
        }

        public int PublicAuthorId { get; private set; }

#pragma warning disable 612
        /// <summary>
        /// Gets all zones from the given Kingdom context associated with the given borehole ID.
        /// A zone is said to be visible if it is local to the current Kingdom Project owned by
        /// the author determined by the author ID. 
        /// </summary>
        /// <param name="context">The Kingdom context to query</param>
        /// <param name="boreholeId">The borehole to retrieve zones for</param>
        /// <param name="authorId">The author id to retrieve zones for</param>
        /// <returns>An IEnumerable of <see cref="Zone"/> objects</returns>
        public IEnumerable<Zone> GetZones(IKingdom context, int boreholeId, int authorId)
        {
            // Single-borehole form of the overload below.
            return GetZones(context, new[] {boreholeId}, authorId);
        }

        public IEnumerable<Zone> GetZones(IKingdom context, IEnumerable<int> boreholeIds, int authorId)
        {
            // Zone intervals and the zone name are loaded together with each zone so they are
            // available after the query.
            return context.Get<Zone, ExpandedCallemexEntity<Zone>>(
                new Zone(),
                zone => new ExpandedCallemexEntity<Zone>
                {
                    Entity = zone,
                    Expanded = new object[] {zone.ZoneIntervals, zone.ZoneName}
                },            
// ReSharper disable ConditionIsAlwaysTrueOrFalse
                // Only deal with local zones that have an interval in one of the given boreholes
                zone => (zone.OwningAuthorId == authorId || zone.OwningAuthorId == PublicAuthorId)
                        && zone.ZoneIntervals.Any(interval => boreholeIds.Contains(interval.BoreholeId)))
// ReSharper restore ConditionIsAlwaysTrueOrFalse
                .Select(ex => ex.Entity);
        }
#pragma warning restore 612
    }
}

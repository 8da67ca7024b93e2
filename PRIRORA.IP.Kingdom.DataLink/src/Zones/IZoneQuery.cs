/*
 * Fetches zones for one borehole or for several within an IKingdom context, for a given author id.
 */
using System.Collections.Generic;
using Callemex;
using Callemex.Entities;
using PRIRORA.IP.Kingdom.DataLink.Interfaces;

namespace PRIRORA.IP.Kingdom.DataLink.Zones
{
    public interface IZoneQuery 
    {
        IEnumerable<Zone> GetZones(IKingdom context, int boreholeId, int authorId);

        IEnumerable<Zone> GetZones(IKingdom context, IEnumerable<int> boreholeIds, int authorId);
    }
}

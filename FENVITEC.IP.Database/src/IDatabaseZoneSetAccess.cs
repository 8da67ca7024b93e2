using FENVITEC.IP.API;
using System.Collections.Generic;

namespace FENVITEC.IP.Database
{
    /// <summary>
    /// Zone set persistence that can list zone sets without loading their zones.
    /// </summary>
    public interface IDatabaseZoneSetAccess
    {
        /// <summary>
        /// Get zone sets for a particular well.
        /// </summary>
        /// <param name="wellId"></param>
        /// <param name="zoneSetManager">The zone set manager to be responsible of constructing the zone sets</param>
        /// <returns></returns>
        IEnumerable<IZoneSet> GetZoneSetsAvoidingLoading(int wellId, IZoneSetManager zoneSetManager);

        /// <summary>
        /// Determines whether <see cref="IDatabaseZoneSetAccess"/> is the database for a given <paramref name="zoneSet"/>.
        /// </summary>
        /// <param name="wellId"></param>
        /// <param name="zoneSet"></param>
        /// <returns>True if the <see cref="IDatabaseZoneSetAccess"/> is the database for and <paramref name="zoneSet"/>.</returns>
        bool IsPersistorFor(int wellId, IZoneSet zoneSet);

        /// <summary>
        /// Load zones for a zone set for a given well.
        /// </summary>
        /// <param name="session">Database session.</param>
        /// <param name="zoneSet">Zone set object.</param>
        /// <returns>True if no errors.</returns>
        bool LoadZones(IDatabaseSession session, IZoneSet zoneSet);

        /// <summary>
        /// Saves the passed in zone set from memory to disk.
        /// </summary>
        /// <param name="session">The open session.</param>
        /// <param name="zoneSet">The zone set to save.</param>
        /// <returns>True if no errors.</returns>
        bool SaveZones(IDatabaseSession session, IZoneSet zoneSet);
    }
}

/*
 * Builds a new database zone set from an API zone set, copying the display name, the type as text,
 * and the number of zones.
 */
using System;
using System.Linq;

using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Model;
using ZoneSet = FENVITEC.IP.Database.Entities.Model.ZoneSet;

namespace FENVITEC.IP.Database.Entities.Consumer.Parsers
{
    class ZoneSetParser : IParse<IZoneSet, ZoneSet>
    {
        public ZoneSet APIToEF(IZoneSet theAPIObject)
        {
            ZoneSet efZoneSet = new ZoneSet();
            efZoneSet.Name = theAPIObject.DisplayName;
            // The type is stored as its ToString text, so the entity holds a string rather than
            // the API type.
            efZoneSet.ZoneSetType = theAPIObject.ZoneSetType.ToString();
            // Enumerates Zones to count them; the zones themselves are not converted here.
            efZoneSet.Count = theAPIObject.Zones.Count();
            return efZoneSet;
        }
    }
}

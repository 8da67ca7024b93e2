/*
 * Maps an IZone onto a new Zone entity. A blank zone name gets a placeholder, and the depths, pick
 * names, units and lock state are copied.
 */
using FENVITEC.IP.API;
using FENVITEC.IP.Database.Entities.Model;

namespace FENVITEC.IP.Database.Entities.Consumer.Parsers
{
    class ZoneParser : IParse<IZone, Zone>
    {
        public Zone APIToEF(IZone theAPIObject)
        {
            Zone efZone = new Zone();

            efZone.ZoneIndex = theAPIObject.ZoneIndex;
            efZone.ZoneName = theAPIObject.ZoneName;
            if (string.IsNullOrWhiteSpace(efZone.ZoneName))
                efZone.ZoneName = "zone (unnamed)";

            efZone.TopDepth = theAPIObject.TopDepth;
            efZone.BottomDepth = theAPIObject.BottomDepth;
            efZone.TopDepthPickName = theAPIObject.TopDepthPickName;
            efZone.BottomDepthPickName = theAPIObject.BottomDepthPickName;
            efZone.Units = theAPIObject.Units;
            // Number gets the same value as ZoneIndex, so the two entity properties always agree
            // after parsing.
            efZone.Number = theAPIObject.ZoneIndex;
            efZone.Locked = theAPIObject.Locked;

            return efZone;
        }
    }
}

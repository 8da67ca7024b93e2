using System.Collections.Generic;
using FENVITEC.IP.API;
using FENVITEC.IP.Services.Interfaces.ZoneDiscriminator;

namespace FENVITEC.IP.Services.Discriminator
{
    /// <summary>
    /// Passes a sample when the zone is one of the chosen zones and the sample's depth (read from
    /// the depth curve at its index) lies in that zone, widened by the depth tolerance.
    /// </summary>
    public class ZoneDiscriminator : IZoneDiscriminator
    {
        private readonly ICurve depthCurve;
        private readonly List<IZone> zones;
        private readonly double depthTolerance;

        public ZoneDiscriminator(ICurve depthCurve, IEnumerable<IZone> zones, double depthTolerance)
        {
            this.depthCurve = depthCurve;
            this.zones = new List<IZone>(zones);
            this.depthTolerance = depthTolerance;
        }

        public bool CheckDiscriminator(IZone zone, int depthIndex, int arrayIndex)
        {
            if (zone == null || !zones.Contains(zone) || depthCurve == null)
                return false;
            double depth = depthCurve.Value(depthIndex, double.NaN);
            return depth >= zone.TopDepth - depthTolerance && depth <= zone.BottomDepth + depthTolerance;
        }
    }

    public class ZoneDiscriminatorFactory : IZoneDiscriminatorFactory
    {
        public IZoneDiscriminator CreateZoneDiscriminator(ICurve depthCurve, ICurve arrayCurve, List<IZone> zones, double depthTolerance, int arrayIndexForFirstArrayEntry)
        {
            return new ZoneDiscriminator(depthCurve, zones, depthTolerance);
        }
    }
}

/*
 * Zone bounds, each described by an optional type code, surface object id and name, offset and
 * depth for the upper and lower side. IsBoreholeZone sets the zone kind, and nothing here checks
 * that upper lies above lower.
 */
using GARRALIN.Kingdom.WellQuery.Models.Type;
using Callemex.Entities;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class Zone
    {
        public bool IsBoreholeZone { get; set; }
        public int? UpperType { get; set; }
        public int? LowerType { get; set; }
        public int? UpperSurfaceObjectId { get; set; }
        public int? LowerSurfaceObjectId { get; set; }
        public string UpperSurfaceName { get; set; }
        public string LowerSurfaceName { get; set; }
        public double? UpperSurfaceOffset { get; set; }
        public double? LowerSurfaceOffset { get; set; }
        public double? UpperDepth { get; set; }
        public double? LowerDepth { get; set; }
    }
}

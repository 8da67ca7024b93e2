/*
 * Holds one zone bounded by an upper and a lower surface, each described by name, type, surface
 * id, depth, offset, object id and packed data. The zone refers to its name through ZoneNameId and
 * the ZoneName reference, and holds collections of attribute definitions and intervals. Id and the
 * other entity contract members come from KingdomPocoEntityBase, since Zone declares none of them
 * itself.
 */
using GARRALIN.Kingdom.POCO.Interfaces;
using System;
using System.Collections.Generic;

namespace GARRALIN.Kingdom.POCO
{
    public class Zone : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Starts both collections as empty sets so a new zone can take definitions and intervals
        /// without a null check.
        /// </summary>
        public Zone()
        {
            ZoneAttributeDefinitions = new HashSet<ZoneAttributeDefinition>();
            ZoneIntervals = new HashSet<ZoneInterval>();
        }

        public string UpperSurfaceName { get; set; }

        public int? UpperType { get; set; }

        public int UpperSurfaceId { get; set; }

        public double? UpperDepth { get; set; }

        public string LowerSurfaceName { get; set; }

        public int? LowerType { get; set; }

        public int LowerSurfaceId { get; set; }

        public double? LowerDepth { get; set; }

        public int OwningAuthorId { get; set; }

        public double? UpperSurfaceOffset { get; set; }

        public double? LowerSurfaceOffset { get; set; }

        public int ZoneNameId { get; set; }

        public int? UpperSurfaceObjectId { get; set; }

        public int? LowerSurfaceObjectId { get; set; }

        public string Notes { get; set; }

        public byte[] UpperPackedData { get; set; }

        public byte[] LowerPackedData { get; set; }

        public int? CreateById { get; set; }

        public DateTime? CreateDate { get; set; }

        public int? LastModifyById { get; set; }

        public DateTime? LastModifyDate { get; set; }
       
        public virtual ICollection<ZoneAttributeDefinition> ZoneAttributeDefinitions { get; set; }

        public virtual ICollection<ZoneInterval> ZoneIntervals { get; set; }

        public virtual ZoneName ZoneName { get; set; }
    }
}

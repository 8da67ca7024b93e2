/*
 * Links one polygon to one volume by their required ids, with a navigation to the Volume.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the VolumePolygon table.
    /// </summary>
    public partial class VolumePolygon : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// PolygonId has no navigation property, so the polygon is reached only through its id.
        /// </summary>
        public int PolygonId { get; set; }
        public int VolumeId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual Volume Volume { get; set; }
    }
}

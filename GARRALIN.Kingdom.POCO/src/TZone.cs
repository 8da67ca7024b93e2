/*
 * Describes a zone bounded by upper and lower surfaces, each with a depth offset; it holds data
 * only.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the TZone table.
    /// </summary>
    public partial class TZone : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int? ZoneTypeNameId { get; set; }
        public int OwningAuthorId { get; set; }
        public int NameId { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// The upper offset may be null but the lower one may not, so a new zone starts with a
        /// lower offset of 0.
        /// </summary>
        public double? UpperSurfaceDepthOffset { get; set; }
        public int UpperSurfaceId { get; set; }
        public double LowerSurfaceDepthOffset { get; set; }
        public int LowerSurfaceId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
    }
}

/*
 * Holds one well's township, range and section location row for Entity Framework, linked to its
 * Well; the Well class also holds a WellTownshipRange collection of these rows.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;

    /// <summary>
    /// The TWellTownshipRange location row as seen from its well: the same columns plus the well key.
    /// </summary>
    public partial class WellTownshipRange : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int WellId { get; set; }
        public int? WellLocationId { get; set; }
        /// <summary>
        /// Numbers are nullable doubles, and directions are text.
        /// </summary>
        public double? TownshipNumber { get; set; }
        public string TownshipDirection { get; set; }
        public double? RangeNumber { get; set; }
        public string RangeDirection { get; set; }
        public double? SectionNumber { get; set; }
        public string Spot { get; set; }
        public int? Meridian { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
        public virtual Well Well { get; set; }
        /// <summary>
        /// BoreholeId is a plain nullable column with no navigation, so a row may name a borehole
        /// as well as its required well.
        /// </summary>
        public int? BoreholeId { get; set; }
    }
}

/*
 * Holds a well's Texas survey location (railroad district, block, section, lot, township and
 * direction, survey, abstract, league, labor) and who created and last changed it, by name and id,
 * and when.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellTexas table.
    /// </summary>
    public partial class WellTexas : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int? WellLocationId { get; set; }
        public int WellId { get; set; }
        public string RailroadDistrict { get; set; }
        /// <summary>
        /// Block, section, lot and township numbers are nullable doubles, so each may be left
        /// unset.
        /// </summary>
        public double? BlockNumber { get; set; }
        public double? SectionNumber { get; set; }
        public double? LotNumber { get; set; }
        public double? TownshipNumber { get; set; }
        public string TownshipDirection { get; set; }
        public string SurveyName { get; set; }
        public string AbstractName { get; set; }
        public string League { get; set; }
        public string Labor { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
        public virtual Well Well { get; set; }
        /// <summary>
        /// Optional borehole id, kept beside the required well id.
        /// </summary>
        public int? BoreholeId { get; set; }
    }
}

/*
 * Holds one borehole's Texas survey location row (railroad district, block, section, survey,
 * abstract, league and labor) for Entity Framework, linked back to its Borehole.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;

    /// <summary>
    /// The TWellTexas location row as seen from its borehole: the same columns plus the borehole key.
    /// </summary>
    public partial class BoreholeTexas : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int BoreholeId { get; set; }
        public int? WellLocationId { get; set; }
        public string RailroadDistrict { get; set; }
        /// <summary>
        /// Block, section, lot and township numbers are nullable doubles, so only numeric values
        /// can be held in them.
        /// </summary>
        public double? BlockNumber { get; set; }
        public double? SectionNumber { get; set; }
        public double? LotNumber { get; set; }
        public double? TownshipNumber { get; set; }
        public string TownshipDirection { get; set; }
        public string SurveyName { get; set; }
        public string AbstractName { get; set; }
        /// <summary>
        /// The creator and last modifier are each kept twice, as text (CreateBy, LastModifyBy) and
        /// as an id (CreateById, LastModifyById), in separate columns set independently.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public string League { get; set; }
        public string Labor { get; set; }
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}

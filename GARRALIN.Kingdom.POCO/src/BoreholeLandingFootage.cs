/*
 * Holds one landing footage row of a borehole: footage distances with their directions and
 * references, an optional well location id, the required BoreholeId with its Borehole object, and
 * creation and change stamps kept both as text and as ids.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the BoreholeLandingFootage table.
    /// </summary>
    public partial class BoreholeLandingFootage : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int? WellLocationId { get; set; }
        public int BoreholeId { get; set; }
        /// <summary>
        /// The location properties end in an underscore. The footages are nullable doubles, the
        /// directions and references are free text, and none of them is checked here.
        /// </summary>
        public double? NorthSouthFootage_ { get; set; }
        public string NorthSouthDirection_ { get; set; }
        public double? EastWestFootage_ { get; set; }
        public string EastWestDirection_ { get; set; }
        public string FootageReference_ { get; set; }
        /// <summary>
        /// CreateBy and LastModifyBy hold text beside the nullable CreateById and LastModifyById,
        /// and nothing keeps each pair in step.
        /// </summary>
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
        public int? FootageType_ { get; set; }
        public string SectionCornerReference_ { get; set; }
        public string QuarterCallReference_ { get; set; }
        public string LineDirection_ { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}

/*
 * Holds one borehole's TWellNEandOhio location row for Entity Framework, with navigations to its
 * county, state and borehole. Only BoreholeId and WellLocationId are non-nullable, so every other
 * column may be absent when a row is read.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;

    /// <summary>
    /// The TWellNEandOhio location row as seen from its borehole: the same columns plus the borehole key.
    /// </summary>
    public partial class BoreholeNEandOhio : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int BoreholeId { get; set; }
        public int WellLocationId { get; set; }
        public string Township { get; set; }
        public int? InternalLotOrSectionIndicator { get; set; }
        public string LotOrSectionNumber { get; set; }
        public string QuadrangeName { get; set; }
        public double? ReferenceLatitude { get; set; }
        public double? ReferenceLongitude { get; set; }
        /// <summary>
        /// StateId and CountyId are nullable, so the State and County navigations can be null even
        /// on a row whose Borehole is set.
        /// </summary>
        public int? StateId { get; set; }
        public int? CountyId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual County County { get; set; }
        public virtual State State { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}

namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;

    /// <summary>
    /// The TWellFootage location row as seen from its borehole: the same columns plus the borehole key.
    /// </summary>
    public partial class BoreholeFootage : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int BoreholeId { get; set; }
        public int? WellLocationId { get; set; }
        public double? NorthSouthFootage { get; set; }
        public string NorthSouthDirection { get; set; }
        public double? EastWestFootage { get; set; }
        public string EastWestDirection { get; set; }
        public string FootageReference { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
        public int? FootageType { get; set; }
        public string SectionCornerReference { get; set; }
        public string QuarterCallReference { get; set; }
        public string LineDirection { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}

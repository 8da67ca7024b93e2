namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;

    /// <summary>
    /// The TWellOffshore location row as seen from its well: the same columns plus the well key.
    /// </summary>
    public partial class WellOffshore : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int WellId { get; set; }
        public int? WellLocationId { get; set; }
        public string OCSNumber { get; set; }
        public string BlockNumber { get; set; }
        public string AreaName { get; set; }
        public string UTMQuadrant { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
        public virtual Well Well { get; set; }
    }
}

/*
 * Holds one remark on a borehole: a Summary text, a ParentIID string, the required BoreholeId with
 * its Borehole object, and nullable creation and change stamps.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the BoreholeRemark table.
    /// </summary>
    public partial class BoreholeRemark : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int BoreholeId { get; set; }
        public string ParentIID { get; set; }
        public string Summary { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        /// <summary>
        /// Borehole and BoreholeId are separate properties, so setting one leaves the other
        /// unchanged.
        /// </summary>
        public virtual Borehole Borehole { get; set; }
    }
}

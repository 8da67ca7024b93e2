/*
 * Records a well or borehole location, flagged as bottom or not, with audit columns.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellLocation table.
    /// </summary>
    public partial class WellLocation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Both ids are nullable, so a row may name a well, a borehole, or neither.
        /// </summary>
        public int? WellId { get; set; }
        public int? BoreholeId { get; set; }
        public string IsBottomLocation { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
    }
}

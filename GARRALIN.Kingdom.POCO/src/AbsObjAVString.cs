/*
 * Holds one AbsObjAVString row: a string value, AValue, keyed by the header and attribute ids,
 * with nullable creation and last-change stamps.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the AbsObjAVString table.
    /// </summary>
    public partial class AbsObjAVString : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Both ids are non-nullable ints, so a new object carries 0 in each until they are set.
        /// </summary>
        public int AbsObjHeaderId { get; set; }
        public int AbsObjAttribId { get; set; }
        public string AValue { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
    }
}

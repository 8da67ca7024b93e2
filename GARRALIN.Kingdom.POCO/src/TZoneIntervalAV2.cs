/*
 * Holds one attribute value of a zone interval: required interval, attribute definition and owning
 * author ids, an optional zone id, and the value with comments and a quality code.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the TZoneIntervalAV2 table.
    /// </summary>
    public partial class TZoneIntervalAV2 : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int ZoneIntervalId { get; set; }
        public int OwningAuthorId { get; set; }
        public int? ZoneId { get; set; }
        public int ZoneAttribDefId { get; set; }
        /// <summary>
        /// A value may be numeric, text or a date, each in its own nullable column; the class does
        /// not say which one is filled.
        /// </summary>
        public double? AttrValue { get; set; }
        public string TextValue { get; set; }
        public DateTime? DateValue { get; set; }
        public string Comments { get; set; }
        public string QualityCodeMarker { get; set; }
        public DateTime? CreateDate { get; set; }
        public string CreateBy { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public int? CreateById { get; set; }
        public int? LastModifyById { get; set; }
    }
}

/*
 * Stores one text value for an interval attribute on an interval record, keyed by both ids, with
 * nullable create and modify audit fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class IntervalTextValue : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public IntervalTextValue()
        {
        }
        public int IntervalAttributeId { get; set; }
        public int IntervalRecordId { get; set; }
        /// <summary>
        /// A fresh instance leaves this string null until it is set.
        /// </summary>
        public string Value { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }

        public virtual IntervalRecord IntervalRecord { get; set; }
        public virtual IntervalAttribute IntervalAttribute { get; set; }
    }
}

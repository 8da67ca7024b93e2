/*
 * Stores one date-time value for an interval attribute on an interval record, keyed by both ids,
 * with nullable create and modify audit fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class IntervalTimeValue : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public IntervalTimeValue()
        {
        }

        public int IntervalAttributeId { get; set; }
        public int IntervalRecordId { get; set; }
        /// <summary>
        /// This DateTime is not nullable, so an unset instance holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime Value { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }

        public virtual IntervalRecord IntervalRecord { get; set; }
        public virtual IntervalAttribute IntervalAttribute { get; set; }

    }
}

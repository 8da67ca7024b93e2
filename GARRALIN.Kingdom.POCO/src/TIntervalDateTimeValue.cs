/*
 * Holds one DateTime value for an interval record, keyed by the interval attribute id and the
 * record id, plus audit fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TIntervalDateTimeValue : KingdomPocoEntityBase, IKingdomPocoEntity
    {

        /// <summary>
        /// Both ids are non-nullable ints, so an unset key reads as 0 rather than null.
        /// </summary>
        public int IntervalAttributeId { get; set; }
        public int IntervalRecordId { get; set; }
        public System.DateTime Value { get; set; }

        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

    }
}

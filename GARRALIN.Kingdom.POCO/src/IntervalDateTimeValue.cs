/*
 * Stores one date-time value for an interval record under an interval attribute, found by the pair
 * IntervalRecordId and IntervalAttributeId. Value is non-nullable and reads DateTime.MinValue if
 * never assigned. Each id is kept apart from its reference.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class IntervalDateTimeValue : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public IntervalDateTimeValue()
        {
        }

        public int IntervalAttributeId { get; set; }

        public int IntervalRecordId { get; set; }

        public System.DateTime Value { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.IntervalRecord IntervalRecord { get; set; }

        public virtual POCO.IntervalAttribute IntervalAttribute { get; set; }

    }
}

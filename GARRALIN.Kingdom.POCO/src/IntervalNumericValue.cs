/*
 * Stores one double for an interval record under an interval attribute, keyed by
 * IntervalAttributeId and IntervalRecordId. Value reads 0 when unset, which cannot be told apart
 * from a real zero. Each id is set separately from its navigation reference.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class IntervalNumericValue : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public IntervalNumericValue()
        {
        }

        public int IntervalAttributeId { get; set; }

        public int IntervalRecordId { get; set; }

        public double Value { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.IntervalAttribute IntervalAttribute { get; set; }

        public virtual POCO.IntervalRecord IntervalRecord { get; set; }

    }
}

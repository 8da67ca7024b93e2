/*
 * Marks a depth span in a borehole for one interval name and holds the values recorded over that
 * span. The values are split into numeric, text, time and date-time sets that start empty. Each
 * value also names an interval attribute, which keeps a set of the same value type. Adding a value
 * to one of those sets does not add it to the other.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class IntervalRecord : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public IntervalRecord()
        {
			IntervalNumericValues = new System.Collections.Generic.HashSet<POCO.IntervalNumericValue>();
			IntervalTextValues = new System.Collections.Generic.HashSet<POCO.IntervalTextValue>();
			IntervalTimeValues = new System.Collections.Generic.HashSet<POCO.IntervalTimeValue>();
			IntervalDateTimeValues = new System.Collections.Generic.HashSet<POCO.IntervalDateTimeValue>();
        }

        public int IntervalNameId { get; set; }

        public int BoreholeId { get; set; }

        /// <summary>
        /// StartDepth and EndDepth are required doubles with no check on order. A span may
        /// therefore be entered top-down or reversed, and both depths read 0 if unset.
        /// </summary>
        public double StartDepth { get; set; }

        public double EndDepth { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.IntervalName IntervalName { get; set; }

        public virtual POCO.Borehole Borehole { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalNumericValue> IntervalNumericValues { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalTextValue> IntervalTextValues { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalTimeValue> IntervalTimeValues { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalDateTimeValue> IntervalDateTimeValues { get; set; }

    }
}

/*
 * Defines one attribute of an interval name, with a column index and a variant type code, and
 * holds the values recorded for it. Values are split by kind into numeric, text, time and
 * date-time sets. Each value also names an interval record, so one value sits where a record meets
 * an attribute. The constructor creates all six collections empty, including the rule groups and
 * display attributes.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class IntervalAttribute : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public IntervalAttribute()
        {
			IntervalNumericValues = new System.Collections.Generic.HashSet<POCO.IntervalNumericValue>();
			IntervalTextValues = new System.Collections.Generic.HashSet<POCO.IntervalTextValue>();
			IntervalTimeValues = new System.Collections.Generic.HashSet<POCO.IntervalTimeValue>();
			IntervalDateTimeValues = new System.Collections.Generic.HashSet<POCO.IntervalDateTimeValue>();
			IntervalRuleGroups = new System.Collections.Generic.HashSet<POCO.IntervalRuleGroup>();
			DisplayAttributes = new System.Collections.Generic.HashSet<POCO.DisplayAttribute>();
        }

        public int IntervalNameId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// This is an int code with no checks here. Nothing in this class makes values land in the
        /// matching typed set, so a caller must pick the set itself.
        /// </summary>
        public int VariantType { get; set; }

        public int ColumnIndex { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.IntervalName IntervalName { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalNumericValue> IntervalNumericValues { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalTextValue> IntervalTextValues { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalTimeValue> IntervalTimeValues { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalDateTimeValue> IntervalDateTimeValues { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalRuleGroup> IntervalRuleGroups { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.DisplayAttribute> DisplayAttributes { get; set; }

    }
}

/*
 * Names a set of interval data and holds both its records, each a depth span in a borehole, and
 * its attribute definitions. The two collections start empty and are filled separately. The values
 * themselves hang off records and attributes, not off this class.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class IntervalName : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public IntervalName()
        {
			IntervalRecords = new System.Collections.Generic.HashSet<POCO.IntervalRecord>();
			IntervalAttributes = new System.Collections.Generic.HashSet<POCO.IntervalAttribute>();
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalRecord> IntervalRecords { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.IntervalAttribute> IntervalAttributes { get; set; }

    }
}

/*
 * A named composite log that groups its attributes, with the attribute set created empty so a new
 * name can take attributes at once.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompositeLogName : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompositeLogName()
        {
            // The public setter can still replace this set, including with null.
            this.CompositeLogAttributes = new HashSet<CompositeLogAttribute>();
        }

         #region IKingdomPocoEntity

        public string Name { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual ICollection<CompositeLogAttribute> CompositeLogAttributes { get; set; }
    }
}

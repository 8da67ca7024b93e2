/*
 * A named country record with audit fields and the wells that refer to it. The constructor fills
 * Wells with an empty set, so Count is 0 on a new instance instead of the property being null.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    public class Country : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public Country()
        {
            this.Wells = new HashSet<Well>();
        }
    
        public string Name { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public virtual ICollection<Well> Wells { get; set; }
    }
}

/*
 * Entity for the name of a picked interval, with abbreviation, description and owning author. It
 * gathers the intervals that use it and their display info, and both collections start as empty
 * sets.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class PickedIntervalName : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public PickedIntervalName()
        {
            this.PickedIntervals = new HashSet<PickedInterval>();
            // The collection property is named DisplayInfoCollection, not a plural of DisplayInfo.
            this.DisplayInfoCollection = new HashSet<DisplayInfo>();
        }

        public string Name { get; set; }
        public string Abbreviation { get; set; }
        public string Description { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ICollection<PickedInterval> PickedIntervals { get; set; }
        public virtual ICollection<DisplayInfo> DisplayInfoCollection { get; set; }
    }
}

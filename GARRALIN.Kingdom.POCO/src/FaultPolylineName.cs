/*
 * Holds one named fault polyline with its abbreviation, description and owning author. It collects
 * the polylines that use the name and their display info, and the constructor creates both
 * collections empty.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class FaultPolylineName : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public FaultPolylineName()
        {
            // Both sets start empty and non-null, so new names can take polylines and display info
            // straight away.
            this.FaultPolyline = new HashSet<FaultPolyline>();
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
    
        /// <summary>
        /// The property is singular in name but holds a collection of every FaultPolyline linked to
        /// this name.
        /// </summary>
        public virtual ICollection<FaultPolyline> FaultPolyline { get; set; }
        public virtual ICollection<DisplayInfo> DisplayInfoCollection { get; set; }
    }
}

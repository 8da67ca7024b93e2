/*
 * Holds a named group of fault polylines along with its setting records, plus authorship and audit
 * fields. The constructor fills both collections with empty HashSets, so a new instance can be
 * added to without null checks. Nothing here keeps the ids, dates or collections in step with each
 * other.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class FaultPolylineSubSet : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public FaultPolylineSubSet()
        {
			FaultPolylines = new System.Collections.Generic.HashSet<POCO.FaultPolyline>();
			FaultPolylineSubSetSettings = new System.Collections.Generic.HashSet<POCO.FaultPolylineSubSetSetting>();
        }

        public string Name { get; set; }

        public string Abbreviation { get; set; }

        public string Description { get; set; }

        public int OwningAuthorId { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.FaultPolyline> FaultPolylines { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.FaultPolylineSubSetSetting> FaultPolylineSubSetSettings { get; set; }

    }
}

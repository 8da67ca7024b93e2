/*
 * Holds display settings, a colour index and a visibility value, for an object identified by
 * parent and owner ids, with references to six kinds of related records.
 */
namespace GARRALIN.Kingdom.POCO
{
    using System;
    using GARRALIN.Kingdom.POCO.Interfaces;

    public class DisplayInfo : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DisplayInfo()
        {
        }
    
        public Nullable<int> ColorIndexInternal { get; set; }
        public Nullable<int> Visibility { get; set; }
        public string ParentIid { get; set; }
        /// <summary>
        /// ParentId, OwningAuthorId and AbsObjId are non-nullable ints, so each is 0 on a new
        /// instance. ParentIid is a separate string that nothing here relates to ParentId.
        /// </summary>
        public int ParentId { get; set; }
        public int OwningAuthorId { get; set; }
        public int AbsObjId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        /// <summary>
        /// Each reference is virtual and may be null, and this class does not require that any
        /// particular one of them is set.
        /// </summary>
        public virtual PickedIntervalName PickedIntervalName { get; set; }
        public virtual FaultPolylineName FaultPolylineName { get; set; }
        public virtual AuthoredName AuthoredName { get; set; }
        public virtual BaseManagerObject BaseManagerObject { get; set; }
        public virtual CompositeLogAttribute CompositeLogAttribute { get; set; }
        public virtual Geobody Geobody { get; set; }
    }
}

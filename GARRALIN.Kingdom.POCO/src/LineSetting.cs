/*
 * Entity for line display settings (nullable colour index, thickness and type) of a parent. The
 * parent is named by both ParentId and ParentIId, and a FaultPolyline navigation is attached.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class LineSetting : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public LineSetting()
        {
        }
    
        public int ParentId { get; set; }
        public string ParentIId { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<int> LineColorIndex { get; set; }
        public Nullable<int> LineThickness { get; set; }
        public Nullable<int> LineType { get; set; }
    
        public virtual FaultPolyline FaultPolyline { get; set; }
    }
}

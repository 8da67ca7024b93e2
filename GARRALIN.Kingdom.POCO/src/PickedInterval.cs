/*
 * Entity for one picked depth interval in a borehole. It has start and end depths, a required
 * interval name, an optional source, an owning author and audit fields, with navigations to the
 * borehole, name and source.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class PickedInterval : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public PickedInterval()
        {
        }
    
        /// <summary>
        /// StartDepth and EndDepth are separate nullable values; the class does not relate or order
        /// them.
        /// </summary>
        public Nullable<double> StartDepth { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// BoreholeId and PickedIntervalNameId are required ints, while SourceId may be null.
        /// </summary>
        public int BoreholeId { get; set; }
        public int PickedIntervalNameId { get; set; }
        public string Description { get; set; }
        public Nullable<int> SourceId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual Borehole Borehole { get; set; }
        public virtual PickedIntervalName PickedIntervalName { get; set; }
        public virtual Source Source { get; set; }
    }
}

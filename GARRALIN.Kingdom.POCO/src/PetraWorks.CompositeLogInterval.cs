/*
 * A depth interval on one borehole that applies a composite log attribute, with optional quality,
 * source and description and a required owning author. The constructor initialises nothing, since
 * there are no child sets.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompositeLogInterval : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompositeLogInterval()
        { }

        #region IKingdomPocoEntity

        /// <summary>
        /// The three required ids default to 0 on a new instance, and none is checked against the
        /// linked objects below.
        /// </summary>
        public int BoreholeId { get; set; }
        public int CompositeLogAttributeId { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> QualityId { get; set; }
        public Nullable<int> SourceId { get; set; }
        public string Description { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual Borehole Borehole { get; set; }
        public virtual CompositeLogAttribute CompositeLogAttribute { get; set; }
        public virtual Quality Quality { get; set; }
        public virtual Source Source { get; set; }
    }
}

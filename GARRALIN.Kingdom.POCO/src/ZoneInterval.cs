/*
 * Records one depth range, StartDepth to EndDepth, where a zone occurs in a borehole, keyed by
 * BoreholeId and ZoneId with matching navigation references; either depth may be null. Attribute
 * values for the interval sit in float, date and text collections whose items refer back by
 * ZoneIntervalId.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class ZoneInterval : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Starts the three value collections empty so values can be added to a new interval at
        /// once.
        /// </summary>
        public ZoneInterval()
        {
            ZoneAttributeFloats = new HashSet<ZoneAttributeFloat>();
            ZoneAttributeDates = new HashSet<ZoneAttributeDate>();
            ZoneAttributeTexts = new HashSet<ZoneAttributeText>();
        }

        public int BoreholeId { get; set; }

        public double? StartDepth { get; set; }

        public double? EndDepth { get; set; }

        public int ZoneId { get; set; }

        public int OwningAuthorId { get; set; }

        public int? LoadFormat { get; set; }

        public int? CreateById { get; set; }

        public DateTime? CreateDate { get; set; }

        public int? LastModifyById { get; set; }

        public DateTime? LastModifyDate { get; set; }

        public virtual ICollection<ZoneAttributeFloat> ZoneAttributeFloats { get; set; }

        public virtual ICollection<ZoneAttributeDate> ZoneAttributeDates { get; set; }

        public virtual ICollection<ZoneAttributeText> ZoneAttributeTexts { get; set; }

        public virtual Zone Zone { get; set; }

        public virtual Borehole Borehole { get; set; }
    }
}

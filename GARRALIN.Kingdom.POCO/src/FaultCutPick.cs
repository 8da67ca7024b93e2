/*
 * Holds one fault cut pick, a single fault cut named by FaultCutNameId and seen in the borehole
 * named by BoreholeId. It records optional depth, throw, dip and azimuth values.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class FaultCutPick : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public FaultCutPick()
        {
        }

        public Nullable<double> Depth { get; set; }
        public int OwningAuthorId { get; set; }
        public Nullable<double> Throw { get; set; }
        /// <summary>
        /// Both keys are required ints and sit beside the FaultCutName and Borehole navigation
        /// properties, which nothing here keeps matched.
        /// </summary>
        public int BoreholeId { get; set; }
        public int FaultCutNameId { get; set; }
        public Nullable<int> SourceId { get; set; }
        public Nullable<double> Dip { get; set; }
        public Nullable<double> Azimuth { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        /// <summary>
        /// Creators and modifiers are stored both as text and as nullable ids, and nothing here
        /// keeps each pair consistent.
        /// </summary>
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
    
        public virtual FaultCutName FaultCutName { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}

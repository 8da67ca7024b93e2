/*
 * Pairs a source datum code with a target datum code and owns a set of DatumShiftDetail entries,
 * which the constructor starts empty.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    public class DatumShift : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DatumShift()
        {
            this.InternalDatumShiftDetails = new HashSet<DatumShiftDetail>();
        }
    
        /// <summary>
        /// Both codes are free text; nothing here validates them or checks that the source and
        /// target differ.
        /// </summary>
        public string SourceDatumGCCode { get; set; }
        public string TargetDatumGCCode { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public virtual ICollection<DatumShiftDetail> InternalDatumShiftDetails { get; set; }
    }
}

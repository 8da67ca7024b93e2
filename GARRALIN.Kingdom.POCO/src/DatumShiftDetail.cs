/*
 * One entry of a DatumShift, held by both DatumShiftId and the DatumShift reference, with a shift
 * code in two code systems and a Reverse value.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;

    public class DatumShiftDetail : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DatumShiftDetail()
        {
        }
    
        public int DatumShiftId { get; set; }
        public string GCCodeShift { get; set; }
        public string EPSGCodeShift { get; set; }
        /// <summary>
        /// Reverse is a string, not a bool, so readers must compare whatever text writers stored in
        /// it.
        /// </summary>
        public string Reverse { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public virtual DatumShift DatumShift { get; set; }
    }
}

/*
 * Carries one descriptive observation over a depth interval of a core sample, with lookups to a
 * show type and a lithology type; it holds values only and runs no logic.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;

    public class CoreSampleDescription : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CoreSampleDescription()
        {
        }
    
        /// <summary>
        /// This id defaults to 0 on a new instance. It and the CoreSampleAnalysis reference are
        /// independent properties, so setting one does not update the other.
        /// </summary>
        public int CoreSampleAnalysisId { get; set; }
        public string Notes { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// Thickness is stored, not derived: nothing here computes it from StartDepth and EndDepth,
        /// so a value of 10 is kept even if the depths are 100 and 105.
        /// </summary>
        public Nullable<double> Thickness { get; set; }
        public Nullable<int> ShowTypeId { get; set; }
        public Nullable<double> ShowLength { get; set; }
        public Nullable<double> PorosityLength { get; set; }
        public string PorosityQuality { get; set; }
        public Nullable<double> DipAngle { get; set; }
        public Nullable<int> LithologyTypeId { get; set; }
        public string LithologyDescription { get; set; }
        public string AveragePorosityType { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public virtual CoreSampleAnalysis CoreSampleAnalysis { get; set; }
        public virtual ShowType ShowType { get; set; }
        public virtual LithologyType LithologyType { get; set; }
    }
}

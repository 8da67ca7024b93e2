/*
 * Holds one treatment record tied by id to a test, with treatment and proppant amounts, units,
 * rates and pressures. All members are plain auto-properties on a KingdomPocoEntityBase subclass.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestTreatment : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestTreatment()
        {
        }
        
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        public Nullable<int> TestOfInitialPotentialOrProductionId { get; set; }
        public Nullable<int> TreatmentNumber { get; set; }
        public String TreatmentType { get; set; }
        /// <summary>
        /// Amounts and units are kept apart: TreatmentAmount and ProppantAmount are numbers while
        /// TreatmentUnit and ProppantUnit are free text. No unit conversion or validation happens
        /// here.
        /// </summary>
        public Nullable<Double> TreatmentAmount { get; set; }
        public String TreatmentUnit { get; set; }
        public Nullable<Double> InjectionRate { get; set; }
        /// <summary>
        /// StageNumber is a double, unlike the int TreatmentNumber, so fractional values such as
        /// 2.5 are accepted.
        /// </summary>
        public Nullable<Double> StageNumber { get; set; }
        public Nullable<Double> FormationBreakdownPressure { get; set; }
        public Nullable<Double> ProppantAmount { get; set; }
        public String ProppantUnit { get; set; }
        public Nullable<int> ProppantTypeId { get; set; }
        public String ProppantAgent { get; set; }
        public String Comment { get; set; }
        public Nullable<DateTime> StartDate { get; set; }
        public Nullable<DateTime> EndDate { get; set; }
        public String Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}

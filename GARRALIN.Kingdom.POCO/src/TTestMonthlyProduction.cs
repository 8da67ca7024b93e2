/*
 * Stores one monthly production test row, with volumes, pressures, ratios and gravities under a
 * production test header. All members are plain auto-properties on a KingdomPocoEntityBase
 * subclass, and the class has no logic.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestMonthlyProduction : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestMonthlyProduction()
        {
        }
        
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        /// <summary>
        /// ProductionTestHeaderId is non-nullable, so it reads 0 until it is set.
        /// </summary>
        public int ProductionTestHeaderId { get; set; }
        public String ProducingType { get; set; }
        public Nullable<Double> OilVolume { get; set; }
        public Nullable<Double> GasVolume { get; set; }
        public Nullable<Double> WaterVolume { get; set; }
        public Nullable<Double> FlowingTubingPressure { get; set; }
        public Nullable<Double> FinalShutInPressure { get; set; }
        public String TopChokeSizeInString { get; set; }
        public Nullable<Double> BswPercent { get; set; }
        /// <summary>
        /// GasOilRatio is stored, not computed from GasVolume and OilVolume, so the three values
        /// can disagree if only some of them are updated.
        /// </summary>
        public Nullable<Double> GasOilRatio { get; set; }
        public Nullable<Double> GasGravity { get; set; }
        public Nullable<Double> OilGravity { get; set; }
        /// <summary>
        /// TimeOnTest is a DateTime? and not a number, unlike the double duration fields such as
        /// TestDuration in the other test classes.
        /// </summary>
        public Nullable<DateTime> TimeOnTest { get; set; }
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

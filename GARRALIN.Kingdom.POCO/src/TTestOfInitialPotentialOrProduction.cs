/*
 * Holds one initial potential or production test result, with volumes, rates, pressures, choke
 * size and temperature. All members are plain auto-properties on a KingdomPocoEntityBase subclass,
 * with no calculation.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestOfInitialPotentialOrProduction : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestOfInitialPotentialOrProduction()
        {
        }
        
        public Nullable<int> BoreholeId { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        /// <summary>
        /// TestHeaderId is a plain int while BoreholeId is nullable. A record can therefore omit
        /// the borehole, but it always has a header id, which is 0 if never set.
        /// </summary>
        public int TestHeaderId { get; set; }
        public Nullable<int> ProductionTypeId { get; set; }
        public Nullable<Double> OilVolume { get; set; }
        /// <summary>
        /// Each rate is text while its volume is a double. OilRate, GasRate and WaterRate are not
        /// parsed here or checked against OilVolume, GasVolume and WaterVolume.
        /// </summary>
        public String OilRate { get; set; }
        public Nullable<Double> GasVolume { get; set; }
        public String GasRate { get; set; }
        public Nullable<Double> WaterVolume { get; set; }
        public String WaterRate { get; set; }
        public Nullable<Double> FlowingTubingPressure { get; set; }
        public Nullable<Double> BottomHolePressure { get; set; }
        public Nullable<Double> TopChokeSize { get; set; }
        public Nullable<Double> BottomHoleTemperature { get; set; }
        public Nullable<Double> TestDuration { get; set; }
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

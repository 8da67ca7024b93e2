/*
 * Records one production reading for a borehole under a production test header: producing type as
 * text, oil, gas and water volumes, tubing and shut-in pressures, choke, BS&W percent, gas-oil
 * ratio, gas and oil gravity, time on test, notes and dates. Its header link is both an id and a
 * navigation property, while the borehole is held by id only.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestMonthlyProduction : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestMonthlyProduction()
        {

        }
    
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// ProducingType is free text here, whereas TestProduction links a ProductionType by id.
        /// </summary>
        public string ProducingType { get; set; }
        public Nullable<double> OilVolume { get; set; }
        public Nullable<double> GasVolume { get; set; }
        public Nullable<double> WaterVolume { get; set; }
        public Nullable<double> FlowingTubingPressure { get; set; }
        public Nullable<double> FinalShutInPressure { get; set; }
        public Nullable<double> TopChokeSize { get; set; }
        /// <summary>
        /// BswPercent and GasOilRatio are stored as given; the class does not derive them from the
        /// volumes.
        /// </summary>
        public Nullable<double> BswPercent { get; set; }
        public Nullable<double> GasOilRatio { get; set; }
        public Nullable<double> GasGravity { get; set; }
        public Nullable<double> OilGravity { get; set; }
        /// <summary>
        /// TimeOnTest is a nullable DateTime, not a TimeSpan, so it holds a point in time rather
        /// than a duration.
        /// </summary>
        public Nullable<System.DateTime> TimeOnTest { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public int ProductionTestHeaderId { get; set; }
        public int BoreholeId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ProductionTestHeader ProductionTestHeader { get; set; }
    }
}

/*
 * Holds one formation test record with hydrostatic, flowing and shut-in pressures, times, cushion
 * details and depth and date ranges. All members are plain auto-properties on a
 * KingdomPocoEntityBase subclass, with no calculation or validation.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestFormation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestFormation()
        {
        }
        
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        /// <summary>
        /// TestHeaderId is a plain int, so a new instance has TestHeaderId 0 until it is assigned.
        /// Every other numeric field here is nullable and starts null.
        /// </summary>
        public int TestHeaderId { get; set; }
        public Nullable<Double> InitialHydrostaticPressure { get; set; }
        public Nullable<Double> FinalHydrostaticPressure { get; set; }
        public Nullable<Double> TopChokeSize { get; set; }
        public Nullable<Double> BottomHoleTemperature { get; set; }
        /// <summary>
        /// CushionAmount is numeric while CushionType is free text. They are separate properties,
        /// and nothing checks that one is set when the other is.
        /// </summary>
        public Nullable<Double> CushionAmount { get; set; }
        public String CushionType { get; set; }
        public Nullable<Double> OilGravity { get; set; }
        public Nullable<Double> InitialFlowingPressure { get; set; }
        public Nullable<Double> FinalFlowingPressure { get; set; }
        public Nullable<Double> InitalShutInPressure { get; set; }
        public Nullable<Double> FinalShutInPressure { get; set; }
        public Nullable<double> FinalOpenTime { get; set; }
        public Nullable<double> FinalShutInTime { get; set; }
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

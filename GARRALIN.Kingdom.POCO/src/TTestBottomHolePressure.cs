/*
 * Stores one pressure observation under a formation test header, with pressure, depth, temperature
 * and timing values. All members are plain auto-properties on a KingdomPocoEntityBase subclass,
 * and the class has no logic of its own.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestBottomHolePressure : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestBottomHolePressure()
        {
        }
        
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        /// <summary>
        /// FormationTestHeaderId is not nullable, so an unset header id reads as 0 rather than null
        /// and cannot be told apart from a real id of 0.
        /// </summary>
        public int FormationTestHeaderId { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        public Nullable<int> BHPressureObservationNumber { get; set; }
        public Nullable<Double> StaticBHPressure { get; set; }
        public Nullable<Double> TimeOnBottom { get; set; }
        /// <summary>
        /// CorrectedBHPressure is stored beside StaticBHPressure with no link between them. Nothing
        /// here derives the corrected value from the static one, the gradient or the datum.
        /// </summary>
        public Nullable<Double> CorrectedBHPressure { get; set; }
        public Nullable<Double> PackerDepth { get; set; }
        public Nullable<Double> SeaLevelDatum { get; set; }
        public Nullable<Double> Temperature { get; set; }
        public Nullable<Double> TubingSize { get; set; }
        public Nullable<DateTime> ShutInTime { get; set; }
        public Nullable<Double> PressureGradient { get; set; }
        public Nullable<Double> WellheadPressure { get; set; }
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

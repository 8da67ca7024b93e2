/*
 * Records one bottom-hole pressure observation from a formation test: depth interval, observation
 * numbers, static and corrected pressures, temperature, tubing size, shut-in time, gradient,
 * wellhead pressure, notes and dates. It points to its parent header both by FormationTestHeaderId
 * and by the FormationTestHeader navigation property, and to a borehole by id only.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestBottomHolePressure : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestBottomHolePressure()
        {
            
        }
    
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        public Nullable<int> BHPressureObservationNumber { get; set; }
        public Nullable<double> StaticBHPressure { get; set; }
        public Nullable<double> TimeOnBottom { get; set; }
        public Nullable<double> CorrectedBHPressure { get; set; }
        public Nullable<double> PackerDepth { get; set; }
        public Nullable<double> SeaLevelDatum { get; set; }
        public Nullable<double> Temperature { get; set; }
        public Nullable<double> TubingSize { get; set; }
        public Nullable<System.DateTime> ShutInTime { get; set; }
        public Nullable<double> PressureGradient { get; set; }
        public Nullable<double> WellheadPressure { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// FormationTestHeaderId and BoreholeId are non-nullable ints, so a new instance holds 0 in
        /// both until assigned, while the measurements are nullable and an absent reading stays
        /// null instead of 0.
        /// </summary>
        public int FormationTestHeaderId { get; set; }
        public int BoreholeId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        /// <summary>
        /// Virtual, so a derived type can override how the header is reached; the class itself does
        /// not keep this in step with FormationTestHeaderId.
        /// </summary>
        public virtual FormationTestHeader FormationTestHeader { get; set; }
    }
}

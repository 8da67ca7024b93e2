/*
 * Records one surface pressure observation from a formation test: well and reservoir datum depths,
 * initial reservoir pressure, shut-in and flowing tubing and casing pressures, notes and dates. It
 * belongs to a FormationTestHeader by id and navigation property, refers to a borehole by id only,
 * and owns a collection of TestAof records.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestSurfacePressure : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// TestAofs starts as an empty HashSet, so a new observation can take AOF records without
        /// first creating the collection.
        /// </summary>
        public TestSurfacePressure()
        {
            this.TestAofs = new HashSet<TestAof>();
        }
    
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        public Nullable<double> WellDatumDepth { get; set; }
        public Nullable<double> ReservoirDatumDepth { get; set; }
        public Nullable<double> InitialReservoirPressure { get; set; }
        public Nullable<double> WellheadShutInTubingPressure { get; set; }
        public Nullable<double> WellheadShutInCasingPressure { get; set; }
        public Nullable<double> FlowingTubingPressure { get; set; }
        public Nullable<double> FlowingCasingPressure { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// Both keys are non-nullable ints, so an unassigned instance reads 0 for each, while every
        /// pressure is nullable and stays null when not given.
        /// </summary>
        public int FormationTestHeaderId { get; set; }
        public int BoreholeId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual FormationTestHeader FormationTestHeader { get; set; }
        public virtual ICollection<TestAof> TestAofs { get; set; }
    }
}

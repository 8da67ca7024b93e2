/*
 * Records one initial potential test over a depth interval: oil, gas and water volumes with their
 * rates, tubing and bottom-hole pressures, choke, temperature, duration, notes and dates. It
 * belongs to a ProductionTestHeader, may name a ProductionType, and owns perforation and treatment
 * children that point back through TestInitialPotentialId. Its fields match TestProduction one for
 * one, while the two types hold separate child classes.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestInitialPotential : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Children start as empty HashSets, so a fresh instance can take perforations and
        /// treatments without first creating the collections.
        /// </summary>
        public TestInitialPotential()
        {
            this.TestInitialPotentialPerforations = new HashSet<TestInitialPotentialPerforation>();
            this.TestInitialPotentialTreatments = new HashSet<TestInitialPotentialTreatment>();
        }
    
        public int BoreholeId { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public int ProductionTestHeaderId { get; set; }
        /// <summary>
        /// ProductionTypeId is nullable while ProductionTestHeaderId is not, so a test may lack a
        /// production type but an unset header id reads 0.
        /// </summary>
        public Nullable<int> ProductionTypeId { get; set; }
        public Nullable<double> OilVolume { get; set; }
        /// <summary>
        /// Rates are strings while volumes are doubles, so a rate is kept as entered and no
        /// arithmetic on it happens in this class.
        /// </summary>
        public string OilRate { get; set; }
        public Nullable<double> GasVolume { get; set; }
        public string GasRate { get; set; }
        public Nullable<double> WaterVolume { get; set; }
        public string WaterRate { get; set; }
        public Nullable<double> FlowingTubingPressure { get; set; }
        public Nullable<double> BottomHolePressure { get; set; }
        public Nullable<double> TopChokeSize { get; set; }
        public Nullable<double> BottomHoleTemperature { get; set; }
        public Nullable<double> TestDuration { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ProductionTestHeader ProductionTestHeader { get; set; }
        public virtual ProductionType ProductionType { get; set; }
        public virtual ICollection<TestInitialPotentialPerforation> TestInitialPotentialPerforations { get; set; }
        public virtual ICollection<TestInitialPotentialTreatment> TestInitialPotentialTreatments { get; set; }
    }
}

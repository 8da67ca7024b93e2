/*
 * Records one production test over a depth interval: oil, gas and water volumes with rates, tubing
 * and bottom-hole pressures, choke, temperature, duration, notes and dates. It belongs to a
 * ProductionTestHeader, may name a ProductionType, and owns treatment and perforation children
 * that reach it through TestProductionId. Its fields mirror TestInitialPotential, but its children
 * are separate types.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestProduction : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Both child collections start empty, so a new production test has zero treatments and
        /// zero perforations rather than null collections.
        /// </summary>
        public TestProduction()
        {
            this.TestProductionTreatments = new HashSet<TestProductionTreatment>();
            this.TestProductionPerforations = new HashSet<TestProductionPerforation>();
        }
    
        public int BoreholeId { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// The header id is non-nullable and the type id nullable: an unset header id reads 0, an
        /// unset type stays null.
        /// </summary>
        public int ProductionTestHeaderId { get; set; }
        public Nullable<int> ProductionTypeId { get; set; }
        public Nullable<double> OilVolume { get; set; }
        /// <summary>
        /// Rates are strings beside numeric volumes, so they are kept as text and are not computed
        /// from the volumes here.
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
    
        public virtual ProductionType ProductionType { get; set; }
        public virtual ProductionTestHeader ProductionTestHeader { get; set; }
        public virtual ICollection<TestProductionTreatment> TestProductionTreatments { get; set; }
        public virtual ICollection<TestProductionPerforation> TestProductionPerforations { get; set; }
    }
}

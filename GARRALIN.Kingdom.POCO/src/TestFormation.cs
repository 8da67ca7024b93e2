/*
 * Records one formation test interval: depths, hydrostatic, flowing and shut-in pressures, choke
 * size, temperature, cushion, oil gravity, open and shut-in times, notes and dates. It belongs to
 * a FormationTestHeader through FormationTestHeaderId and owns two child collections, pipe
 * recoveries and materials-to-surface records, whose classes point back to it through
 * TestFormationId.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestFormation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Both collections start as empty HashSets, so a new test has Count 0 and children can be
        /// added at once without a null check; a caller can still assign null through the setters.
        /// </summary>
        public TestFormation()
        {
            this.TestPipeRecoveries = new HashSet<TestPipeRecovery>();
            this.TestMaterialsToSurfaces = new HashSet<TestMaterialsToSurface>();
        }
    
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// The header and borehole ids are non-nullable, so an unassigned instance reads 0 for
        /// both.
        /// </summary>
        public int FormationTestHeaderId { get; set; }
        public int BoreholeId { get; set; }
        public Nullable<double> InitialHydrostaticPressure { get; set; }
        public Nullable<double> FinalHydrostaticPressure { get; set; }
        public Nullable<double> TopChokeSize { get; set; }
        public Nullable<double> BottomHoleTemperature { get; set; }
        public Nullable<double> CushionAmount { get; set; }
        public string CushionType { get; set; }
        public Nullable<double> OilGravity { get; set; }
        public Nullable<double> InitialFlowingPressure { get; set; }
        public Nullable<double> FinalFlowingPressure { get; set; }
        public Nullable<double> InitialShutInPressure { get; set; }
        public Nullable<double> FinalShutInPressure { get; set; }
        public Nullable<double> FinalOpenTime { get; set; }
        public Nullable<double> FinalShutInTime { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual FormationTestHeader FormationTestHeader { get; set; }
        /// <summary>
        /// Typed as ICollection so any collection can be assigned; the HashSet from the constructor
        /// is only the starting value.
        /// </summary>
        public virtual ICollection<TestPipeRecovery> TestPipeRecoveries { get; set; }
        public virtual ICollection<TestMaterialsToSurface> TestMaterialsToSurfaces { get; set; }
    }
}

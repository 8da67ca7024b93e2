/*
 * Records one treatment under an initial potential test: number, type, amount and unit, injection
 * rate, stage, breakdown pressure, proppant amount, unit, type and agent, notes and dates. It
 * points to its parent through TestInitialPotentialId and may name a ProppantType through
 * ProppantTypeId; its fields match TestProductionTreatment apart from the parent key.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestInitialPotentialTreatment : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestInitialPotentialTreatment()
        {

        }
    
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public int TestInitialPotentialId { get; set; }
        public Nullable<int> TreatmentNumber { get; set; }
        public string TreatmentType { get; set; }
        public Nullable<double> TreatmentAmount { get; set; }
        /// <summary>
        /// Units are free strings beside each amount, and the class does no unit conversion.
        /// </summary>
        public string TreatmentUnit { get; set; }
        public Nullable<double> InjectionRate { get; set; }
        /// <summary>
        /// StageNumber is a nullable double while TreatmentNumber is a nullable int, so a stage
        /// value need not be a whole number.
        /// </summary>
        public Nullable<double> StageNumber { get; set; }
        public Nullable<double> FormationBreakdownPressure { get; set; }
        public Nullable<double> ProppantAmount { get; set; }
        public string ProppantUnit { get; set; }
        public Nullable<int> ProppantTypeId { get; set; }
        public string ProppantAgent { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual ProppantType ProppantType { get; set; }
        public virtual TestInitialPotential TestInitialPotential { get; set; }
    }
}

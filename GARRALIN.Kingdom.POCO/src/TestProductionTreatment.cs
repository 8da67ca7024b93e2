/*
 * Records one treatment under a production test: number, type, amount and unit, injection rate,
 * stage, breakdown pressure, proppant amount, unit, type and agent, notes and dates. It links to
 * its parent through TestProductionId and the TestProduction navigation property and may name a
 * ProppantType by ProppantTypeId.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestProductionTreatment : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestProductionTreatment()
        {

        }
    
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// Non-nullable, so a treatment not yet tied to a production test reads 0 here.
        /// </summary>
        public int TestProductionId { get; set; }
        public Nullable<int> TreatmentNumber { get; set; }
        public string TreatmentType { get; set; }
        public Nullable<double> TreatmentAmount { get; set; }
        public string TreatmentUnit { get; set; }
        public Nullable<double> InjectionRate { get; set; }
        public Nullable<double> StageNumber { get; set; }
        public Nullable<double> FormationBreakdownPressure { get; set; }
        /// <summary>
        /// Proppant amount and unit are separate fields, and ProppantAgent is free text beside the
        /// optional ProppantTypeId link.
        /// </summary>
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
        public virtual TestProduction TestProduction { get; set; }

    }
}

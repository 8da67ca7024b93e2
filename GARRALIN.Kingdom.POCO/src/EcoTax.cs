/*
 * Holds one tax for a scenario: its type as text, a required percentage, a name and a scenario
 * key. The constructor creates an empty set of time-bounded constraints that refine the tax.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoTax : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoTax()
        {
            // A new tax starts with an empty, non-null constraint set, so callers can add to it
            // directly.
            this.Constraints = new HashSet<EcoTaxConstraint>();
        }

        public string TypeText { get; set; }
        public double ValuePercent { get; set; }
        public string Name { get; set; }
        public int ScenarioId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ICollection<EcoTaxConstraint> Constraints { get; set; }
        public virtual EcoScenario Scenario { get; set; }
    }
}

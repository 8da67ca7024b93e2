/*
 * Holds one capital expense line for a scenario, with its amount, abandonment value, tax and
 * deduction types as text, and a required date. It owns two child collections, amortization and
 * depreciation schedules, each created empty by the constructor, and links back to its scenario
 * through ScenarioId and a virtual navigation property.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoCapex : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoCapex()
        {
            // Creating both sets here means a new instance never has null collections, so callers
            // can add to them at once; a HashSet keeps only one of any elements its equality
            // treats as equal.
            this.Amortizes = new HashSet<EcoCapexAmortize>();
            this.Depreciates = new HashSet<EcoCapexDepreciate>();
        }

        public string TypeText { get; set; }
        public Nullable<double> Value { get; set; }
        public Nullable<double> AbandonmentValue { get; set; }
        public string TaxTypeText { get; set; }
        public string DeductionTypeText { get; set; }
        public string Name { get; set; }
        public System.DateTime Date { get; set; }
        /// <summary>
        /// A required int key to the owning scenario, separate from the Scenario navigation
        /// property.
        /// </summary>
        public int ScenarioId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoScenario Scenario { get; set; }
        public virtual ICollection<EcoCapexAmortize> Amortizes { get; set; }
        public virtual ICollection<EcoCapexDepreciate> Depreciates { get; set; }
    }
}

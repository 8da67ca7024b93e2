/*
 * Holds one economic scenario within a case and gathers all of its inputs and outputs. It keeps a
 * well count, an interest percentage and a required case key. It owns seven child collections, one
 * each for productions, interests, prices, operating costs, capital costs, taxes and results. Each
 * child row points back through its own ScenarioId, and nothing here keeps those ids in step with
 * the collection it sits in.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoScenario : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoScenario()
        {
            // Every collection is created empty here, so a new scenario never exposes a null
            // collection; a HashSet keeps only one of any elements its equality treats as equal.
            this.ProductProductions = new HashSet<EcoProductProduction>();
            this.ProductInterests = new HashSet<EcoProductInterest>();
            this.ProductPrices = new HashSet<EcoProductPrice>();
            this.Opexes = new HashSet<EcoOpex>();
            this.Capexes = new HashSet<EcoCapex>();
            this.Taxes = new HashSet<EcoTax>();
            this.Results = new HashSet<EcoScenarioResult>();
        }

        public string Name { get; set; }
        /// <summary>
        /// Required ints and double default to 0 when unset; nothing here checks the well count
        /// against the number of productions or results.
        /// </summary>
        public int WellCount { get; set; }
        public double InterestPercent { get; set; }
        /// <summary>
        /// A required key to the owning EcoCase, set separately from the Case navigation property.
        /// </summary>
        public int CaseId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoCase Case { get; set; }
        public virtual ICollection<EcoProductProduction> ProductProductions { get; set; }
        public virtual ICollection<EcoProductInterest> ProductInterests { get; set; }
        public virtual ICollection<EcoProductPrice> ProductPrices { get; set; }
        public virtual ICollection<EcoOpex> Opexes { get; set; }
        public virtual ICollection<EcoCapex> Capexes { get; set; }
        public virtual ICollection<EcoTax> Taxes { get; set; }
        public virtual ICollection<EcoScenarioResult> Results { get; set; }
    }
}

/*
 * Holds one product's interest percentage within a scenario, with the product type as text and a
 * required scenario key beside its virtual navigation property.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoProductInterest : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoProductInterest()
        {
        }

        public string ProductTypeText { get; set; }
        /// <summary>
        /// Required double, so an unset value reads as 0; nothing here limits its range.
        /// </summary>
        public double ValuePercent { get; set; }
        public int ScenarioId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoScenario Scenario { get; set; }
    }
}

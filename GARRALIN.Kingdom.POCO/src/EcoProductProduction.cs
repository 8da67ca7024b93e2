/*
 * Holds how one product's production feeds a scenario: a forecast key and percentage, a shrinkage
 * percentage, a BTU conversion factor and a required scenario key with its virtual navigation
 * property.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoProductProduction : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoProductProduction()
        {
        }

        public string ProductTypeText { get; set; }
        /// <summary>
        /// A required int key with no matching navigation property here, so the forecast must be
        /// looked up by its id.
        /// </summary>
        public int ForecastId { get; set; }
        public double ForecastPercent { get; set; }
        public double ShrinkagePercent { get; set; }
        public double BTUConversionFactor { get; set; }
        public int ScenarioId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoScenario Scenario { get; set; }
    }
}

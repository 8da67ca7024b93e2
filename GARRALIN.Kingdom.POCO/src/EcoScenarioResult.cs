/*
 * Holds one computed value for a scenario, tagged by result type, value type and product type as
 * text, with an optional value and an optional date.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoScenarioResult : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoScenarioResult()
        {
        }

        public string TypeText { get; set; }
        public string ValueTypeText { get; set; }
        public string ProductTypeText { get; set; }
        public Nullable<double> Value { get; set; }
        /// <summary>
        /// Nullable, so a result can be stored without a date.
        /// </summary>
        public Nullable<System.DateTime> Date { get; set; }
        public int ScenarioId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoScenario Scenario { get; set; }
    }
}

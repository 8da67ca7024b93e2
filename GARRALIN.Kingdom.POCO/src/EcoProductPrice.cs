/*
 * Holds one product price for a scenario: the product type and unit as text, an optional value, an
 * optional offset with its own type text, and a required scenario key.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoProductPrice : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoProductPrice()
        {
        }

        public string ProductTypeText { get; set; }
        public Nullable<double> Value { get; set; }
        public string UnitText { get; set; }
        /// <summary>
        /// The offset choice is held as a string, not a bool; OffsetValue and OffsetValueTypeText
        /// are set independently of it.
        /// </summary>
        public string IsOffsetSelected { get; set; }
        public Nullable<double> OffsetValue { get; set; }
        public string OffsetValueTypeText { get; set; }
        public int ScenarioId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoScenario Scenario { get; set; }
    }
}

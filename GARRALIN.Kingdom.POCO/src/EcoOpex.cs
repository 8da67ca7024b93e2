/*
 * Holds one operating expense line for a scenario: its type and unit as text, an optional value, a
 * name and a required scenario key with its virtual navigation property.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoOpex : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoOpex()
        {
        }

        public string TypeText { get; set; }
        /// <summary>
        /// Nullable value; its meaning depends on the text in UnitText, which nothing here checks.
        /// </summary>
        public Nullable<double> Value { get; set; }
        public string UnitText { get; set; }
        public string Name { get; set; }
        public int ScenarioId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual EcoScenario Scenario { get; set; }
    }
}

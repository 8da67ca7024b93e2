/*
 * Holds one economic case, the top of the case, scenario and item chain, with its name, three
 * required dates, text settings and author keys. The constructor creates its scenario collection
 * empty, so new cases can take scenarios at once.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoCase : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoCase()
        {
            // A new case starts with an empty, non-null set; a HashSet drops an added element that
            // its equality treats as a duplicate.
            this.Scenarios = new HashSet<EcoScenario>();
        }

        public string Name { get; set; }
        /// <summary>
        /// Non-nullable dates default to DateTime.MinValue if unset, and nothing here checks that
        /// the evaluation start precedes the end.
        /// </summary>
        public System.DateTime EvaluationStartDate { get; set; }
        public System.DateTime EvaluationEndDate { get; set; }
        public System.DateTime EffectiveStartDate { get; set; }
        public string FieldInfo { get; set; }
        public string MajorStreamProductTypeText { get; set; }
        public string MajorStreamStatusTypeText { get; set; }
        public string GasProductionScaleText { get; set; }
        public string OilProductionScaleText { get; set; }
        /// <summary>
        /// Held as a string rather than a bool, so callers compare text to read this choice.
        /// </summary>
        public string IsEffectiveStartSelected { get; set; }
        public string MissingProductionValueTypeText { get; set; }
        public string ReportTitle { get; set; }
        public int OwningAuthorId { get; set; }
        public int AuthoredNameId { get; set; }
        public string Abbreviation { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ICollection<EcoScenario> Scenarios { get; set; }
    }
}

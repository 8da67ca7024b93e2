/*
 * Holds one time-bounded amount constraint: a priority, a type given as text, a percentage and an
 * optional cutoff, valid between two required dates.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoAmountConstraint : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoAmountConstraint()
        {
        }

        /// <summary>
        /// A plain int priority; nothing here orders constraints or rejects two that share the same
        /// priority.
        /// </summary>
        public int Priority { get; set; }
        public string TypeText { get; set; }
        public Nullable<double> ValuePercent { get; set; }
        /// <summary>
        /// The selection flag is held as a string, not a bool, so callers compare text to read it.
        /// </summary>
        public string IsCutoffSelected { get; set; }
        public Nullable<double> CutoffValue { get; set; }
        /// <summary>
        /// Non-nullable dates default to DateTime.MinValue when unset, and nothing checks that
        /// StartDate precedes EndDate.
        /// </summary>
        public System.DateTime StartDate { get; set; }
        public System.DateTime EndDate { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}

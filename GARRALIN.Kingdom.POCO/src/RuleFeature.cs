/*
 * Defines one feature within an interval rule group: sequence, name, an optional alpha value,
 * visibility text and audit data. It owns a set of RuleElement conditions, started empty by the
 * constructor, and single optional text, symbol, line and pattern settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RuleFeature : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RuleFeature()
        {
    			// Only RuleElements is created here; the four setting references start null until
    			// assigned.
    			this.RuleElements = new HashSet<RuleElement>();
        }


        public int IntervalRuleGroupId { get; set; }
        /// <summary>
        /// Sequence is a plain int with no uniqueness check across features in the same group.
        /// </summary>
        public int Sequence { get; set; }
        public string Name { get; set; }
        public Nullable<int> AlphaValue { get; set; }
        public string Visibility { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        

        public virtual IntervalRuleGroup IntervalRuleGroup { get; set; }
        public virtual ICollection<RuleElement> RuleElements { get; set; }
        public virtual RuleTextSetting RuleTextSetting { get; set; }
        public virtual RuleSymbolSetting RuleSymbolSetting { get; set; }
        public virtual RuleLineSetting RuleLineSetting { get; set; }
        public virtual RulePatternSetting RulePatternSetting { get; set; }
    }

    #endregion Properties & Navigation
}

/*
 * Holds a named rule group that belongs to one interval attribute and carries sets of rule
 * features and display attributes, along with ids for an owning author and optional create and
 * modify audit fields.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class IntervalRuleGroup : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public IntervalRuleGroup()
        {
            // Both collections start as empty sets, so callers can add items without a null check,
            // and a set ignores an item that equals one it already holds.
            RuleFeatures = new HashSet<RuleFeature>();
            DisplayAttributes = new HashSet<DisplayAttribute>();
        }
        public string Name { get; set; }
        public string Description { get; set; }
        public int OwningAuthorId { get; set; }
        public int IntervalAttributeId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }

        public virtual IntervalAttribute IntervalAttribute { get; set; }
        public virtual ICollection<RuleFeature> RuleFeatures { get; set; }
        public virtual ICollection<DisplayAttribute> DisplayAttributes { get; set; }
    }
}

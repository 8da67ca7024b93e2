/*
 * Joins an IntervalRuleGroup to an IntervalAttribute and adds prefix and suffix text, plus
 * creation and modification records as both names and ids.
 */
namespace GARRALIN.Kingdom.POCO
{
    using System;
    using GARRALIN.Kingdom.POCO.Interfaces;

    public class DisplayAttribute : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DisplayAttribute()
        {
        }
    
        /// <summary>
        /// Both ids are non-nullable and default to 0 on a new instance. They are not kept in step
        /// with the two references at the end.
        /// </summary>
        public int IntervalRuleGroupId { get; set; }
        public int IntervalAttributeId { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public virtual IntervalRuleGroup IntervalRuleGroup { get; set; }
        public virtual IntervalAttribute IntervalAttribute { get; set; }
    }
}

/*
 * One point of a well plan, with X, Y, an optional Z, a type and its place in the plan's order,
 * plus audit ids and dates.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellPlanPoint table.
    /// </summary>
    public partial class WellPlanPoint : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Id of the owning WellPlan, whose WellPlanPoints collection holds this point.
        /// </summary>
        public int WellPlanId { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double? Z { get; set; }
        public int PointType { get; set; }
        public int PointOrder { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual WellPlan WellPlan { get; set; }
    }
}

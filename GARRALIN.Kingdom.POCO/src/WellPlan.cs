namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellPlan table: the planned path of a borehole, whose Id it shares, as its
    /// points.
    /// </summary>
    public partial class WellPlan : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public WellPlan()
        {
            this.WellPlanPoints = new HashSet<WellPlanPoint>();
        }

        public virtual Borehole Borehole { get; set; }
        public virtual ICollection<WellPlanPoint> WellPlanPoints { get; set; }
        public Nullable<int> ZType { get; set; }
    }
}

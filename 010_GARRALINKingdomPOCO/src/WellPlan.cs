namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellPlan table.
    /// </summary>
    public partial class WellPlan : KingdomPocoEntityBase, IKingdomPocoEntity
    {
    }
}

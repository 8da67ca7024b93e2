namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellSubset table.
    /// </summary>
    public partial class WellSubset : KingdomPocoEntityBase, IKingdomPocoEntity
    {
    }
}

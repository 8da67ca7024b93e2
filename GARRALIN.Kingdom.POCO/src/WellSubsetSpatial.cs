namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellSubsetSpatial table.
    /// </summary>
    public partial class WellSubsetSpatial : KingdomPocoEntityBase, IKingdomPocoEntity
    {
    }
}

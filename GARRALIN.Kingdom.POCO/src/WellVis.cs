namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the WellVis table.
    /// </summary>
    public partial class WellVis : KingdomPocoEntityBase, IKingdomPocoEntity
    {
    }
}

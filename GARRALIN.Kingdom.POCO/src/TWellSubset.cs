namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the TWellSubset table.
    /// </summary>
    public partial class TWellSubset : KingdomPocoEntityBase, IKingdomPocoEntity
    {
    }
}

namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the VendorKey table.
    /// </summary>
    public partial class VendorKey : KingdomPocoEntityBase, IKingdomPocoEntity
    {
    }
}

/*
 * Pairs a vendor id with an object id, a TypeIid value and a key string, with no navigation
 * properties.
 */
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
        public int VendorId { get; set; }
        public string TypeIid { get; set; }
        public int ObjectId { get; set; }
        public string VKey { get; set; }
    }
}

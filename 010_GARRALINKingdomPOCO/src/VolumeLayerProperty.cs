namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the VolumeLayerProperty table.
    /// </summary>
    public partial class VolumeLayerProperty : KingdomPocoEntityBase, IKingdomPocoEntity
    {
    }
}

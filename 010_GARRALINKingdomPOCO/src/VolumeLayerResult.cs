namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the VolumeLayerResult table.
    /// </summary>
    public partial class VolumeLayerResult : KingdomPocoEntityBase, IKingdomPocoEntity
    {
    }
}

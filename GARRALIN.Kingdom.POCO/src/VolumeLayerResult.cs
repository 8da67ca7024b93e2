namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the VolumeLayerResult table: a result computed for a volume layer.
    /// </summary>
    public partial class VolumeLayerResult : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int LayerId { get; set; }

        public virtual VolumeLayer Layer { get; set; }
    }
}

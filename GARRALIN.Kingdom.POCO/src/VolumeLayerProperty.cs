namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the VolumeLayerProperty table: one input of a volume layer (its kind, stored as a
    /// number) with its most likely value and the range and distribution used to vary it.
    /// </summary>
    public partial class VolumeLayerProperty : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int LayerId { get; set; }
        public int Type { get; set; }
        public int MinMaxType { get; set; }
        public Nullable<double> MostLikely { get; set; }
        public Nullable<double> Minimum { get; set; }
        public Nullable<double> Maximum { get; set; }

        public virtual VolumeLayer Layer { get; set; }
    }
}

/*
 * Holds one numbered layer of a volume between an upper and a lower grid, with inputs in
 * LayerProperties and outputs in Results, both created empty.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the VolumeLayer table.
    /// </summary>
    public partial class VolumeLayer : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public VolumeLayer()
        {
            this.Results = new HashSet<VolumeLayerResult>();
            this.LayerProperties = new HashSet<VolumeLayerProperty>();
        }

        public int LayerNumber { get; set; }
        /// <summary>
        /// IsSensitive and IsPTZSelected are flags kept as strings, so callers must compare text
        /// rather than test a bool.
        /// </summary>
        public string IsSensitive { get; set; }
        public int UpperGridId { get; set; }
        public int LowerGridId { get; set; }
        /// <summary>
        /// Both index fields are non-null ints, so each starts at 0 on a new layer.
        /// </summary>
        public int FluidTypeIndex { get; set; }
        public int DatumTypeIndex { get; set; }
        public string IsPTZSelected { get; set; }
        public int VolumeId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual Volume Volume { get; set; }
        public virtual ICollection<VolumeLayerResult> Results { get; set; }
        public virtual ICollection<VolumeLayerProperty> LayerProperties { get; set; }
    }
}

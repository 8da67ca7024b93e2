/*
 * Entity for a named volume computation owned by an author. It holds result and grid type text,
 * STB and SCF conversion factors, and an uncertainty iteration count. It gathers polygons and
 * layers, and both collections start empty.
 */
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Constants;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class Volume : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public Volume()
        {
            this.Polygons = new HashSet<VolumePolygon>();
            this.Layers = new HashSet<VolumeLayer>();

            // Runs after the collections are created, so a new Volume starts with the default
            // iteration count rather than 0.
            Initialize();
        }

        private void Initialize()
        {
            // The default comes from ProEConstants; a value set later by a caller or a loader
            // replaces it.
            UncertaintyIterations = ProEConstants.DefaultIterations;
        }

        public int UncertaintyIterations { get; set; }

        public string Name { get; set; }
        public string ComputeResultTypeText { get; set; }
        public string GridTypeText { get; set; }
        /// <summary>
        /// Non-nullable doubles, so an unset factor reads as 0 rather than null.
        /// </summary>
        public double STBConversionFactor { get; set; }
        public double SCFConversionFactor { get; set; }
        public int OwningAuthorId { get; set; }
        public int AuthoredNameId { get; set; }
        public string Abbreviation { get; set; }
        public int? CreateById { get; set; }
        public System.DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public System.DateTime? LastModifyDate { get; set; }
    
        public virtual ICollection<VolumePolygon> Polygons { get; set; }
        public virtual ICollection<VolumeLayer> Layers { get; set; }
    }
}

/*
 * Entity for a producing reservoir with name, discovery date, description and audit fields. It
 * gathers production records of six kinds, which are volume and imported cumulatives, disposition
 * and volume histories, and customized and total cumulatives. It declares no ids or navigations of
 * its own beyond these collections.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class ProducingReservoir : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Each of the six collections starts as an empty set, so none is null after construction.
        /// </summary>
        public ProducingReservoir()
        {
            this.ProductionVolumeCumulatives = new HashSet<ProductionVolumeCumulative>();
            this.ProductionDispositionHistories = new HashSet<ProductionDispositionHistory>();
            this.ProductionVolumeHistories = new HashSet<ProductionVolumeHistory>();
            this.ProductionImportedCumulatives = new HashSet<ProductionImportedCumulative>();
            // Both ProductionCumulativeCustomized and ProductionCumulativeTotal carry a nullable
            // ProducingReservoirId and a ProducingReservoir navigation back to this class.
            this.ProductionCumulativeCustomizeds = new HashSet<ProductionCumulativeCustomized>();
            this.ProductionCumulativeTotals = new HashSet<ProductionCumulativeTotal>();
        }

        public string Name { get; set; }
        public Nullable<System.DateTime> DiscoveryDate { get; set; }
        public string Description { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual ICollection<ProductionVolumeCumulative> ProductionVolumeCumulatives { get; set; }
        public virtual ICollection<ProductionDispositionHistory> ProductionDispositionHistories { get; set; }
        public virtual ICollection<ProductionVolumeHistory> ProductionVolumeHistories { get; set; }
        public virtual ICollection<ProductionImportedCumulative> ProductionImportedCumulatives { get; set; }
        public virtual ICollection<ProductionCumulativeCustomized> ProductionCumulativeCustomizeds { get; set; }
        public virtual ICollection<ProductionCumulativeTotal> ProductionCumulativeTotals { get; set; }
    }

}

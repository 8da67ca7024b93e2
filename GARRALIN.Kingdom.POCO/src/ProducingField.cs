/*
 * Entity for a producing field with name and discovery date. It has optional ids for discovery
 * borehole, operator, geopolitical name and basin, and navigations for the last three. It gathers
 * boreholes, disposition histories, formation test headers and production test headers, each
 * starting as an empty set.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class ProducingField : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// All four collections start empty, so callers can add or enumerate without a null check.
        /// </summary>
        public ProducingField()
        {
            this.Boreholes = new HashSet<Borehole>();
            this.ProductionDispositionHistories = new HashSet<ProductionDispositionHistory>();
            this.FormationTestHeaders = new HashSet<FormationTestHeader>();
            this.ProductionTestHeaders = new HashSet<ProductionTestHeader>();
        }

        public string Name { get; set; }
        public Nullable<System.DateTime> DiscoveryDate { get; set; }
        /// <summary>
        /// Held as an id only; there is no matching borehole navigation, unlike the Boreholes
        /// collection below.
        /// </summary>
        public Nullable<int> DiscoveryBoreholeId { get; set; }
        /// <summary>
        /// Its navigation is OperatorName, typed WellOperator, not a property named after the id.
        /// </summary>
        public Nullable<int> OperatorNameId { get; set; }
        public Nullable<int> GeopoliticalNameId { get; set; }
        public Nullable<int> BasinNameId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        /// <summary>
        /// Separate from DiscoveryBoreholeId; this collection is the set of boreholes, not the
        /// discovery one.
        /// </summary>
        public virtual ICollection<Borehole> Boreholes { get; set; }
        public virtual WellOperator OperatorName { get; set; }
        public virtual BasinName BasinName { get; set; }
        public virtual GeopoliticalName GeopoliticalName { get; set; }
        public virtual ICollection<ProductionDispositionHistory> ProductionDispositionHistories { get; set; }
        public virtual ICollection<FormationTestHeader> FormationTestHeaders { get; set; }
        public virtual ICollection<ProductionTestHeader> ProductionTestHeaders { get; set; }
    }
}

/*
 * A perforation record under a completion header, holding an event date range, depth interval,
 * perforation geometry and counts, status and type as text, a stage number and a source. It also
 * keeps the production disposition history records that refer to it, starting as an empty set.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompletionPerf : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompletionPerf()
        {
            this.ProductionDispositionHistories = new HashSet<ProductionDispositionHistory>();
        }

        #region IKingdomPocoEntity

        /// <summary>
        /// BHECompGenId is a required int, unlike the nullable ids here, so a new instance holds 0
        /// until it is set.
        /// </summary>
        public int BHECompGenId { get; set; }
        public Nullable<System.DateTime> EventDateBegin { get; set; }
        public Nullable<System.DateTime> EventDateEnd { get; set; }
        public string Summary { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> ObsNumber { get; set; }
        /// <summary>
        /// Perforation type and status are kept as free text, not as ids, so nothing in this class
        /// limits them to a fixed list.
        /// </summary>
        public string PerfTypeName { get; set; }
        public Nullable<double> PerfDensity { get; set; }
        public Nullable<double> PerfDiameter { get; set; }
        public Nullable<double> PerfPhase { get; set; }
        public Nullable<double> PerfAngle { get; set; }
        public string PerfStatusName { get; set; }
        public Nullable<int> PerfCount { get; set; }
        public string Comment { get; set; }
        public Nullable<int> SourceId { get; set; }
        public Nullable<int> StageNumber { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
       
        #endregion

        public virtual CompletionHeader CompletionHeader { get; set; }
        public virtual Source Source { get; set; }
        public virtual ICollection<ProductionDispositionHistory> ProductionDispositionHistories { get; set; }
    }
}

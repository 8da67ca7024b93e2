/*
 * Describes how core from one recovery operation was analysed: method names for density,
 * extraction, porosity, permeability and drying, the extraction time, drying time and temperature,
 * a cut fluid, and notes. It owns the per-sample analysis records, kept in a set that starts
 * empty.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CoreAnalysis : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CoreAnalysis()
        {
            this.CoreSampleAnalyses = new HashSet<CoreSampleAnalysis>();
        }

        #region IKingdomPocoEntity

        /// <summary>
        /// CoreRecoveryOperationId is required and defaults to 0; CutFluidNameId is nullable, and
        /// both are independent of the linked objects below.
        /// </summary>
        public int CoreRecoveryOperationId { get; set; }
        public Nullable<int> AnalysisNumber { get; set; }
        public string DensityMethod { get; set; }
        public string ExtractionMethod { get; set; }
        public Nullable<double> ExtractionTime { get; set; }
        public string ExtractionSolvent { get; set; }
        public string PorosityMethod { get; set; }
        public string PermeabilityMethod { get; set; }
        public string StatiateMethod { get; set; }
        public string DryingMethod { get; set; }
        public Nullable<double> DryingTemperature { get; set; }
        public Nullable<double> DryingTime { get; set; }
        public Nullable<int> CutFluidNameId { get; set; }
        public string Notes { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual CoreRecoveryOperation CoreRecoveryOperation { get; set; }
        public virtual CutFluidName CutFluidName { get; set; }
        public virtual ICollection<CoreSampleAnalysis> CoreSampleAnalyses { get; set; }
    }
}

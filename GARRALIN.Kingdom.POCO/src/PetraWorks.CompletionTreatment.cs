/*
 * A treatment stage belonging to one completion header, with a date range, depth interval,
 * amounts, rates and pressures, and ids for treatment type, fluid type, status and proppant type,
 * each alongside a linked object. All measurements are nullable doubles, so a missing reading is
 * null instead of 0.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompletionTreatment : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompletionTreatment()
        { }

        #region IKingdomPocoEntity

        /// <summary>
        /// CompletionHeaderId is the one required id, so an instance always carries some number, 0
        /// by default.
        /// </summary>
        public int CompletionHeaderId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> TreatmentNumber { get; set; }
        /// <summary>
        /// Each id is separate from its navigation property below; setting one does not change the
        /// other.
        /// </summary>
        public Nullable<int> TreatmentTypeId { get; set; }
        public Nullable<double> TreatmentAmount { get; set; }
        public Nullable<int> TreatmentFluidTypeId { get; set; }
        public Nullable<double> InjectionRate { get; set; }
        public Nullable<double> AverageTreatmentInjectionPressure { get; set; }
        public Nullable<double> InitialShutInPressure { get; set; }
        public Nullable<int> TreatmentStatusId { get; set; }
        /// <summary>
        /// StageNumber is a nullable double here, not an int, so fractional values can be stored.
        /// </summary>
        public Nullable<double> StageNumber { get; set; }
        public Nullable<double> FormationBreakdownPressure { get; set; }
        public Nullable<double> ProppantAmount { get; set; }
        public Nullable<int> ProppantTypeId { get; set; }
        public string Comment { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual CompletionHeader CompletionHeader { get; set; }
        public virtual TreatmentType TreatmentType { get; set; }
        public virtual TreatmentFluidType TreatmentFluidType { get; set; }
        public virtual TreatmentStatus TreatmentStatus { get; set; }
        public virtual ProppantType ProppantType { get; set; }

    }
}

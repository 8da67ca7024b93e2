/*
 * Holds one disposition record for a borehole: a date range, a depth interval, oil, gas and water
 * disposition volumes with a duration, comment and summary text, and audit ids and dates. Related
 * data is kept both as id values and as virtual references to Borehole, ActivityType,
 * FormationName, ProducingField, CompletionPerf and ProducingReservoir. The class has no logic of
 * its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProductionDispositionHistory : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ProductionDispositionHistory() { }


        public string ParentIId { get; set; }
        /// <summary>
        /// Only BoreholeId is a non-nullable id here, so a new instance holds 0 until it is set,
        /// while every other id starts null.
        /// </summary>
        public int BoreholeId { get; set; }
        /// <summary>
        /// Kept as a string rather than a bool; nothing in the class parses or checks its content.
        /// </summary>
        public string IsCalculated { get; set; }
        /// <summary>
        /// Nothing here requires StartDate to fall before EndDate, or StartDepth to be less than
        /// EndDepth.
        /// </summary>
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> ProducingFieldId { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public Nullable<int> CompletionPerfId { get; set; }
        public Nullable<int> ActivityTypeId { get; set; }
        public Nullable<double> OilDispositionVolume { get; set; }
        public Nullable<double> GasDispositionVolume { get; set; }
        public Nullable<double> WaterDispositionVolume { get; set; }
        public Nullable<double> DispositionDuration { get; set; }
        public string Comment { get; set; }
        public string Summary { get; set; }
        public Nullable<int> ProducingReservoirId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        /// <summary>
        /// Setting a reference leaves the matching id property unchanged, and the reverse, so
        /// nothing in this class keeps the two in step.
        /// </summary>
        public virtual Borehole Borehole { get; set; }
        public virtual ActivityType ActivityType { get; set; }
        public virtual FormationName FormationName { get; set; }
        public virtual ProducingField ProducingField { get; set; }
        public virtual CompletionPerf CompletionPerf { get; set; }
        public virtual ProducingReservoir ProducingReservoir { get; set; }
    }

    #endregion Properties & Navigation
}

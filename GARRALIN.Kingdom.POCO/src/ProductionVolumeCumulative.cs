/*
 * Holds running oil, gas and water production totals for a borehole over a date range, with a
 * depth interval, duration, allowable volume, summary and text body, and audit values. Only Source
 * and ProducingReservoir have reference properties; the borehole, field, formation and activity
 * type are carried as bare ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProductionVolumeCumulative : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ProductionVolumeCumulative() { }


        /// <summary>
        /// A string flag; the class neither parses it nor ties it to whether the cumulative values
        /// were filled in.
        /// </summary>
        public string IsCalculated { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<double> OilProductionCumulative { get; set; }
        public Nullable<double> GasProductionCumulative { get; set; }
        public Nullable<double> WaterProductionCumulative { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> ProducingFieldId { get; set; }
        public Nullable<double> ProductionDuration { get; set; }
        public Nullable<double> AllowableProductionVolume { get; set; }
        public string Summary { get; set; }
        public string TextBody { get; set; }
        public int BoreholeId { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        /// <summary>
        /// Required, so a fresh instance holds 0 here, as it does for BoreholeId.
        /// </summary>
        public int ProductionCumulativeActivityTypeId { get; set; }
        public Nullable<int> SourceId { get; set; }
        public Nullable<int> ProducingReservoirId { get; set; }
        public string ParentIId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        /// <summary>
        /// Virtual references start null; setting Source does not change SourceId.
        /// </summary>
        public virtual Source Source { get; set; }
        public virtual ProducingReservoir ProducingReservoir { get; set; }
    }

    #endregion Properties & Navigation
}

/*
 * Entity for a customized cumulative production record of a borehole. It covers a date range, oil,
 * gas and water cumulatives, a depth range, duration and allowable volume. It also holds summary
 * and body text, and ties to activity type, formation, source and reservoir. Its scalar fields
 * match ProductionCumulativeTotal one for one.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class ProductionCumulativeCustomized : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ProductionCumulativeCustomized()
        {
        }

        /// <summary>
        /// Stored as text, not bool, so callers compare string values.
        /// </summary>
        public string IsCalculated { get; set; }
        /// <summary>
        /// StartDate and EndDate are separate nullable values; the class neither orders them nor
        /// derives ProductionDuration from them.
        /// </summary>
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<double> OilProductionCumulative { get; set; }
        public Nullable<double> GasProductionCumulative { get; set; }
        public Nullable<double> WaterProductionCumulative { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// Id only; no producing-field navigation is declared here.
        /// </summary>
        public Nullable<int> ProducingFieldId { get; set; }
        public Nullable<double> ProductionDuration { get; set; }
        public Nullable<double> AllowableProductionVolume { get; set; }
        public string Summary { get; set; }
        public string TextBody { get; set; }
        /// <summary>
        /// BoreholeId and ProductionCumulativeActivityTypeId are the only required ids; the other
        /// links are nullable.
        /// </summary>
        public int BoreholeId { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public int ProductionCumulativeActivityTypeId { get; set; }
        public Nullable<int> SourceId { get; set; }
        public Nullable<int> ProducingReservoirId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual Source Source { get; set; }
        public virtual ProducingReservoir ProducingReservoir { get; set; }
        public virtual Borehole Borehole { get; set; }
        public virtual ProductionCumulativeActivityType ProductionCumulativeActivityType { get; set; }
        public virtual FormationName FormationName { get; set; }
    }

}

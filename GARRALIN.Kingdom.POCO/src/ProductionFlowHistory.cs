/*
 * Records a set of flow readings for one borehole over a date range and depth interval: tubing,
 * casing and differential pressures, oil, gas and water rates, temperature and choke size, plus
 * text, summary and audit fields. Unlike the disposition history, it has id values only and no
 * navigation properties, so related objects must be looked up by id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProductionFlowHistory : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ProductionFlowHistory() { }

        public string ParentIID { get; set; }
        public int BoreholeId { get; set; }
        public string IsCalculated { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> ProducingFieldId { get; set; }
        /// <summary>
        /// FormationNameId and ActivityTypeId are non-nullable here, unlike in the disposition
        /// history, so each row carries a value and a fresh instance holds 0 for both.
        /// </summary>
        public int FormationNameId { get; set; }
        public Nullable<int> CompletionPerfId { get; set; }
        public int ActivityTypeId { get; set; }
        /// <summary>
        /// Every reading is nullable, so a value left unset is null rather than 0; the class does
        /// no unit conversion or range check.
        /// </summary>
        public Nullable<double> StaticTubingPressure { get; set; }
        public Nullable<double> FlowingTubingPressure { get; set; }
        public Nullable<double> CasingPressure { get; set; }
        public Nullable<double> DifferentialPressure { get; set; }
        public Nullable<double> OilProductionRate { get; set; }
        public Nullable<double> GasProductionRate { get; set; }
        public Nullable<double> WaterProductionRate { get; set; }
        public Nullable<double> MeasuredTemperature { get; set; }
        public Nullable<double> ChokeSize { get; set; }
        public string TextBody { get; set; }
        public string Summary { get; set; }
        public Nullable<int> ProducingReservoirId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }        
    }

    #endregion Properties & Navigation
}

/*
 * Holds an imported production total for one borehole across a date range: oil, gas and water
 * volumes, an allowable volume, a duration, an optional depth interval, and comment, summary and
 * audit fields. References to Borehole, FormationName and ProducingReservoir sit beside their id
 * values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProductionImportedCumulative : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ProductionImportedCumulative() { }


        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<double> OilProductionVolume { get; set; }
        public Nullable<double> GasProductionVolume { get; set; }
        public Nullable<double> WaterProductionVolume { get; set; }
        public string Summary { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> ProducingFieldId { get; set; }
        /// <summary>
        /// FormationNameId is required here, while ProducingFieldId stays nullable and has no
        /// reference property.
        /// </summary>
        public int FormationNameId { get; set; }
        public Nullable<double> AllowableProductionVolume { get; set; }
        public Nullable<double> ProductionDuration { get; set; }
        public string Comment { get; set; }
        public Nullable<int> ProducingReservoirId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        /// <summary>
        /// The constructor does not set these virtual references, so they start null; writing one
        /// does not update its id property.
        /// </summary>
        public virtual Borehole Borehole { get; set; }
        public virtual FormationName FormationName { get; set; }
        public virtual ProducingReservoir ProducingReservoir { get; set; }
    }

    #endregion Properties & Navigation
}

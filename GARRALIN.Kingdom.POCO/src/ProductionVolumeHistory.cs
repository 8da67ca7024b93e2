/*
 * Records produced oil, gas and water volumes for one borehole in a date range, with a depth
 * interval, allowable volume, duration, comment, summary and audit fields. It has references to
 * Borehole, FormationName and ProducingReservoir. Its members match the imported cumulative record
 * plus ActivityType.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProductionVolumeHistory : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ProductionVolumeHistory() { }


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
        /// Non-nullable, so an unset formation reads as 0 instead of null.
        /// </summary>
        public int FormationNameId { get; set; }
        /// <summary>
        /// The activity type is kept as free text here, not as an id with a reference, so nothing
        /// checks it against a lookup.
        /// </summary>
        public string ActivityType { get; set; }
        public Nullable<double> AllowableProductionVolume { get; set; }
        public Nullable<double> ProductionDuration { get; set; }
        public string Comment { get; set; }
        public Nullable<int> ProducingReservoirId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        public virtual Borehole Borehole { get; set; }
        public virtual FormationName FormationName { get; set; }
        public virtual ProducingReservoir ProducingReservoir { get; set; }
    }

    #endregion Properties & Navigation
}

/*
 * Holds one production volume record for a borehole as plain auto-properties on a
 * KingdomPocoEntityBase subclass, with no logic of its own. Callers set and read values directly,
 * and nothing here validates, converts or links them; a new instance has 0 in each plain int and
 * null in every string and nullable member.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TProductionVolumeHistory : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TProductionVolumeHistory()
        {
        }
        
        public String ParentIId { get; set; }
        public int BoreholeId { get; set; }
        /// <summary>
        /// IsCalculated is text rather than a bool, so any string is accepted and nothing here
        /// parses it.
        /// </summary>
        public String IsCalculated { get; set; }
        public Nullable<DateTime> StartDate { get; set; }
        public Nullable<DateTime> EndDate { get; set; }
        public Nullable<Double> OilProductionVolume { get; set; }
        public Nullable<Double> GasProductionVolume { get; set; }
        public Nullable<Double> WaterProductionVolume { get; set; }
        public String Summary { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        public Nullable<int> ProducingFieldId { get; set; }
        public int FormationNameId { get; set; }
        public int ActivityTypeId { get; set; }
        public Nullable<double> AllowableProductionVolume { get; set; }
        public Nullable<double> ProductionDuration { get; set; }
        public String Comment { get; set; }
        public Nullable<int> ProducingReservoirId { get; set; }
        public Nullable<Int32> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<Int32> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}

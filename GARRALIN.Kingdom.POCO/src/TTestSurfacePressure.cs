/*
 * Stores one surface pressure observation under a formation test header, with datum depths and
 * wellhead and flowing pressures. All members are plain auto-properties on a KingdomPocoEntityBase
 * subclass, and the class has no logic of its own.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestSurfacePressure : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestSurfacePressure()
        {
        }
        
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        /// <summary>
        /// FormationTestHeaderId is a non-nullable int, so it defaults to 0 rather than null.
        /// </summary>
        public int FormationTestHeaderId { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        /// <summary>
        /// WellDatumDepth and ReservoirDatumDepth are separate stored values. Nothing here relates
        /// them or adjusts any pressure to either depth.
        /// </summary>
        public Nullable<Double> WellDatumDepth { get; set; }
        public Nullable<double> ReservoirDatumDepth { get; set; }
        public Nullable<double> InitialReservoirPressure { get; set; }
        public Nullable<double> WellheadShutInTubingPressure { get; set; }
        public Nullable<double> WellheadShutInCasingPressure { get; set; }
        public Nullable<double> FlowingTubingPressure { get; set; }
        public Nullable<double> FlowingCasingPressure { get; set; }
        public string Comment { get; set; }
        public Nullable<DateTime> StartDate { get; set; }
        public Nullable<DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}

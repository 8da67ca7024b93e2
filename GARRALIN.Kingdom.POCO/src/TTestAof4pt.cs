/*
 * Holds one observation row carrying a TestAofId value and an ObservationNumber, with choke size,
 * flow rate and pressure readings. All members are plain auto-properties on a
 * KingdomPocoEntityBase subclass.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestAof4pt : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestAof4pt()
        {
        }
        
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        /// <summary>
        /// TestAofId is nullable, so a row may carry no id at all, and nothing here checks the id
        /// against any TTestAof.
        /// </summary>
        public Nullable<int> TestAofId { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        public String ChokeSizeString { get; set; }
        public Nullable<Double> FlowRate { get; set; }
        public Nullable<Double> ShutInResPressure { get; set; }
        public Nullable<Double> FlowingResPressure { get; set; }
        public Nullable<Double> FlowingTubingPressure { get; set; }
        public Nullable<DateTime> StartDate { get; set; }
        public Nullable<DateTime> EndDate { get; set; }
        public String Comment { get; set; }
        public String Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}

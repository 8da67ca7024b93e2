/*
 * Stores one test record as plain auto-properties on a KingdomPocoEntityBase subclass. It holds
 * depth and date ranges, measured pressures and a flow rate, and several rate fields named as
 * calculated results, with no logic of its own.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestAof : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestAof()
        {
        }
        
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        public Nullable<DateTime> StartDate { get; set; }
        public Nullable<DateTime> EndDate { get; set; }
        public Nullable<int> SurfacePressureId { get; set; }
        public Nullable<Double> AofSlope { get; set; }
        public String Comment { get; set; }
        public String Summary { get; set; }
        /// <summary>
        /// The choke size is text, unlike the numeric fields, so it is neither parsed nor
        /// range-checked.
        /// </summary>
        public String ChokeSizeString { get; set; }
        public Nullable<double> FlowPeriodDuration { get; set; }
        public Nullable<double> FlowRate { get; set; }
        public Nullable<double> ShutInResPressure { get; set; }
        public Nullable<double> FlowingResPressure { get; set; }
        /// <summary>
        /// These values are only stored. Nothing here computes AofPotential, CalcAofRate or
        /// Calc4ptAofRate from FlowRate or the pressures, so a caller that changes those inputs
        /// must refresh these values itself.
        /// </summary>
        public Nullable<double> AofPotential { get; set; }
        public Nullable<double> CalcAofRate { get; set; }
        public Nullable<double> Calc4ptAofRate { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}

/*
 * Holds one perforation observation, with depth and date ranges, a status id and text notes. All
 * members are plain auto-properties on a KingdomPocoEntityBase subclass.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestPerforation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestPerforation()
        {
        }
        
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        /// <summary>
        /// This id is nullable, so a perforation row can stand without a parent test id.
        /// TTestTreatment carries the same property name and type.
        /// </summary>
        public Nullable<int> TestOfInitialPotentialOrProductionId { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        public Nullable<int> PerforationStatusId { get; set; }
        public String Comment { get; set; }
        public Nullable<DateTime> StartDate { get; set; }
        public Nullable<DateTime> EndDate { get; set; }
        public String Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}

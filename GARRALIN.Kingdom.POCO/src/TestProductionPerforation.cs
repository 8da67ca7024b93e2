/*
 * Records one perforation interval under a production test: load format, depths, observation
 * number, status, notes and dates. It reaches its parent through TestProductionId and the
 * TestProduction navigation property, matching TestInitialPotentialPerforation except for that
 * parent key.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestProductionPerforation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestProductionPerforation()
        {

        }
    
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public int TestProductionId { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        /// <summary>
        /// Nullable, so a perforation can be stored with no status set.
        /// </summary>
        public Nullable<int> PerforationStatusId { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual TestProduction TestProduction { get; set; }
        public virtual PerforationStatus PerforationStatus { get; set; }
    }
}

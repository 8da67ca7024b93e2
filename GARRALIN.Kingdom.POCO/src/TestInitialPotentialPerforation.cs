/*
 * Records one perforation interval under an initial potential test: load format, depths,
 * observation number, status, notes and dates. It points to its parent through
 * TestInitialPotentialId and the TestInitialPotential navigation property, the child side of the
 * parent's TestInitialPotentialPerforations collection.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestInitialPotentialPerforation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestInitialPotentialPerforation()
        {

        }
    
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public int TestInitialPotentialId { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        /// <summary>
        /// Nullable, so a perforation can be stored without a status.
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

        public virtual TestInitialPotential TestInitialPotential { get; set; }
        public virtual PerforationStatus PerforationStatus { get; set; }
    }
}

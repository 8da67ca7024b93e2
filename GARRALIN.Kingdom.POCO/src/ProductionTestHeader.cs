/*
 * Describes one test run on a borehole: type and subtype, test number, depth interval, date range,
 * field, reservoir and formation ids, and comment, summary and audit values. It is the parent of
 * three child collections, monthly productions, initial potentials and productions. The
 * constructor fills each with an empty set so callers can add children at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class ProductionTestHeader : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public ProductionTestHeader()
        {
    			// Each set uses the element type's default equality, and because the setters are
    			// public a caller can still swap in another collection or null.
    			this.TestMonthlyProductions = new HashSet<TestMonthlyProduction>();
    			this.TestInitialPotentials = new HashSet<TestInitialPotential>();
    			this.TestProductions = new HashSet<TestProduction>();
        }


        public int BoreholeId { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// TestTypeId, TestTypeName and the TestType reference are three separate members; none is
        /// derived from another here.
        /// </summary>
        public int TestTypeId { get; set; }
        public string TestSubtypeName { get; set; }
        public string TestNumber { get; set; }
        /// <summary>
        /// ReservoirId has no matching reference property, unlike ProducingFieldId and
        /// FormationNameId.
        /// </summary>
        public Nullable<int> ReservoirId { get; set; }
        public Nullable<int> ProducingFieldId { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public string TestTypeName { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        public virtual FormationName FormationName { get; set; }
        public virtual Borehole Borehole { get; set; }
        public virtual BoreholeEventTestType TestType { get; set; }
        public virtual ICollection<TestMonthlyProduction> TestMonthlyProductions { get; set; }
        public virtual ProducingField ProducingField { get; set; }
        public virtual ICollection<TestInitialPotential> TestInitialPotentials { get; set; }
        public virtual ICollection<TestProduction> TestProductions { get; set; }
    }

    #endregion Properties & Navigation
}

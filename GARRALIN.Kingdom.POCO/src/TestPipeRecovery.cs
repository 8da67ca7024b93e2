/*
 * Records one pipe recovery from a formation test: recovered amount and its unit, depths, load
 * format, notes and dates. It links to its parent through TestFormationId and the TestFormation
 * navigation property, the child side of TestFormation.TestPipeRecoveries.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TestPipeRecovery : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TestPipeRecovery()
        {
      
        }
    
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// Non-nullable, so a recovery not yet tied to a test reads 0.
        /// </summary>
        public int TestFormationId { get; set; }
        public Nullable<double> PipeRecoveryAmount { get; set; }
        public string PipeRecoveryAmountUnit { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual TestFormation TestFormation { get; set; }
    }
}

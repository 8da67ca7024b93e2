/*
 * A coring run on one borehole: recovery date, core type, depth interval and diameter, shot
 * counts, orientation, show type, quality, recovered amount, cost, depth shifts, company and
 * coring fluid. It owns the core descriptions and analyses made from it, in sets that start empty,
 * and links to the borehole and lookup records. BoreholeId is the only required id; every other id
 * is nullable.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CoreRecoveryOperation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CoreRecoveryOperation()
        {
            this.CoreDescriptions = new HashSet<CoreDescription>();
            this.CoreAnalyses = new HashSet<CoreAnalysis>();
        }

        #region IKingdomPocoEntity

        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> RecoveryDate { get; set; }
        public Nullable<int> TypeNameId { get; set; }
        public Nullable<int> CoreTypeId { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<double> Diameter { get; set; }
        public string ReportNumber { get; set; }
        public string HandleMethod { get; set; }
        /// <summary>
        /// The six shot counts are independent nullable ints; nothing here checks that they add up
        /// to ShotPlanned.
        /// </summary>
        public Nullable<int> ShotCount { get; set; }
        public Nullable<int> ReShotCount { get; set; }
        public Nullable<int> ShotPlanned { get; set; }
        public Nullable<int> ShotMisfire { get; set; }
        public Nullable<int> ShotLost { get; set; }
        public Nullable<int> ShotEmpty { get; set; }
        /// <summary>
        /// Orientated is text rather than a bool.
        /// </summary>
        public string Orientated { get; set; }
        public Nullable<int> ShowTypeId { get; set; }
        /// <summary>
        /// Quality is a nullable int value on this record, not an id with a linked Quality object
        /// as on composite log intervals.
        /// </summary>
        public Nullable<int> Quality { get; set; }
        public Nullable<double> RecoveryAmount { get; set; }
        public Nullable<double> CoringCost { get; set; }
        public string Notes { get; set; }
        public Nullable<double> TopShift { get; set; }
        public Nullable<double> BottomShift { get; set; }
        public Nullable<int> CompanyNameId { get; set; }
        public Nullable<int> CoreFluidId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual Borehole Borehole { get; set; }
        public virtual ICollection<CoreDescription> CoreDescriptions { get; set; }
        public virtual ICollection<CoreAnalysis> CoreAnalyses { get; set; }
        public virtual CompanyName CompanyName { get; set; }
        public virtual CoreType CoreType { get; set; }
        public virtual CoreFluid CoreFluid { get; set; }
        public virtual ShowType ShowType { get; set; }
    }
}

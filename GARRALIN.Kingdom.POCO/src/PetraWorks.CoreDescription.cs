/*
 * A description of one core interval from a recovery operation, with depth range and shifts,
 * recovery amount and unit, show and porosity figures, dip angle, lithology text and type, and the
 * describing company. It holds the formations found in the core in a set that starts empty.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CoreDescription : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CoreDescription()
        {
            this.CoreFormations = new HashSet<CoreFormation>();
        }

        #region IKingdomPocoEntity

        public int CoreRecoveryOperationId { get; set; }
        /// <summary>
        /// DescriptionNumber is a string, unlike the numeric counters on other records, so it can
        /// hold non-digit text.
        /// </summary>
        public string DescriptionNumber { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<double> Recovery { get; set; }
        /// <summary>
        /// Recovery is paired with the text in RecoveryUnit; this class does no unit conversion.
        /// </summary>
        public string RecoveryUnit { get; set; }
        public Nullable<double> InThickness { get; set; }
        public Nullable<double> ShowLength { get; set; }
        public string AveragePorosityType { get; set; }
        public Nullable<double> PorosityLength { get; set; }
        public string PorosityQuality { get; set; }
        public Nullable<double> DipAngle { get; set; }
        public Nullable<int> CompanyNameId { get; set; }
        public string LithologyDescription { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// TopShift and BottomShift are stored beside the depths and are not applied to StartDepth
        /// or EndDepth by this class.
        /// </summary>
        public Nullable<double> TopShift { get; set; }
        public Nullable<double> BottomShift { get; set; }
        public Nullable<int> ShowTypeId { get; set; }
        public Nullable<int> LithologyTypeId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual CoreRecoveryOperation CoreRecoveryOperation { get; set; }
        public virtual ICollection<CoreFormation> CoreFormations { get; set; }
        public virtual ShowType ShowType { get; set; }
        public virtual CompanyName CompanyName { get; set; }
        public virtual LithologyType LithologyType { get; set; }
    }
}

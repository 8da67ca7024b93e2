/*
 * Links one core description to one formation name with an optional depth offset; both ids are
 * required ints that default to 0.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CoreFormation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CoreFormation()
        { }

        #region IKingdomPocoEntity

        public int CoreDescriptionId { get; set; }
        public int FormationNameId { get; set; }
        /// <summary>
        /// DepthOffset is only stored; this class does not add it to any depth.
        /// </summary>
        public Nullable<double> DepthOffset { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual CoreDescription CoreDescription { get; set; }
        public virtual FormationName FormationName { get; set; }
    }
}

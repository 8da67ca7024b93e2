/*
 * Holds the pattern fill style for one rule feature: pattern color, type and size, a fill-enabled
 * flag and a fill color, with audit values and a reference to its RuleFeature.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RulePatternSetting : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RulePatternSetting() { }


        public int RuleFeatureId { get; set; }
        public int PatternColor { get; set; }
        public int PatternType { get; set; }
        public double PatternSize { get; set; }
        /// <summary>
        /// The fill flag is a string, not a bool, and FillColor is stored independently of it, so a
        /// color can be present whatever the flag holds.
        /// </summary>
        public string IsFillEnabled { get; set; }
        public int FillColor { get; set; }
    	public Nullable<System.DateTime> CreateDate { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        

        public virtual RuleFeature RuleFeature { get; set; }
    }

    #endregion Properties & Navigation
}

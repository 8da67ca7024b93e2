/*
 * Holds the line style for one rule feature: color, type and thickness as required ints, audit
 * values kept in both name and id form, and a reference back to the RuleFeature.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RuleLineSetting : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RuleLineSetting() { }


        public int RuleFeatureId { get; set; }
        /// <summary>
        /// Color and type are stored as raw ints; the class does not decode or range-check them.
        /// </summary>
        public int LineColor { get; set; }
        public int LineType { get; set; }
        public int LineThickness { get; set; }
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

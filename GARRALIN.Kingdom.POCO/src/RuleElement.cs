/*
 * Holds one condition of a rule feature: an order number, an operator code, an invert flag, a
 * description, and parameter slots for two dates, two numbers and one text value, with a link back
 * to its RuleFeature.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RuleElement : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RuleElement() { }


        public int RuleFeatureId { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// RuleOperator is a plain int and Invert a string; the class assigns no meaning to either
        /// value.
        /// </summary>
        public int RuleOperator { get; set; }
        public string Invert { get; set; }
        public string RuleDescription { get; set; }
        /// <summary>
        /// Every element carries all parameter slots, each nullable; nothing here checks which ones
        /// a given operator fills.
        /// </summary>
        public Nullable<System.DateTime> FirstDateParameter { get; set; }
        public Nullable<System.DateTime> SecondDateParameter { get; set; }
        public Nullable<double> FirstNumberParameter { get; set; }
        public Nullable<double> SecondNumberParameter { get; set; }
        public string TextualParameter { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        public virtual RuleFeature RuleFeature { get; set; }
    }

    #endregion Properties & Navigation
}

/*
 * Holds one time-bounded interest constraint with a priority, a type given as text, a required
 * percentage, optional royalty bounds and a royalty production value, valid between two required
 * dates.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class EcoInterestConstraint : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public EcoInterestConstraint()
        {
        }

        public int Priority { get; set; }
        public string TypeText { get; set; }
        public Nullable<double> ConstraintValue { get; set; }
        /// <summary>
        /// Unlike the other numbers here, ValuePercent is not nullable, so an unset value reads as
        /// 0.
        /// </summary>
        public double ValuePercent { get; set; }
        /// <summary>
        /// Nothing here checks that MinRoyaltyPercent does not exceed MaxRoyaltyPercent.
        /// </summary>
        public Nullable<double> MinRoyaltyPercent { get; set; }
        public Nullable<double> MaxRoyaltyPercent { get; set; }
        public Nullable<double> RoyaltyProduction { get; set; }
        public System.DateTime StartDate { get; set; }
        public System.DateTime EndDate { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}

/*
 * Records one lost-circulation event in a borehole: dates, depth range, fluid lost type and
 * amount, with free-text treatment, cause and comments.
 */
namespace GARRALIN.Kingdom.POCO
{
    using System;
    using GARRALIN.Kingdom.POCO.Interfaces;

    public class DrillLostCirculation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DrillLostCirculation()
        {
        }
        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        /// <summary>
        /// LoadFormat is a nullable int whose values are not interpreted anywhere in this class.
        /// </summary>
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public Nullable<int> FluidLostTypeId { get; set; }
        /// <summary>
        /// FluidAmountLost has no unit field beside it here, and a null value stays distinct from a
        /// recorded 0.
        /// </summary>
        public Nullable<double> FluidAmountLost { get; set; }
        public string Treatment { get; set; }
        public string ProbableCause { get; set; }
        public string Comments { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        /// <summary>
        /// FormationName and FluidLostType are optional references that sit beside the nullable
        /// FormationNameId and FluidLostTypeId. Borehole sits beside the non-nullable BoreholeId.
        /// None of them is set from its id here.
        /// </summary>
        public virtual FormationName FormationName { get; set; }
        public virtual FluidLostType FluidLostType { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}

/*
 * Holds one drilling objective for a borehole: a required borehole key, an optional formation key
 * with its virtual navigation property, and optional dates, depths and free text, all plain
 * settable properties.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class DrillObjective : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DrillObjective()
        {
        }

        /// <summary>
        /// A non-nullable int, so an objective always names a borehole, and it reads as 0 if never
        /// set.
        /// </summary>
        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public string Objective { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// FormationNameId and the FormationName navigation property are set separately, and
        /// nothing here makes them agree.
        /// </summary>
        public Nullable<int> FormationNameId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual Borehole Borehole { get; set; }
        public virtual FormationName FormationName { get; set; }
    }
}

/*
 * A squeeze record for one borehole: formation and squeeze type ids with their linked objects, a
 * number, a depth interval, material, amount, a date range and a success flag. It has no child
 * sets, so the constructor is empty.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompletionSqueeze : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompletionSqueeze()
        { }

        #region IKingdomPocoEntity

        public int BoreholeId { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public Nullable<int> SqueezeTypeId { get; set; }
        public Nullable<int> SqueezeNumber { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public string Material { get; set; }
        public string Comment { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        /// <summary>
        /// SuccessFlag is a string rather than a bool, so it may hold any text or null.
        /// </summary>
        public string SuccessFlag { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual Borehole Borehole { get; set; }
        public virtual FormationName FormationName { get; set; }
        public virtual SqueezeType SqueezeType { get; set; }
    }
}

/*
 * A tubing string record for one borehole with an event date range, depth interval, string number,
 * size, a formation name and a comment. It holds only a Borehole link and no child sets.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompletionTubing : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompletionTubing()
        { }

        #region IKingdomPocoEntity

        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> EventDateBegin { get; set; }
        public Nullable<System.DateTime> EventDateEnd { get; set; }
        public string Summary { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> TubingStringNumber { get; set; }
        /// <summary>
        /// FormationName is stored as plain text here, not as an id with a linked object as in the
        /// squeeze and header records.
        /// </summary>
        public string FormationName { get; set; }
        public Nullable<double> TubingSize { get; set; }
        public string Comment { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual Borehole Borehole { get; set; }
    }
}

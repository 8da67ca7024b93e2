/*
 * A packer record for one borehole with an event date range, a depth interval, packer size and
 * seal length, and links to a packer type and a company. It has no child collections, so the
 * constructor does nothing.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompletionPacker : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompletionPacker()
        { }

        #region IKingdomPocoEntity

        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> EventDateBegin { get; set; }
        public Nullable<System.DateTime> EventDateEnd { get; set; }
        public string Summary { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// PackerId and CompanyId are plain numbers held apart from the PackerType and CompanyName
        /// objects below; assigning one side leaves the other untouched.
        /// </summary>
        public Nullable<int> PackerId { get; set; }
        public Nullable<int> CompanyId { get; set; }
        public Nullable<double> PackerSize { get; set; }
        public Nullable<double> PackerSealLength { get; set; }
        public string TextBody { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual Borehole Borehole { get; set; }
        public virtual PackerType PackerType { get; set; }
        public virtual CompanyName CompanyName { get; set; }
    }
}

/*
 * A completion header tied to one borehole, holding dates, a depth interval, and completion type
 * and formation details as both ids and copied names, plus its perforation and treatment records.
 * Most values are nullable, so unset data stays null rather than zero; in this class only
 * BoreholeId is a value that cannot be null.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class CompletionHeader : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CompletionHeader()
        {
            // Both child sets start empty; they are separate from the Borehole reference, which
            // stays null until assigned.
            this.CompletionPerfs = new HashSet<CompletionPerf>();
            this.CompletionTreatments = new HashSet<CompletionTreatment>();
        }

        #region IKingdomPocoEntity

        public string Name { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        /// <summary>
        /// The type id and the type name and abbreviation are independent properties, so changing
        /// one does not update the others; the same holds for the formation id, name and
        /// abbreviation.
        /// </summary>
        public Nullable<int> CompletionTypeId { get; set; }
        public string CompletionTypeName { get; set; }
        public string CompletionTypeAbbrev { get; set; }
        public Nullable<int> ObservationNumber { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public string FormationName { get; set; }
        public string FormationAbbrev { get; set; }
        public string GravelPack { get; set; }
        public Nullable<double> MeshSize { get; set; }
        public string TextBody { get; set; }
        public int BoreholeId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }

        #endregion

        public virtual Borehole Borehole { get; set; }
        public virtual ICollection<CompletionPerf> CompletionPerfs { get; set; }
        public virtual ICollection<CompletionTreatment> CompletionTreatments { get; set; }
    }
}

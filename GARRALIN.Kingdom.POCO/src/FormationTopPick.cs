/*
 * Records a pick of a formation top name in a borehole, with an optional depth, dip, azimuth,
 * quality and source. The required ids are BoreholeId, FormationTopNameId and OwningAuthorId,
 * while WellId, QualityId and SourceId may be null. Audit data comes in two forms, string names
 * and int ids, which are set independently.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class FormationTopPick : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public FormationTopPick()
        {
        }

        public System.Nullable<int> LoadFormat { get; set; }

        public System.Nullable<double> Depth { get; set; }

        public int OwningAuthorId { get; set; }

        public System.Nullable<int> QualityId { get; set; }

        public int BoreholeId { get; set; }

        public int FormationTopNameId { get; set; }

        /// <summary>
        /// Quality text is stored beside QualityId rather than read from it, so the three can
        /// disagree unless all are set together.
        /// </summary>
        public string QualityName { get; set; }

        public string QualityAbbrev { get; set; }

        public System.Nullable<int> WellId { get; set; }

        public System.Nullable<int> SourceId { get; set; }

        public string Description { get; set; }

        public System.Nullable<double> Dip { get; set; }

        public System.Nullable<double> Azimuth { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public string CreateBy { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public string LastModifyBy { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public virtual POCO.Borehole Borehole { get; set; }

        public virtual POCO.FormationTopName FormationTopName { get; set; }

        public virtual POCO.Source Source { get; set; }

    }
}

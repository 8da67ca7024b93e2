/*
 * Describes a geophone placed in a borehole at a required depth, with name, display, quality and
 * author fields. Depth, BoreholeId, AuthoredNameId and DisplayInfoId are non-nullable and read 0
 * until set. The constructor assigns nothing, so ColorIndexInternal and Visibility start null
 * here. The Borehole reference is independent of BoreholeId.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class Geophone : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public Geophone()
        {
        }

        public System.Nullable<int> LoadFormat { get; set; }

        public double Depth { get; set; }

        public int OwningAuthorId { get; set; }

        public System.Nullable<int> QualityId { get; set; }

        public string Name { get; set; }

        public System.Nullable<int> ColorIndexInternal { get; set; }

        public System.Nullable<int> Visibility { get; set; }

        public int BoreholeId { get; set; }

        public string Abbreviation { get; set; }

        public int AuthoredNameId { get; set; }

        public int DisplayInfoId { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.Borehole Borehole { get; set; }

    }
}

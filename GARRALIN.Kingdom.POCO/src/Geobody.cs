/*
 * Holds a named geobody owned by an author, with an optional survey, mode, voxel count and path
 * locator, its attribute records and its display info entries. Both collections start as empty
 * HashSets. ZType, Mode and NumOfVoxels are nullable ints, so unset values read as null rather
 * than 0.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class Geobody : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public Geobody()
        {
			Attributes = new System.Collections.Generic.HashSet<POCO.GeobodyAttribute>();
			DisplayInfoCollection = new System.Collections.Generic.HashSet<POCO.DisplayInfo>();
        }

        public string Name { get; set; }

        public int OwningAuthorId { get; set; }

        public System.Nullable<int> ZType { get; set; }

        public string PathLocator { get; set; }

        /// <summary>
        /// This is nullable, so a geobody need not carry a survey id.
        /// </summary>
        public System.Nullable<int> SurveyId { get; set; }

        public System.Nullable<int> Mode { get; set; }

        public System.Nullable<int> NumOfVoxels { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.GeobodyAttribute> Attributes { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.DisplayInfo> DisplayInfoCollection { get; set; }

    }
}

/*
 * Records a folder location and the raster log files tied to it through two separate collections,
 * RasterLogFiles and OriginalRasterLogFiles. Both start as empty HashSets, and the same file
 * object can sit in both, since neither set knows about the other.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class Folder : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public Folder()
        {
			RasterLogFiles = new System.Collections.Generic.HashSet<POCO.RasterLogFile>();
			OriginalRasterLogFiles = new System.Collections.Generic.HashSet<POCO.RasterLogFile>();
        }

        public string Location { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.RasterLogFile> RasterLogFiles { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.RasterLogFile> OriginalRasterLogFiles { get; set; }

    }
}

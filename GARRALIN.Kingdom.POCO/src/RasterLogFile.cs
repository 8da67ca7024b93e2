/*
 * Describes one stored raster log image for a borehole: current and original file names, folder
 * and original folder, depth unit, image size, bits per pixel, compression, header and footer
 * bounds, remarks and audit data. It is the parent of RasterLogSection rows, whose set the
 * constructor creates empty. It holds references to two folders, a source, a unit and the
 * borehole.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RasterLogFile : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RasterLogFile()
        {
    			this.RasterLogSections = new HashSet<RasterLogSection>();
        }


        public Nullable<int> SourceId { get; set; }
        public int BoreholeId { get; set; }
        public string OriginalFileName { get; set; }
        /// <summary>
        /// RasterLogFolderId is required while OriginalRasterLogFolderId is nullable; each has its
        /// own Folder reference, RasterLogFolder and OriginalRasterLogFolder.
        /// </summary>
        public int RasterLogFolderId { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// No member here ties this id to the Unit reference, so code reading one should not assume
        /// the other was set.
        /// </summary>
        public Nullable<int> OriginalDepthUnitId { get; set; }
        public Nullable<int> ImageHeight { get; set; }
        public Nullable<int> ImageWidth { get; set; }
        public Nullable<int> BitsPerPixel { get; set; }
        public Nullable<int> CompressionMethod { get; set; }
        /// <summary>
        /// Header and footer bounds are separate nullable values, with no check that top comes
        /// before bottom or left before right.
        /// </summary>
        public Nullable<int> FileHeaderTop { get; set; }
        public Nullable<int> FileHeaderBottom { get; set; }
        public Nullable<int> FileFooterTop { get; set; }
        public Nullable<int> FileFooterBottom { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string Remarks { get; set; }
        public Nullable<int> OriginalRasterLogFolderId { get; set; }
        public Nullable<int> FileHeaderLeft { get; set; }
        public Nullable<int> FileHeaderRight { get; set; }
        public Nullable<int> FileFooterLeft { get; set; }
        public Nullable<int> FileFooterRight { get; set; }
        /// <summary>
        /// Plain ints, so both read 0 until set; the class gives no meaning to their values.
        /// </summary>
        public int InternalIsInverted { get; set; }
        public int InternalType { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        

        public virtual Folder RasterLogFolder { get; set; }
        public virtual Source Source { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual ICollection<RasterLogSection> RasterLogSections { get; set; }
        public virtual Borehole Borehole { get; set; }
        public virtual Folder OriginalRasterLogFolder { get; set; }
    }

    #endregion Properties & Navigation
}

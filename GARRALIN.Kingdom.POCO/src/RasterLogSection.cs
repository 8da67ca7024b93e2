/*
 * Represents one section of a raster log file: run number and date, original depth type, start and
 * end bounds, left and right bounds, header and footer bounds, vertical scale, remarks and audit
 * data. It belongs to a RasterLogFile and owns three child sets, depth calibrations, tracks and
 * TRasterLogTrack rows. The constructor creates these sets empty so calibrations and tracks can be
 * attached to a new section directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RasterLogSection : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RasterLogSection()
        {
    			this.RasterLogDepthCalibrations = new HashSet<RasterLogDepthCalibration>();
    			this.TRasterLogTracks = new HashSet<TRasterLogTrack>();
    			this.RasterLogTracks = new HashSet<RasterLogTrack>();
        }


        public int RasterLogFileId { get; set; }
        public Nullable<int> OriginalDepthType { get; set; }
        public Nullable<int> RunNumber { get; set; }
        public Nullable<System.DateTime> RunDate { get; set; }
        /// <summary>
        /// SectionStart and SectionLeft are required and start at 0, while SectionEnd and
        /// SectionRight are nullable; nothing checks that an end lies past its start.
        /// </summary>
        public int SectionStart { get; set; }
        public Nullable<int> SectionEnd { get; set; }
        public Nullable<int> SectionHeaderTop { get; set; }
        public Nullable<int> SectionHeaderBottom { get; set; }
        public Nullable<int> SectionFooterTop { get; set; }
        public Nullable<int> SectionFooterBottom { get; set; }
        /// <summary>
        /// Null when no vertical scale was given; the class does no scaling itself.
        /// </summary>
        public Nullable<double> VerticalScale { get; set; }
        public string Remarks { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<int> SectionHeaderLeft { get; set; }
        public Nullable<int> SectionHeaderRight { get; set; }
        public Nullable<int> SectionFooterLeft { get; set; }
        public Nullable<int> SectionFooterRight { get; set; }
        public int SectionLeft { get; set; }
        public Nullable<int> SectionRight { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        

        public virtual RasterLogFile RasterLogFile { get; set; }
        public virtual ICollection<RasterLogDepthCalibration> RasterLogDepthCalibrations { get; set; }
        public virtual ICollection<TRasterLogTrack> TRasterLogTracks { get; set; }
        public virtual ICollection<RasterLogTrack> RasterLogTracks { get; set; }
    }

    #endregion Properties & Navigation
}

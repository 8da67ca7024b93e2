/*
 * Places one log curve inside a raster log section. It links a section, a raster log name, an
 * optional unit and a borehole, and holds image, header and footer bounds for the track along with
 * remarks and audit values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RasterLogTrack : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RasterLogTrack() { }


        /// <summary>
        /// RasterLogSectionId, RasterLogNameId and BoreholeId are required ints, so an instance
        /// holds 0 for each until set.
        /// </summary>
        public int RasterLogSectionId { get; set; }
        public int RasterLogNameId { get; set; }
        public Nullable<int> UnitId { get; set; }
        public Nullable<int> TrackImageTop { get; set; }
        public Nullable<int> TrackImageBottom { get; set; }
        public Nullable<int> TrackImageLeft { get; set; }
        public Nullable<int> TrackImageRight { get; set; }
        public Nullable<int> TrackHeaderTop { get; set; }
        public Nullable<int> TrackHeaderBottom { get; set; }
        public Nullable<int> TrackFooterTop { get; set; }
        public Nullable<int> TrackFooterBottom { get; set; }
        public string Remarks { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    	/// <summary>
    	/// BoreholeId has no reference property here and is not taken from the section; it must be
    	/// set on its own.
    	/// </summary>
    	public int BoreholeId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        

        public virtual RasterLogSection RasterLogSection { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual RasterLogName RasterLogName { get; set; }
    }

    #endregion Properties & Navigation
}

/*
 * Describes one raster log track as settable properties plus virtual links to its section, name
 * and unit objects, with the shared entity members inherited from KingdomPocoEntityBase. Ids and
 * linked objects are assigned separately, so nothing here keeps RasterLogSectionId,
 * RasterLogNameId or UnitId in step with the objects.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TRasterLogTrack : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TRasterLogTrack()
        {
        }
    
    	public int RasterLogSectionId  { get; set; }
        public int RasterLogNameId  { get; set; }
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
        /// <summary>
        /// The text author fields and the numeric CreateById and LastModifyById exist side by side,
        /// and neither is filled from the other.
        /// </summary>
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string LastModifyBy { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<int> LastModifyById { get; set; }
    
        public virtual RasterLogSection RasterLogSection { get; set; }
        public virtual Unit Unit { get; set; }
        public virtual RasterLogName RasterLogName { get; set; }
    }
}

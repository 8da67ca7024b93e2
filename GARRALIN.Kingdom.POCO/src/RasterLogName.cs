/*
 * Names a raster log curve with an abbreviation, an optional log type and type value, and audit
 * fields. It collects the RasterLogTrack and TRasterLogTrack rows that refer to it, and the
 * constructor starts both as empty sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    #region Properties & Navigation

    public partial class RasterLogName : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public RasterLogName()
        {
    			this.RasterLogTracks = new HashSet<RasterLogTrack>();
    			this.TRasterLogTracks = new HashSet<TRasterLogTrack>();
        }


        public string Name { get; set; }
        public string Abbreviation { get; set; }
        public Nullable<int> LogTypeId { get; set; }
        /// <summary>
        /// TypeIdValue is a nullable int separate from LogTypeId and has no reference property of
        /// its own.
        /// </summary>
        public Nullable<int> TypeIdValue { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        

        public virtual LogType LogType { get; set; }
        public virtual ICollection<RasterLogTrack> RasterLogTracks { get; set; }
        public virtual ICollection<TRasterLogTrack> TRasterLogTracks { get; set; }
    }

    #endregion Properties & Navigation
}

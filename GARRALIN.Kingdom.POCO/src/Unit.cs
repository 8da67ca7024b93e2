/*
 * Names a unit that log data and raster log records point back to, through the four collections
 * set up by the constructor.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the Unit table.
    /// </summary>
    public partial class Unit : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so code can add to or count them on a new
        /// unit without a null check; a HashSet ignores a second add of the same instance.
        /// </summary>
        public Unit()
        {
            this.LogData = new HashSet<LogData>();
            this.RasterLogFiles = new HashSet<RasterLogFile>();
            this.TRasterLogTrack = new HashSet<TRasterLogTrack>();
            this.RasterLogTracks = new HashSet<RasterLogTrack>();
        }

        public string Name { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual ICollection<LogData> LogData { get; set; }
        public virtual ICollection<RasterLogFile> RasterLogFiles { get; set; }
        public virtual ICollection<TRasterLogTrack> TRasterLogTrack { get; set; }
        public virtual ICollection<RasterLogTrack> RasterLogTracks { get; set; }
    }
}

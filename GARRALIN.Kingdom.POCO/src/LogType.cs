/*
 * Entity for a log type name and abbreviation. It gathers the curve names and raster log names
 * that belong to it, and carries nullable audit ids and dates.
 */
using System;
using System.Collections.Generic;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class LogType : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        /// <summary>
        /// Both collections start empty, so callers can enumerate or add without a null check.
        /// </summary>
        public LogType()
        {
            this.LogCurveNames = new HashSet<LogCurveName>();
            this.RasterLogNames = new HashSet<RasterLogName>();
        }

        public string Name { get; set; }
        public string Abbreviation { get; set; }
        /// <summary>
        /// Nullable; a type may exist with no value here.
        /// </summary>
        public Nullable<int> TypeIdValue { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual ICollection<LogCurveName> LogCurveNames { get; set; }
        public virtual ICollection<RasterLogName> RasterLogNames { get; set; }
    }
}

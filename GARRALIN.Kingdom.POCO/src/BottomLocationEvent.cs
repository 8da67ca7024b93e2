/*
 * Holds one bottom location event of a borehole: its begin and end dates, a depth range, the
 * survey company and date, and the bottom hole position as X/Y and as latitude/longitude, with
 * nullable creation and change stamps.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the BottomLocationEvent table.
    /// </summary>
    public partial class BottomLocationEvent : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int BoreholeId { get; set; }
        public DateTime? EventDateBegin { get; set; }
        public DateTime? EventDateEnd { get; set; }
        public string Summary { get; set; }
        public int? LoadFormat { get; set; }
        public double? StartDepth { get; set; }
        public double? EndDepth { get; set; }
        public string Company { get; set; }
        public DateTime? SurveyDate { get; set; }
        /// <summary>
        /// BottomHoleLocX/Y and Latitude/Longitude are stored side by side. Nothing here derives
        /// one pair from the other or checks that they match, and any of the four may be null.
        /// </summary>
        public double? BottomHoleLocX { get; set; }
        public double? BottomHoleLocY { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public double? Depth { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        public virtual Borehole Borehole { get; set; }
    }
}

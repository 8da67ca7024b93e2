/*
 * Holds offshore location identifiers for a well location, plus text and numeric author fields.
 * All members are plain auto-properties on a KingdomPocoEntityBase subclass.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TWellOffshore : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TWellOffshore()
        {
        }
       
        public Nullable<int> WellLocationId { get; set; }
        /// <summary>
        /// Every location identifier is a string, so block and area values are stored as text
        /// without parsing.
        /// </summary>
        public String OCSNumber { get; set; }
        public String BlockNumber { get; set; }
        public String AreaName { get; set; }
        public String UTMQuadrant { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public String CreateBy { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
        public String LastModifyBy { get; set; }
        public Nullable<Int32> CreateById { get; set; }
        public Nullable<Int32> LastModifyById { get; set; }
    }
}

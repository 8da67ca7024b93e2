/*
 * Holds the header of a test, with borehole, type, formation, reservoir and field ids plus depth
 * and date ranges. All members are plain auto-properties on a KingdomPocoEntityBase subclass.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TTestHeader : KingdomPocoEntityBase, IKingdomPocoEntity
    {
       
        public TTestHeader()
        {
        }
        
        /// <summary>
        /// Every id here is nullable, so a header can exist without a borehole, type, formation,
        /// reservoir or field.
        /// </summary>
        public Nullable<int> BoreholeId { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        public Nullable<Double> StartDepth { get; set; }
        public Nullable<Double> EndDepth { get; set; }
        public Nullable<int> TestTypeId { get; set; }
        public String TestSubtypeName { get; set; }
        /// <summary>
        /// TestNumber is kept as text, so any string, including one with leading zeros or letters,
        /// is stored unchanged.
        /// </summary>
        public String TestNumber { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public Nullable<int> ReservoirId { get; set; }
        public Nullable<int> ProducingFieldId { get; set; }
        public String Comment { get; set; }
        public Nullable<DateTime> StartDate { get; set; }
        public Nullable<DateTime> EndDate { get; set; }
        public String Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<DateTime> LastModifyDate { get; set; }
       
    }
}

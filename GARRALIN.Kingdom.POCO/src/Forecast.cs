/*
 * Holds one named production forecast with its summary figures and the ForecastSegment records
 * that make it up. The constructor creates an empty Segments set. Adding a segment there does not
 * set that segment's Forecast or ForecastId.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class Forecast : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public Forecast()
        {
			Segments = new System.Collections.Generic.HashSet<POCO.ForecastSegment>();
        }

        public string Name { get; set; }

        public string ProductionTypeText { get; set; }

        public string WellTitle { get; set; }

        public double EUR { get; set; }

        public double RemainingReserves { get; set; }

        /// <summary>
        /// This is non-nullable, so an instance that never had it set reports DateTime.MinValue
        /// rather than no value.
        /// </summary>
        public System.DateTime Life { get; set; }

        public double CumProduction { get; set; }

        public int OwningAuthorId { get; set; }

        public int AuthoredNameId { get; set; }

        public string Abbreviation { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.ForecastSegment> Segments { get; set; }
        public int ParentId { get; set; }

    }
}

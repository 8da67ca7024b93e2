/*
 * Stores a reusable forecast setup: production, date and end type texts, a span in Years and
 * Months, an equation type with exponent and decline rate, and optional rate, volume and date
 * limits. It has no navigation properties and no constructor logic, so each field keeps its type's
 * default until assigned. That default is null for strings and nullables, and 0 for Exponent,
 * DeclineRate, OwningAuthorId and AuthoredNameId.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class ForecastTemplate : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public ForecastTemplate()
        {
        }

        public string ProductionTypeText { get; set; }

        public string DateTypeText { get; set; }

        /// <summary>
        /// Years and Months are separate nullable counts, and nothing here combines them or limits
        /// Months to a range.
        /// </summary>
        public System.Nullable<int> Years { get; set; }

        public string EndTypeText { get; set; }

        public System.Nullable<int> Months { get; set; }

        public int OwningAuthorId { get; set; }

        public string Name { get; set; }

        public string EquationTypeText { get; set; }

        public string BestFitString { get; set; }

        public double Exponent { get; set; }

        public double DeclineRate { get; set; }

        public string IsRateLimitString { get; set; }

        public System.Nullable<double> MinAllowableRate { get; set; }

        public System.Nullable<double> MaxAllowableRate { get; set; }

        public string IsVolumeLimitString { get; set; }

        public System.Nullable<double> VolumeLimit { get; set; }

        public string IsDateLimitString { get; set; }

        public System.Nullable<System.DateTime> DateLimit { get; set; }

        public int AuthoredNameId { get; set; }

        public string Abbreviation { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

    }
}

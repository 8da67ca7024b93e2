/*
 * Describes one piece of a forecast: an equation type, its decline figures, a date span, and
 * optional rate, volume and date limits. The Is*String members hold their flags as text. No code
 * here checks that StartDate precedes EndDate or that MinAllowableRate stays below
 * MaxAllowableRate.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class ForecastSegment : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public ForecastSegment()
        {
        }

        public string BestFitString { get; set; }

        public string EquationTypeText { get; set; }

        public System.DateTime StartDate { get; set; }

        public System.DateTime EndDate { get; set; }

        public string IsRateLimitString { get; set; }

        public string IsVolumeLimitString { get; set; }

        public string IsDateLimitString { get; set; }

        public System.Nullable<double> MaxAllowableRate { get; set; }

        public System.Nullable<double> MinAllowableRate { get; set; }

        public System.Nullable<System.DateTime> DateLimit { get; set; }

        public System.Nullable<double> VolumeLimit { get; set; }

        /// <summary>
        /// Exponent and DeclineRate are non-nullable, unlike StartRate and EndRate, so they read 0
        /// when never assigned instead of reading as missing.
        /// </summary>
        public double Exponent { get; set; }

        public double DeclineRate { get; set; }

        public System.Nullable<double> StartRate { get; set; }

        public System.Nullable<double> EndRate { get; set; }

        public string AutoModelingModeString { get; set; }

        public System.DateTime ReferenceDate { get; set; }

        public string IsAdditiveString { get; set; }

        /// <summary>
        /// This is independent of the Forecast reference below, so each must be set on its own.
        /// </summary>
        public int ForecastId { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.Forecast Forecast { get; set; }

    }
}

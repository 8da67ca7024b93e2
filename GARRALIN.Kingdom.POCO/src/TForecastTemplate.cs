/*
 * Stores the settings of a forecast template as settable properties with no logic: production,
 * date, end and equation types as text, decline exponent and rate, and optional rate, volume and
 * date limits. Each limit is a flag string plus a nullable value, and the class does not check one
 * against the other.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TForecastTemplate : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TForecastTemplate()
        {
        }
    
        public string ProductionTypeText { get; set; }
        public string DateTypeText { get; set; }
        /// <summary>
        /// Years and Months are nullable, so either can be left without a value, unlike Exponent
        /// and DeclineRate, which default to 0.
        /// </summary>
        public Nullable<int> Years { get; set; }
        public string EndTypeText { get; set; }
        public Nullable<int> Months { get; set; }
        public int OwningAuthorId { get; set; }
        public int AuthoredNameId { get; set; }
        public string EquationTypeText { get; set; }
        public string BestFitString { get; set; }
        public double Exponent { get; set; }
        public double DeclineRate { get; set; }
        /// <summary>
        /// Flags such as this one are held as strings, and no conversion to bool happens in this
        /// class.
        /// </summary>
        public string IsRateLimitString { get; set; }
        public Nullable<double> MinAllowableRate { get; set; }
        public Nullable<double> MaxAllowableRate { get; set; }
        public string IsVolumeLimitString { get; set; }
        public Nullable<double> VolumeLimit { get; set; }
        public string IsDateLimitString { get; set; }
        public Nullable<System.DateTime> DateLimit { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}

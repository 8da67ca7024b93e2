/*
 * Carries one forecast result for a well as plain settable properties with no logic: production
 * type and well title as text, EUR, remaining reserves, cumulative production, a Life date, two
 * author ids and the audit fields.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class TForecast : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public TForecast()
        {
        }
    
        public string ProductionTypeText { get; set; }
        public string WellTitle { get; set; }
        public double EUR { get; set; }
        public double RemainingReserves { get; set; }
        /// <summary>
        /// Life is a non-nullable DateTime, so an instance never given one reads as
        /// DateTime.MinValue, not null.
        /// </summary>
        public System.DateTime Life { get; set; }
        public double CumProduction { get; set; }
        public int OwningAuthorId { get; set; }
        public int AuthoredNameId { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    }
}

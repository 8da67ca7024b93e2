/*
 * Links a borehole to one deviation survey through the required BoreholeId and DeviationSurveyId,
 * with the Borehole and DeviationSurvey objects beside them and nullable creation and change
 * stamps.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the ActiveDeviation table.
    /// </summary>
    public partial class ActiveDeviation : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public int BoreholeId { get; set; }
        public int DeviationSurveyId { get; set; }
        public int? CreateById { get; set; }
        public DateTime? CreateDate { get; set; }
        public int? LastModifyById { get; set; }
        public DateTime? LastModifyDate { get; set; }
        /// <summary>
        /// Each id and its object are separate auto-properties, so setting one leaves the other as
        /// it was.
        /// </summary>
        public virtual Borehole Borehole { get; set; }
        public virtual DeviationSurvey DeviationSurvey { get; set; }
    }
}

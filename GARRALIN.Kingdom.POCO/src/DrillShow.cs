/*
 * Holds one drilling show for a borehole as settable properties. It has a required borehole key
 * and several optional keys to lookup entities, each paired with a virtual navigation property.
 * Gas percentages, cut values, gas readings, depths, dates and text follow, none checked or
 * derived here.
 */
using System;
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{
    public class DrillShow : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DrillShow()
        {
        }

        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        /// <summary>
        /// Each of these optional keys has a matching navigation property below; null means no
        /// lookup value was chosen.
        /// </summary>
        public Nullable<int> ShowSourceTypeId { get; set; }
        public Nullable<int> ShowTypeId { get; set; }
        public Nullable<int> QualityId { get; set; }
        public Nullable<int> ChloridesChangeId { get; set; }
        public Nullable<int> ChromaAnalysisId { get; set; }
        /// <summary>
        /// Six separate nullable percentages; nothing here requires them to lie in 0 to 100 or to
        /// add up to any total.
        /// </summary>
        public Nullable<double> PercentC1 { get; set; }
        public Nullable<double> PercentC2 { get; set; }
        public Nullable<double> PercentC3 { get; set; }
        public Nullable<double> PercentC4 { get; set; }
        public Nullable<double> PercentC5 { get; set; }
        public Nullable<double> PercentC6 { get; set; }
        /// <summary>
        /// CutType and CutQuality are stored as numbers, not as keys to lookup entities the way
        /// ShowTypeId and QualityId are.
        /// </summary>
        public Nullable<double> CutType { get; set; }
        public Nullable<double> CutQuality { get; set; }
        public Nullable<double> MaxGas { get; set; }
        public Nullable<double> BackgroundGas { get; set; }
        public string Comments { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public string Summary { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        /// <summary>
        /// The navigation properties are virtual so a derived type can override them, and each is
        /// null until assigned.
        /// </summary>
        public virtual Borehole Borehole { get; set; }
        public virtual FormationName FormationName { get; set; }
        public virtual ShowSourceType ShowSourceType { get; set; }
        public virtual ShowType ShowType { get; set; }
        public virtual Quality Quality { get; set; }
        public virtual ChloridesChange ChloridesChange { get; set; }
        public virtual ChromaAnalysis ChromaAnalysis { get; set; }
    }
}

/*
 * Holds one core sample's measured rock and fluid properties as plain settable values, linked
 * upward to a CoreAnalysis and downward to its CoreSampleDescription rows. The class does no
 * calculation or validation; it only carries values between whatever loads and saves it. Creating
 * an empty description set in the constructor is the only setup it performs.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    public class CoreSampleAnalysis : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public CoreSampleAnalysis()
        {
            // Starting with an empty set lets a new instance take descriptions through Add
            // straight away, and reading Count gives 0 instead of failing on null. Callers can
            // still replace the whole collection through the setter.
            this.CoreSampleDescriptions = new HashSet<CoreSampleDescription>();
        }
    
        /// <summary>
        /// This id is non-nullable, so a new instance reports 0 here until a caller sets it.
        /// Nothing ties it to the CoreAnalysis reference below.
        /// </summary>
        public int CoreAnalysisId { get; set; }
        public string SampleNumber { get; set; }
        public Nullable<int> AnalysisNumber { get; set; }
        /// <summary>
        /// Each measurement from here on is Nullable&lt;double&gt;, so an unmeasured value stays
        /// null and is distinct from a measured 0.0.
        /// </summary>
        public Nullable<double> BDensity { get; set; }
        public Nullable<double> BVolume { get; set; }
        public Nullable<double> BWaterSaturation { get; set; }
        public Nullable<double> BGasSaturation { get; set; }
        public Nullable<double> BOilSaturation { get; set; }
        public Nullable<double> Cec { get; set; }
        public Nullable<double> Porosity { get; set; }
        public Nullable<double> IrrWaterSaturation { get; set; }
        public Nullable<double> ResWaterSaturation { get; set; }
        public Nullable<double> ResOilSaturation { get; set; }
        public Nullable<double> ResGasSaturation { get; set; }
        public Nullable<double> GrainDensity { get; set; }
        public Nullable<double> EffectivePorosity { get; set; }
        public Nullable<double> HeliumPorosity { get; set; }
        public Nullable<double> KVertical { get; set; }
        /// <summary>
        /// The units text is stored separately from KVertical, and nothing here converts the number
        /// or checks it against that text.
        /// </summary>
        public string KVerticalUnits { get; set; }
        public Nullable<double> KVerticalQuality { get; set; }
        public Nullable<double> KMaxHorizontal { get; set; }
        public Nullable<double> KHorizontal90 { get; set; }
        public Nullable<double> ConfSaturationPSI { get; set; }
        public Nullable<double> ConfPermeabilityPSI { get; set; }
        public Nullable<double> ConfPorosityPSI { get; set; }
        public Nullable<double> WResistivity { get; set; }
        public Nullable<double> WResistivityTemperature { get; set; }
        public Nullable<double> WResistivityIndex { get; set; }
        public Nullable<double> SkinFactor { get; set; }
        public Nullable<double> KlinKVert { get; set; }
        public Nullable<double> KlinKHorz { get; set; }
        public Nullable<double> KlinKMax { get; set; }
        public Nullable<double> KlinK90 { get; set; }
        public string Notes { get; set; }
        public Nullable<double> KHorizontal { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
        /// <summary>
        /// This reference is virtual, like the collection below, so a derived type can override its
        /// getter and setter.
        /// </summary>
        public virtual CoreAnalysis CoreAnalysis { get; set; }
        public virtual ICollection<CoreSampleDescription> CoreSampleDescriptions { get; set; }
    }
}

/*
 * Records one casing string run in a borehole: depth range, dates, sizes, cement details and
 * lookups for formation, casing type, grade, connection and company. It only stores values. Each
 * Id property sits beside a virtual reference of the matching type, and nothing here keeps the two
 * in step.
 */
namespace GARRALIN.Kingdom.POCO
{
    using System;
    using GARRALIN.Kingdom.POCO.Interfaces;

    public class DrillCasing : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DrillCasing()
        {
        }
        public int BoreholeId { get; set; }
        /// <summary>
        /// double? and the Nullable&lt;double&gt; used below are the same type, so these fields
        /// behave exactly like the others: null means unset, which is distinct from zero.
        /// </summary>
        public double? StartDepth { get; set; }
        /// <summary>
        /// Nothing checks that EndDepth is not less than StartDepth, so a range of 2000 to 1500 is
        /// stored as given.
        /// </summary>
        public double? EndDepth { get; set; }
        public double? CasingSize { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public Nullable<int> CasingTypeId { get; set; }
        public Nullable<int> CasingGradeId { get; set; }
        public Nullable<double> NominalWeight { get; set; }
        public Nullable<int> CompanyNameId { get; set; }
        public Nullable<double> MultiStageToolDepth { get; set; }
        public string CementType { get; set; }
        public Nullable<double> CementAmount { get; set; }
        public Nullable<double> HoleSize { get; set; }
        /// <summary>
        /// TopOfCement, like the other cement figures, is stored as supplied and is not derived
        /// from CementAmount, SlurryVolume or HoleSize.
        /// </summary>
        public Nullable<double> TopOfCement { get; set; }
        public Nullable<double> SlurryVolume { get; set; }
        public Nullable<int> CasingConnectionId { get; set; }
        public Nullable<double> LeakoffTestWeight { get; set; }
        public Nullable<double> CasingInnerDiameter { get; set; }
        public Nullable<double> CasingDriftDiameter { get; set; }
        public string Comment { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual Borehole Borehole { get; set; }
        public virtual CasingConnection CasingConnection { get; set; }
        public virtual CasingGrade CasingGrade { get; set; }
        public virtual CasingType CasingType { get; set; }
        public virtual FormationName FormationName { get; set; }
        public virtual CompanyName CompanyName { get; set; }
    }
}

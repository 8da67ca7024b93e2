/*
 * Records one liner run in a borehole with its dates, depth range, size, weight, cement figures
 * and lookups for formation, liner type, grade and hanger type; the class stores values and does
 * no computation.
 */
namespace GARRALIN.Kingdom.POCO
{
    using System;
    using GARRALIN.Kingdom.POCO.Interfaces;

    public class DrillLiner : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public DrillLiner()
        {
        }
        /// <summary>
        /// BoreholeId defaults to 0 until it is set and is independent of the Borehole reference,
        /// so assigning one does not fill in the other.
        /// </summary>
        public int BoreholeId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string Summary { get; set; }
        public Nullable<double> StartDepth { get; set; }
        public Nullable<double> EndDepth { get; set; }
        public Nullable<int> FormationNameId { get; set; }
        public Nullable<double> LinerSize { get; set; }
        public Nullable<int> LinerTypeId { get; set; }
        public Nullable<int> LinerGradeId { get; set; }
        public Nullable<double> Weight { get; set; }
        public Nullable<int> HangerTypeId { get; set; }
        public Nullable<double> CementAmount { get; set; }
        public Nullable<double> TopOfCement { get; set; }
        public Nullable<double> ScreenSize { get; set; }
        public Nullable<double> LeakoffTestWeight { get; set; }
        /// <summary>
        /// The inner and drift diameters are kept separately from LinerSize and are not derived
        /// from it.
        /// </summary>
        public Nullable<double> LinerInnerDiameter { get; set; }
        public Nullable<double> LinerDriftDiameter { get; set; }
        public string Comment { get; set; }
        public Nullable<int> CreateById { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> LastModifyById { get; set; }
        public Nullable<System.DateTime> LastModifyDate { get; set; }
    
        public virtual Borehole Borehole { get; set; }
        public virtual FormationName FormationName { get; set; }
        public virtual LinerType LinerType { get; set; }
        public virtual LinerGrade LinerGrade { get; set; }
        public virtual HangerType HangerType { get; set; }
    }
}

/*
 * Describes one test run in a borehole: its type, subtype name, test number, depth and date spans,
 * comments, and optional links to a formation name and producing field. The three child sets start
 * empty. BoreholeId and TestTypeId are non-nullable and read 0 when unset. FormationNameId and
 * ProducingFieldId may be null for a test with no such link.
 */
using GARRALIN.Kingdom.POCO.Interfaces;

namespace GARRALIN.Kingdom.POCO
{  
    public class FormationTestHeader : KingdomPocoEntityBase, IKingdomPocoEntity
    {
         public FormationTestHeader()
        {
			TestBottomHolePressures = new System.Collections.Generic.HashSet<POCO.TestBottomHolePressure>();
			TestFormations = new System.Collections.Generic.HashSet<POCO.TestFormation>();
			TestSurfacePressures = new System.Collections.Generic.HashSet<POCO.TestSurfacePressure>();
        }

        public int BoreholeId { get; set; }

        public int TestTypeId { get; set; }

        public string TestSubtypeName { get; set; }

        public string TestNumber { get; set; }

        /// <summary>
        /// Both depths and both dates are nullable and unchecked, so a test may carry only a start,
        /// only an end, or a start after its end.
        /// </summary>
        public System.Nullable<double> StartDepth { get; set; }

        public System.Nullable<double> EndDepth { get; set; }

        public System.Nullable<System.DateTime> StartDate { get; set; }

        public System.Nullable<System.DateTime> EndDate { get; set; }

        public string Comment { get; set; }

        public string Summary { get; set; }

        public System.Nullable<int> FormationNameId { get; set; }

        public System.Nullable<int> ProducingFieldId { get; set; }

        public System.Nullable<int> CreateById { get; set; }

        public System.Nullable<System.DateTime> CreateDate { get; set; }

        public System.Nullable<int> LastModifyById { get; set; }

        public System.Nullable<System.DateTime> LastModifyDate { get; set; }

        public virtual POCO.Borehole Borehole { get; set; }

        /// <summary>
        /// This goes with TestTypeId. As with the other id and reference pairs here, setting one
        /// does not set the other.
        /// </summary>
        public virtual POCO.BoreholeEventTestType TestType { get; set; }

        public virtual POCO.FormationName FormationName { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.TestBottomHolePressure> TestBottomHolePressures { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.TestFormation> TestFormations { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.TestSurfacePressure> TestSurfacePressures { get; set; }

        public virtual POCO.ProducingField ProducingField { get; set; }

    }
}

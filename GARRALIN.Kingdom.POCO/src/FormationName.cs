/*
 * Extends SharedNameBase with every record set that points at a formation name: completion
 * squeezes, boreholes, production histories and cumulatives, drilling shows, lost circulation,
 * objectives, casings and liners, core formations, and production and formation test headers. The
 * constructor gives each of the sixteen collections an empty HashSet, so callers can add to any of
 * them straight away. None of these sets is linked to the foreign key or reference on the other
 * record, so adding here and setting that record's field are separate steps.
 */
namespace GARRALIN.Kingdom.POCO
{  
    public class FormationName : SharedNameBase
    {
         public FormationName()
        {
			CompletionSqueezes = new System.Collections.Generic.HashSet<POCO.CompletionSqueeze>();
			Boreholes = new System.Collections.Generic.HashSet<POCO.Borehole>();
			ProductionDispositionHistories = new System.Collections.Generic.HashSet<POCO.ProductionDispositionHistory>();
			ProductionVolumeHistories = new System.Collections.Generic.HashSet<POCO.ProductionVolumeHistory>();
			ProductionImportedCumulatives = new System.Collections.Generic.HashSet<POCO.ProductionImportedCumulative>();
			ProductionCumulativeCustomizeds = new System.Collections.Generic.HashSet<POCO.ProductionCumulativeCustomized>();
			ProductionCumulativeTotals = new System.Collections.Generic.HashSet<POCO.ProductionCumulativeTotal>();
			DrillShows = new System.Collections.Generic.HashSet<POCO.DrillShow>();
			DrillLostCirculations = new System.Collections.Generic.HashSet<POCO.DrillLostCirculation>();
			DrillObjectives = new System.Collections.Generic.HashSet<POCO.DrillObjective>();
			DrillCasings = new System.Collections.Generic.HashSet<POCO.DrillCasing>();
			DrillLiners = new System.Collections.Generic.HashSet<POCO.DrillLiner>();
			CoreFormations = new System.Collections.Generic.HashSet<POCO.CoreFormation>();
			ProductionTestHeaders = new System.Collections.Generic.HashSet<POCO.ProductionTestHeader>();
			FormationTestHeaders = new System.Collections.Generic.HashSet<POCO.FormationTestHeader>();
			// This is a second Borehole set, distinct from Boreholes. A borehole can be held in
			// either, both or neither, since the two HashSets are unrelated.
			FormationAtBottomBoreholes = new System.Collections.Generic.HashSet<POCO.Borehole>();
        }

        /// <summary>
        /// The setters accept any ICollection, including null, and replace the empty set made by
        /// the constructor.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<POCO.CompletionSqueeze> CompletionSqueezes { get; set; }

        /// <summary>
        /// This is not the same set as FormationAtBottomBoreholes below, so pick the one that
        /// matches the borehole field being linked.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<POCO.Borehole> Boreholes { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.ProductionDispositionHistory> ProductionDispositionHistories { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.ProductionVolumeHistory> ProductionVolumeHistories { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.ProductionImportedCumulative> ProductionImportedCumulatives { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.ProductionCumulativeCustomized> ProductionCumulativeCustomizeds { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.ProductionCumulativeTotal> ProductionCumulativeTotals { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.DrillShow> DrillShows { get; set; }

        /// <summary>
        /// FluidLostType carries its own DrillLostCirculations set, so one record can sit under
        /// both a formation name and a lost type.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<POCO.DrillLostCirculation> DrillLostCirculations { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.DrillObjective> DrillObjectives { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.DrillCasing> DrillCasings { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.DrillLiner> DrillLiners { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.CoreFormation> CoreFormations { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.ProductionTestHeader> ProductionTestHeaders { get; set; }

        /// <summary>
        /// FormationTestHeader.FormationNameId and its FormationName reference point back here, but
        /// filling one side leaves the other untouched.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<POCO.FormationTestHeader> FormationTestHeaders { get; set; }

        public virtual System.Collections.Generic.ICollection<POCO.Borehole> FormationAtBottomBoreholes { get; set; }

    }
}

namespace GARRALIN.Kingdom.POCO
{
    using System;

    // Columns that the well query (part 011) reads and writes: the saved well subsets and
    // spatial subsets, and the well's label, reference elevation and last change.

    public partial class Well
    {
        public string Label { get; set; }

        public Nullable<double> ReferenceElevation { get; set; }

        public Nullable<DateTime> LastModifyDate { get; set; }
    }

    public partial class WellSubset
    {
        public string Name { get; set; }

        public int OwningAuthorId { get; set; }

        /// <summary>
        /// "Y" for a dynamic subset, whose boreholes are found again by its query each time.
        /// </summary>
        public string IsDynamicInternal { get; set; }

        public string Version { get; set; }

        public Nullable<int> VisibilityMask { get; set; }

        /// <summary>
        /// The queries of the subset, as XML.
        /// </summary>
        public string Query { get; set; }

        public bool QueryVisibleWellsOnly { get; set; }

        /// <summary>
        /// The boreholes of a static subset, as ids separated by commas.
        /// </summary>
        public string BoreholeIdsInternal { get; set; }

        public Nullable<DateTime> CreateDate { get; set; }

        public Nullable<DateTime> LastModifyDate { get; set; }
    }

    public partial class WellSubsetSpatial
    {
        public string Name { get; set; }

        public int OwningAuthorId { get; set; }

        public string Query { get; set; }
    }
}

namespace GARRALIN.Kingdom.POCO
{
    using System;
    using System.Collections.Generic;

    // Columns that the Kingdom Connector (part 093) reads and writes: the well's drill-floor and
    // ground elevations, and its township/range locations.

    public partial class Well
    {
        public Nullable<double> DFElevation { get; set; }

        public Nullable<double> SurfaceElevation { get; set; }

        public virtual ICollection<WellTownshipRange> WellTownshipRange { get; set; }
    }
}

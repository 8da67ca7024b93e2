/*
 * Holds a well's location, depth and administrative links along with its boreholes; further
 * columns come from the other partial parts of Well, and the constructor prepares three of the
 * collections.
 */
namespace GARRALIN.Kingdom.POCO
{
    using GARRALIN.Kingdom.POCO.Interfaces;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// POCO for the Well table: a well and the boreholes drilled from it.
    /// </summary>
    public partial class Well : KingdomPocoEntityBase, IKingdomPocoEntity
    {
        public Well()
        {
            // Boreholes, WellTexas and PreferedLogTemplate start empty; WellTownshipRange,
            // declared in another part, is not set here and starts null.
            this.Boreholes = new HashSet<Borehole>();
            this.WellTexas = new HashSet<WellTexas>();
            this.PreferedLogTemplate = new HashSet<PreferedLogTemplate>();
        }

        public Nullable<int> CountyId { get; set; }
        public Nullable<int> StateId { get; set; }

        /// <summary>
        /// While set, the well's surface location may not be changed.
        /// </summary>
        public bool SurfaceLocationLock { get; set; }

        public virtual County County { get; set; }
        public virtual State State { get; set; }
        public virtual ICollection<Borehole> Boreholes { get; set; }
        public virtual ICollection<WellTexas> WellTexas { get; set; }
        public virtual ICollection<PreferedLogTemplate> PreferedLogTemplate { get; set; }
        public Nullable<int> LoadFormat { get; set; }
        /// <summary>
        /// Projected X/Y and latitude/longitude are separate nullable columns; nothing here derives
        /// one pair from the other, so either may be missing.
        /// </summary>
        public Nullable<double> SurfaceLocX { get; set; }
        public Nullable<double> SurfaceLocY { get; set; }
        public Nullable<double> Latitude { get; set; }
        public Nullable<double> Longitude { get; set; }
        public Nullable<double> TotalDepth { get; set; }
        public Nullable<int> CountryId { get; set; }
        public virtual Country Country { get; set; }
    }
}

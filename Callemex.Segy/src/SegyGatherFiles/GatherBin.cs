using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Callemex.Segy.SegyGatherFiles
{
    /// <summary>
    /// Class to hold one bin of a Gather Index file...
    /// </summary>
    public class GatherBin
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GatherBin"/> class.
        /// </summary>
        public GatherBin()
        {
            // Offsets are never null, so callers can add to them without checking.
            Offsets = new Collection<Offset>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GatherBin" /> class.
        /// </summary>
        /// <param name="xLocation">The x location.</param>
        /// <param name="yLocation">The y location.</param>
        /// <param name="cdp">The CDP.</param>
        /// <param name="shotpoint">The shotpoint.</param>
        public GatherBin( double xLocation, double yLocation, int cdp, double shotpoint )
        {
            XLocation = xLocation;
            YLocation = yLocation;
            CDP = cdp;
            Shotpoint = shotpoint;

            // The location, CDP and shotpoint are set only through constructors;
            // PostProcessingBins copies them into a new bin rather than changing one in place.
            Offsets = new Collection<Offset>();
        }

        /// <summary>
        /// Gets the x location.
        /// </summary>
        /// <value>
        /// The x location.
        /// </value>
        public double XLocation { get; private set; }

        /// <summary>
        /// Gets the y location.
        /// </summary>
        /// <value>
        /// The y location.
        /// </value>
        public double YLocation { get; private set; }

        /// <summary>
        /// Gets the CDP.
        /// </summary>
        /// <value>
        /// The CDP.
        /// </value>
        public int CDP { get; private set; }

        /// <summary>
        /// Gets the shotpoint.
        /// </summary>
        /// <value>
        /// The shotpoint.
        /// </value>
        public double Shotpoint { get; private set; }

        /// <summary>
        /// Gets the offsets.
        /// </summary>
        /// <value>
        /// The offsets.
        /// </value>
        [SuppressMessage( "Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly" )]
        public Collection<Offset> Offsets { get; private set; }
    }
}

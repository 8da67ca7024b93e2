using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Callemex.Segy.SegyGatherFiles
{
    /// <summary>
    /// Class to hold row of Gather Index File
    /// </summary>
    public class GatherIndexFile
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GatherIndexFile"/> class.
        /// </summary>
        public GatherIndexFile()
        {
            // Both collections start empty and are filled by SegyGatherService only when
            // generation succeeds.
            UniqueOffsets = new Collection<double>();
            Bins = new Collection<GatherBin>();
        }
 
         /// <summary>
         /// Gets the bins.
         /// </summary>
         /// <value>
         /// The bins.
         /// </value>
        [SuppressMessage( "Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly" )]
        public Collection<GatherBin> Bins { get; private set; }
        
        /// <summary>
        /// Gets the unique offsets.
        /// </summary>
        /// <value>
        /// The unique offsets.
        /// </value>
        [SuppressMessage( "Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly" )]
        public Collection<double> UniqueOffsets { get; private set; }
    }
}

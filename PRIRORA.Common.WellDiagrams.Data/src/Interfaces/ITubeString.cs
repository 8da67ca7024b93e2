using System.Collections.Generic;
using System.Xml.Serialization;

using PRIRORA.Common.WellDiagrams.Data.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Represents a complete tubestring.
    /// </summary>
    public interface ITubeString
    {
        /// <summary>
        /// Gets the set of tubes.
        /// </summary>
        /// <value>
        /// All of the tubes.
        /// </value>
        IEnumerable<ITube> Tubes { get; }

        /// <summary>
        /// Gets the maximum outside diameter of all members of the tubestring.
        /// </summary>
        /// <value>
        /// The maximum outside diameter.
        /// </value>
        double MaxOutsideDiameter { get; }
    }
}

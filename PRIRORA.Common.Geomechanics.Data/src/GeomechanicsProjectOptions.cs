using System;
using System.Collections.Generic;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// The options used for analysis and persisted for the active project.
    /// </summary>
    [Serializable]
    public class GeomechanicsProjectOptions
    {
        /// <summary>
        /// Empty constructor require for Json serialization.
        /// </summary>
        public GeomechanicsProjectOptions()
        {
        }

        /// <summary>
        /// Output curve options that are frequently changed, chokes, MW, RPM, etc...
        /// </summary>
        public List<GeomechanicsOutputCurveOptions> OutputCurveOptions { get; set; }
    }
}

using System;

namespace PRIRORA.Common.Geomechanics.Data
{
    /// <summary>
    /// The options to uniquely identify a GeomechanicsOutputCurve for persisting to the database or output to a report.
    /// A GeomechanicsOutputCurve can be descirbed by one or more sections.
    /// Also store unique curve options cueves (E.G. the output units)
    /// </summary>
    [Serializable]
    public class GeomechanicsOutputCurveOptions
    {
        /// <summary>
        /// Empty constructor require for Json serialization.
        /// </summary>
        public GeomechanicsOutputCurveOptions() { }

        /// <summary>
        /// Construct with the section, curve type and units for a curve.
        /// </summary>
        /// <param name="sections">The input / output section description of the curve.</param>
        /// <param name="curveType">The type of curve (optional).</param>
        /// <param name="units">The output units of the curve (optional).</param>
        public GeomechanicsOutputCurveOptions(GeomechanicsSection sections, string curveType, string units)
        {
            // Sections is a [Flags] value, so one curve can carry several sections at once; for
            // example PorePressure | Bowers is stored as 4 + 2048 = 2052.
            Sections = sections;
            // Curve type and units are optional and are stored exactly as passed, including null;
            // nothing here checks or normalizes them.
            CurveType = curveType;
            Units = units;
        }

        /// <summary>
        /// Gets or sets the type of geomechanics output curve.
        /// </summary>
        public string CurveType { get; set; }

        /// <summary>
        /// Gets or sets the output curve units.
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// Gets or sets the flag identifying the section of geomechanics calculations.
        /// </summary>
        public GeomechanicsSection Sections { get; set; }
    }
}

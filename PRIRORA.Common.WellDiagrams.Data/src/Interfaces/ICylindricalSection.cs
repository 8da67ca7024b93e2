using System.Collections.Generic;


using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    /// <summary>
    /// Interface representing a cylindrical section in a well.
    /// </summary>
    public interface ICylindricalSection : ISizedCompletionItem
    {
        CylindricalType SectionType { get; set; }

        /// <summary>
        /// The unit type for the MassPerUnitLength (e.g. "lb/(ft)".
        /// </summary>
        string MassUnitSymbol { get; set; }

        /// <summary>
        /// The mass per unit length of the section.
        /// </summary>
        double MassPerUnitLength { get; set; }

        /// <summary>
        /// Perforations through this section. IPerforationSection.Cylinders links back the other
        /// way.
        /// </summary>
        List<IPerforationSection> Perforations { get; set; }

        /// <summary>
        /// The unique id of the collars curve attached to this section.
        /// </summary>
        int CollarsCurveId { get; set; }

        /// <summary>
        /// The unique name of the collars curve attached to this section.
        /// </summary>
        string CollarsCurveName { get; set; }

        /// <summary>
        /// The discriminator value for the collars curve.
        /// </summary>
        double CollarsDiscriminator { get; set; }

        /// <summary>
        /// The equality to be applied when testing the discriminator against the discriminator value.
        /// </summary>
        DiscriminatorEquality CollarsDiscriminatorEquality { get; set; }
    }
}

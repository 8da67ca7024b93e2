/*
 * A sized completion item for a hardware piece such as a packer or plug. It links to the cylinder
 * that contains it and the cylinder it encloses, and has inner and outer limit positions whose
 * meaning each HardwareLimitType picks: a position in a pipe or a plain position.
 */
using System.Collections.Generic;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces
{
    public interface IHardwareItem : ISizedCompletionItem
    {
        string HardwareName { get; set; }

        HardwareType HardwareType { get; set; }

        ICylindricalSection ContainingCylinder { get; set; }

        ICylindricalSection EnclosedCylinder { get; set; }

        double OuterLimitPosition { get; set; }

        double InnerLimitPosition { get; set; }

        HardwareLimitType InnerLimitType { get; set; }

        HardwareLimitType OuterLimitType { get; set; }

        IGradientSettings FillColour { get; set; }

        IEnumerable<ICylindricalSection> GetSurroundedCylinders();
    }
}

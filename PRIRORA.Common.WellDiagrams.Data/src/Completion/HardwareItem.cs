using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    /// <summary>
    /// Hardware set in the well (collar, packer, plug...), reaching from the cylinder it encloses
    /// out to the cylinder that contains it. A limit with no cylinder is a fixed position.
    /// </summary>
    [DataContract]
    public class HardwareItem : SizedCompletionItem, IHardwareItem
    {
        public HardwareItem(IWellDiagram diagram, string description, HardwareType hardwareType, double topDepth, double bottomDepth,
            ICylindricalSection enclosedCylinder, ICylindricalSection containingCylinder, IGradientSettings fillColour)
            : base(diagram, topDepth, bottomDepth, description)
        {
            HardwareType = hardwareType;
            EnclosedCylinder = enclosedCylinder;
            ContainingCylinder = containingCylinder;
            FillColour = fillColour;
            InnerLimitType = enclosedCylinder != null ? HardwareLimitType.Pipe : HardwareLimitType.Position;
            OuterLimitType = containingCylinder != null ? HardwareLimitType.Pipe : HardwareLimitType.Position;
        }

        [DataMember]
        public string HardwareName { get; set; }

        [DataMember]
        public HardwareType HardwareType { get; set; }

        [DataMember]
        public ICylindricalSection ContainingCylinder { get; set; }

        [DataMember]
        public ICylindricalSection EnclosedCylinder { get; set; }

        [DataMember]
        public double OuterLimitPosition { get; set; }

        [DataMember]
        public double InnerLimitPosition { get; set; }

        [DataMember]
        public HardwareLimitType InnerLimitType { get; set; }

        [DataMember]
        public HardwareLimitType OuterLimitType { get; set; }

        [DataMember]
        public IGradientSettings FillColour { get; set; }

        /// <summary>
        /// The enclosed cylinder and the diagram's cylinders inside it that share some of this
        /// item's depths; none when no cylinder is enclosed.
        /// </summary>
        public IEnumerable<ICylindricalSection> GetSurroundedCylinders()
        {
            if (EnclosedCylinder == null)
            {
                return Enumerable.Empty<ICylindricalSection>();
            }
            return WellDiagram.CylindricalSections.Where(c => c.OutsideDiameter <= EnclosedCylinder.OutsideDiameter
                && c.TopDepth < BottomDepth && c.BottomDepth > TopDepth);
        }
    }
}

/*
 * Models a tubing section of a well diagram: every constructor forwards straight to
 * CylindricalSection, and the class adds no fields or logic of its own.
 */
using System.Runtime.Serialization;

using FENVITEC.IP.Units;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    /// <summary>
    /// Marked for data-contract serialization; it declares no members, so what gets serialized
    /// comes from the base class.
    /// </summary>
    [DataContract]
    public class Tube : CylindricalSection, ITube
    {
        /// <summary>
        /// Binds the section to its diagram and leaves all dimensions to the base class defaults.
        /// </summary>
        public Tube(IWellDiagram diagram)
            : base(diagram)
        {
            
        }

        /// <summary>
        /// The type is always CylindricalType.Tubing; callers cannot choose it.
        /// </summary>
        public Tube(IWellDiagram diagram, double topDepth, double bottomDepth, double outsideDiameter, double insideDiameter, string massUnitSymbol, double massPerUnitLength, string description, string grade)
            : base(diagram, topDepth, bottomDepth, outsideDiameter, insideDiameter, CylindricalType.Tubing, massUnitSymbol, massPerUnitLength, description, grade)
        {
            
        }

        /// <summary>
        /// The base constructor copies the values from the other section; unlike the full
        /// constructor, this one does not itself force the type to Tubing.
        /// </summary>
        public Tube(IWellDiagram diagram, ICylindricalSection from)
            : base(diagram, from)
        {

        }
    }
}

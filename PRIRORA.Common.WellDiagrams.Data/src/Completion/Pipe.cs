/*
 * Defines a pipe as a cylindrical section of a well diagram with no members of its own; each
 * constructor passes its arguments unchanged to the CylindricalSection base, which holds all
 * geometry, mass and description handling.
 */
using PRIRORA.Common.WellDiagrams.Data.Enums;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    [DataContract]
    public class Pipe : CylindricalSection, IPipe
    {
        public Pipe(IWellDiagram diagram) : base(diagram) { }
        public Pipe(IWellDiagram diagram, double topDepth, double bottomDepth, double outsideDiameter, double insideDiameter, CylindricalType sectionType, string massUnitSymbol, double massPerUnitLength, string description, string grade) : base(diagram, topDepth, bottomDepth, outsideDiameter, insideDiameter, sectionType, massUnitSymbol, massPerUnitLength, description, grade) { }
        /// <summary>
        /// Builds a pipe from any existing cylindrical section; the base constructor decides what
        /// is taken from it.
        /// </summary>
        public Pipe(IWellDiagram diagram, ICylindricalSection from) : base(diagram, from) { }
    }
}

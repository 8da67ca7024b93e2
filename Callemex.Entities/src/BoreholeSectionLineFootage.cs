/*
 * Carries a borehole's section-line footage: nullable north-south and east-west distances, each
 * with its own direction string, plus a reference string, on top of FootageBase.
 */
using System.Data.Metadata.Edm;
using Callemex.Data.Objects;
using POCO = GARRALIN.Kingdom.POCO;

namespace Callemex.Entities
{
    /// <summary>
    /// Footage Entity with One TO One association SectionlineFootage -> Borehole Footage
    /// </summary>
    public class BoreholeSectionLineFootage:FootageBase
    {
        public BoreholeSectionLineFootage()
        {
            // Every new instance starts with FootageType set to the section-line enum value,
            // stored as its int.
            this.FootageType = (int)FootageSecondDim.SectionLineFootageProperties;
        }

        public double? NorthSouthFootage { get; set; }
        public string NorthSouthDirection { get; set; }
        public double? EastWestFootage { get; set; }
        public string EastWestDirection { get; set; }
        public string FootageReference { get; set; }        
    }
}

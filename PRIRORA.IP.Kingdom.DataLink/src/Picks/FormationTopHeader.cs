using System.Collections.Generic;
using System.Drawing;
using Callemex.Entities;

namespace PRIRORA.IP.Kingdom.DataLink.Picks
{
    /// <summary>
    /// A utility calls that represents a Kingdom FormationTopName and corresponding LOG/XWF items to be managed in the 
    /// user interface.
    /// </summary>
    public class FormationTopHeader
    {
        /// <summary>
        /// New headers start included. BoreholeIds stays null until a caller assigns it.
        /// </summary>
        public FormationTopHeader(FormationTopName top)
        {
            this.Id = top.Id;
            this.Name = top.Name;
            // Turns the Kingdom indexed colour into a System.Drawing colour for display.
            this.Colour = ColourConverter.FromIndexedColor(top.Color);
            Include = true;
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public Color Colour { get; set; }

        public int ColourArgb { get { return Colour.ToArgb(); } }

        public List<int> BoreholeIds { get; set; }

        /// <summary>
        /// A null BoreholeIds counts as zero wells. Duplicate IDs in the list are each counted.
        /// </summary>
        public int NumWells { get { return BoreholeIds == null ? 0 : BoreholeIds.Count; } }

        public bool Include { get; set; }

    }
}

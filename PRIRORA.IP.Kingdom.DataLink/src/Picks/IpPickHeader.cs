using System.Drawing;
using FENVITEC.IP.API;

namespace PRIRORA.IP.Kingdom.DataLink.Picks
{
    /// <summary>
    /// A class that represents a zone as a pick header.
    /// </summary>
    internal class IpPickHeader
    {
        /// <summary>
        /// Starts included. NumWells stays 0 until a caller sets it.
        /// </summary>
        public IpPickHeader(IZone zone)
        {
            Name = zone.ZoneName;
            Colour = zone.Color;
            Include = true;
        }

        public string Name { get; set; }

        public Color Colour { get; set; }

        /// <summary>
        /// Exposes the colour as a packed ARGB integer for binding.
        /// </summary>
        public int ColourArgb { get { return Colour.ToArgb(); } }

        public int NumWells { get; set; }

        public bool Include { get; set; }
    }
}

/*
 * Converts colours between System.Drawing.Color and the Callemex IndexedColor type in both
 * directions.
 */
using System.Drawing;
using Callemex;

namespace PRIRORA.IP.Kingdom.DataLink
{
    public static class ColourConverter
    {
        public static Color FromIndexedColor(IndexedColor colour)
        {
            return Color.FromArgb(colour.A, colour.R, colour.G, colour.B);
        }

        public static IndexedColor ToIndexedColor(Color colour)
        {
            // Only red, green and blue are passed on, so the alpha of the input colour is not
            // carried into the result.
            return new IndexedColor(colour.R, colour.G, colour.B);
        }
    }
}

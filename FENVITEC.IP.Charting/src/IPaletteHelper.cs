/*
 * Loads palette color values from a file, with optional caching, and maps a value within a minimum
 * to maximum range to a palette color.
 */
namespace FENVITEC.IP.Charting
{
    public interface IPaletteHelper
    {
        int[] GetPaletteValuesFromFile(string paletteFileName, bool useCache);

        System.Drawing.Color GetColorFromPalette(int[] paletteValues, double value, double paletteMinimum, double paletteMaximum);
    }
}

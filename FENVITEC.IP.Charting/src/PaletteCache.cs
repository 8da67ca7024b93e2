using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// A cache for loading color palettes.  Loads from the load path passed.  Returns a greyscale if not found.
    /// </summary>
    public class PaletteCache
    {
        /// <summary>
        /// Keys are lower-cased file names, so lookups ignore case.
        /// </summary>
        internal Dictionary<string, int[]> cache = new Dictionary<string, int[]>();
        private string loadPath;

        public PaletteCache(string loadPath)
        {
            this.loadPath = loadPath;
        }

        /// <summary>
        /// Gets the palette values from the file specified.
        /// </summary>
        /// <param name="fileName">The name of the file to load.</param>
        /// <returns>The win32 colour integers from the palette file.</returns>
        public int[] GetPaletteValuesFromFile(string fileName)
        {
            int[] palette = null;

            // Try the cache first
            if (fileName != null && cache.TryGetValue(fileName.ToLower(), out palette))
            {
                return palette;
            }

            // Generate a full path with the specified file name
            string paletteToLoad = Path.Combine(loadPath, fileName);
            // The second argument is passed as false here; a null result means the file could not
            // be loaded.
            palette = PaletteHelper.GetPaletteValuesFromFile(paletteToLoad, false);

            if (palette == null)
            {
                // If the palette is null (eg. the palette is not found), reset to a grey palette as per default.
                palette = GenerateGreyscalePalette(palette);
            }

            // Failed loads are cached as greyscale too, so a missing file is not retried on later
            // calls. Add throws on a duplicate key, but the TryGetValue check above keeps that
            // from happening for the same lower-cased name.
            cache.Add(fileName.ToLower(), palette);

            return palette;
        }

        /// <summary>
        /// Generates a greyscale palette
        /// </summary>
        /// <param name="paletteValues">An integer array for palette values.</param>
        /// <returns>An array which represents a greyscale palette.</returns>
        private static int[] GenerateGreyscalePalette(int[] paletteValues)
        {
            // The incoming argument is ignored and always replaced. Entry n is the grey RGB(n, n,
            // n), so entry 0 is black and entry 255 is white.
            paletteValues = new int[256];
            for (int count = 0; count < paletteValues.Length; count++)
            {
                paletteValues[count] = ColorTranslator.ToWin32(Color.FromArgb(count, count, count));
            }

            return paletteValues;
        }
    }
}

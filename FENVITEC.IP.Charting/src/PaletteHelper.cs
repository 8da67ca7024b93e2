#region

using FENVITEC.IP.API.Services;
using FENVITEC.IP.Logplot.Services.Interfaces;
using FENVITEC.IP.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

#endregion

namespace FENVITEC.IP.Charting
{
    /// <summary>
    /// This class is used to generate data regarding paletting.
    /// </summary>
    public class PaletteHelper : IPaletteHelper
    {
        /// <summary>
        /// Cache of palette value arrays keyed by full file path.
        /// Shared across all PaletteHelper instances.
        /// </summary>
        private static PaletteCache _paletteCache;

        /// <summary>
        /// Instance of the Random class.
        /// </summary>
        private static Random random = new Random();

        /// <summary>
        /// Gets the shared palette cache instance.
        /// </summary>
        private static PaletteCache PaletteCache
        {
            // Created lazily on first use and never reset, so later changes to the profile path do
            // not reach the cache. The creation is not synchronized.
            get { return _paletteCache ?? (_paletteCache = new PaletteCache(GetApplicationProfilePath())); }
        }

        /// <summary>
        /// Gets whether the specified set of palette values constitutes a null palette.
        /// </summary>
        /// <param name="values">The values to determine the nullity.</param>
        public static bool IsPaletteNull(int[] values)
        {
            // An empty array counts as null, and so does one that holds only zeros.
            var isNull = true;

            for (var i = 0; i < values.Length; i++)
            {
                if (values[i] == 0)
                    continue;

                isNull = false;
                break;
            }

            return isNull;
        }

        /// <summary>
        /// Gets the palette values from the file, checking the cache first if requested.
        /// </summary>
        /// <param name="fileAndPath">The file name and path of the palette file.
        /// </param>
        /// <param name="useCache">Whether to use the cache to look for the palette.
        /// If the value is not cached, it will be added to the cache once it is loaded.
        /// Default is false.
        /// </param>
        /// <returns>palette values as int array</returns>
        public static int[] GetPaletteValuesFromFile(string fileAndPath, bool useCache = false)
        {
            //we check the cache for the palette if the caller wants us to
            if (useCache)
            {
                // When the cache is used, a relative name is resolved under the application
                // profile path, whereas the uncached branch uses the path as given. A null or
                // empty name falls through and returns null.
                if (!string.IsNullOrEmpty(fileAndPath))
                {
                    //prepend the full palette path + the file to get fully-qualified path
                    string fullFilePath = Path.Combine(GetApplicationProfilePath(), fileAndPath);
                    //PaletteCache will call GetPaletteValuesFromFile if the palette isn't already cached and put an entry in the cache for future use
                    return PaletteCache.GetPaletteValuesFromFile(fullFilePath);
                }
            }
            //we are not using the cache and need to go get it from disk.
            else
            {
                //sanity check to ensure the file at fileAndPath actually exists.
                if (File.Exists(fileAndPath))
                {
                    try
                    {
                        List<int> values = new List<int>();
                        using (var sr = new StreamReader(fileAndPath))
                        {
                            var currentLine = "";
                            // ReadLine returns null at end of file. The empty-string start lets
                            // the loop run at least once.
                            while (currentLine != null)
                            {
                                currentLine = sr.ReadLine();
                                if (!string.IsNullOrEmpty(currentLine))
                                {
                                    // Each non-empty line must be key=value with an integer after
                                    // the first '='. A line without '=' throws, which drops the
                                    // whole file and returns null rather than a partial palette.
                                    values.Add(Convert.ToInt32(currentLine.Split('=')[1]));
                                }
                            }
                        }

                        // A file with no data lines returns an empty array, not null.
                        // GetColorFromPalette would then index out of range.
                        return values.ToArray();
                    }
                    // catch any error we get from parsing the palette
                    catch
                    {
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the colour associated to a palette object at a specified value.
        /// </summary>
        /// <param name="paletteValues">The values of the palette.</param>
        /// <param name="value">The value to find a colour at.</param>
        /// <param name="paletteMinimum">The minimum value of the palette that defines the bounds.</param>
        /// <param name="paletteMaximum">The maximum value of the palette that defines the bounds.</param>
        /// <param name="clipValues">True/false value that determines whether or not to clip for curve values outside bounds of the palette. If false, the value will
        /// be shifted back into view.</param>
        /// <returns>Returns the requested colour.</returns>
        public static Color GetColorFromPalette(int[] paletteValues, double value, double paletteMinimum, double paletteMaximum, bool clipValues)
        {
            // -999.0 is treated as a no-data marker and drawn transparent. Only an exact match is
            // caught.
            if (value.Equals(-999.0))
                return Color.Transparent;

            var fractionTransform = (value - paletteMinimum) /
                                     (paletteMaximum - paletteMinimum);
            // The cast truncates toward zero, so values slightly below the minimum still give
            // index 0. For example, min 0, max 100, value 50 and 256 entries give (int)(0.5 * 255)
            // = 127. If the minimum equals the maximum, the fraction is infinite or NaN and the
            // cast result is undefined.
            var paletteIndex = (int)(fractionTransform * (paletteValues.Length - 1));

            if (clipValues)
            {
                if (paletteIndex < 0)
                    paletteIndex = 0;

                if (paletteIndex > (paletteValues.Length - 1))
                    paletteIndex = paletteValues.Length - 1;
            }
            else
            {
                // Without clipping, the index wraps modulo the palette length, so a value past the
                // range cycles back into the palette. With 256 entries, index 300 gives 44 and
                // index -5 gives 251.
                paletteIndex = paletteIndex % paletteValues.Length;

                // C# % keeps the sign of the dividend, so a negative remainder is shifted up by
                // the palette length to land in range.
                if (paletteIndex < 0)
                    paletteIndex = paletteIndex + paletteValues.Length;
            }

            return GetColourFromPaletteValue(paletteValues[paletteIndex]);
        }

        /// <summary>
        /// Method to get a palette colour at a certain value with the defined range.
        /// This defaults to clipping at the upper and lower boundary.
        /// </summary>
        /// <param name="paletteValues"></param>
        /// <param name="value"></param>
        /// <param name="paletteMinimum"></param>
        /// <param name="paletteMaximum"></param>
        /// <returns></returns>
        public static Color GetColorFromPalette(int[] paletteValues, double value, double paletteMinimum, double paletteMaximum)
        {
            return GetColorFromPalette(paletteValues, value, paletteMinimum, paletteMaximum, true);
        }

        /// <summary>
        /// Converts a specified palette colour int value into a Color object.
        /// </summary>
        /// <param name="value">The palette colour int value.</param>
        /// <returns>Returns a Color instance that represents the specified int.</returns>
        public static Color GetColourFromPaletteValue(int value)
        {
            int alpha = 255;
            int red = 0;
            int green = 0;
            int blue = 0;

            ConvertColourToRGB(value, ref red, ref green, ref blue);
            Color newColour = Color.FromArgb(alpha, red, green, blue);

            return newColour;
        }

        /// <summary>
        /// Converts a int-based palette colour into a RGB representation.
        /// </summary>
        /// <param name="paletteColour">The palette colour.</param>
        /// <param name="red">The red RGB colour component of the specified colour.</param>
        /// <param name="green">The green RGB colour component of the specified colour.</param>
        /// <param name="blue">The blue RGB colour component of the specified colour.</param>
        private static void ConvertColourToRGB(int paletteColour, ref int red, ref int green, ref int blue)
        {
            // The low byte is red, then green, then blue, in BGR order. For example, 0x0000FF
            // gives red 255, and 0x00FF00 gives green 255. The top byte is ignored and alpha is
            // always opaque.
            red = paletteColour & 255;
            green = (65280 & paletteColour) >> 8;
            blue = (16711680 & paletteColour) >> 16;
        }

        /// <summary>
        /// Converts a byte array into a colour.
        /// </summary>
        /// <param name="bytes">The byte array to be made into a color.</param>
        /// <returns>Color object containing the color made up from the byte array.</returns>
        public static Color ConvertBytesToColor(byte[] bytes)
        {
            int red = bytes[0];
            int green = bytes[1];
            int blue = bytes[2];
            int alpha = bytes[3];
            // Bytes 0 and 2 swap roles when passed on: bytes[0] becomes the blue channel and
            // bytes[2] the red. At least four bytes are needed.
            return Color.FromArgb(alpha, blue, green, red);
        }

        /// <summary>
        /// Static method to create a random color.
        /// </summary>
        /// <returns>Instance of the color with randomized values for red, green and blue.</returns>
        public static Color GenerateRandomColour()
        {
            // Each channel falls in 32..190, since Next(159) returns 0..158, which keeps colours
            // away from pure black and white. Random is not thread-safe and is shared statically.
            return Color.FromArgb(32 + random.Next(159), 32 + random.Next(159), 32 + random.Next(159));
        }

        /// <summary>
        /// Derive the application directory to locate palettes that are deployed with the application.
        /// </summary>
        /// <returns></returns>
        private static string GetApplicationProfilePath()
        {
            var filePathService = ServiceContainer.Instance.GetService<IFilePath>();
            // A missing service is an error here rather than a null path, so a cached lookup
            // throws instead of returning null.
            if (filePathService == null)
                throw new InvalidOperationException("Unable to retrieve IFilePath service.");

            return filePathService.ApplicationProfilePath;
        }

        #region IPaletteHelper Members

        /// <summary>
        /// Called to get a <see cref="Color"/> value represented by a palette value at a defined data value over a defined range.
        /// </summary>
        /// <param name="paletteValues">The values contained w/in the palette.</param>
        /// <param name="value">The data value.</param>
        /// <param name="paletteMinimum">The palette minimum value used to calculate the palette colour range.</param>
        /// <param name="paletteMaximum">The palette maximum value used to calculate the palette colour range.</param>
        /// <returns>A <see cref="Color"/> that represents the palette colour value for the specified range.</returns>
        Color IPaletteHelper.GetColorFromPalette(int[] paletteValues, double value, double paletteMinimum, double paletteMaximum)
        {
            return PaletteHelper.GetColorFromPalette(paletteValues, value, paletteMinimum, paletteMaximum);
        }

        /// <summary>
        /// get the int[] of the palette RGB values as C# numbers from 0 to 255
        /// </summary>
        /// <param name="paletteFileName">Name of the palette file to pull values from.</param>
        /// <param name="useCache">Whether to use the palette cache.</param>
        /// <returns>int[] located at the specified palette path containing palette values.</returns>
        int[] IPaletteHelper.GetPaletteValuesFromFile(string paletteFileName, bool useCache)
        {
            return PaletteHelper.GetPaletteValuesFromFile(paletteFileName, useCache);
        }

        #endregion
    }
}

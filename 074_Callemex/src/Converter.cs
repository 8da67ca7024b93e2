namespace Callemex
{
    using System;
    using System.Globalization;

    /// <summary>
    /// Conversions for Kingdom values; a missing value (the Callemex null) is -1e35 as a float.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// The Callemex null value.
        /// </summary>
        public const float CallemexNullFloat = -1e35f;

        public static bool IsCallemexNull(float value)
        {
            return value == CallemexNullFloat;
        }

        /// <summary>
        /// A double is null when it equals the float null widened to double.
        /// </summary>
        public static bool IsCallemexNull(double value)
        {
            return value == CallemexNullFloat;
        }

        public static float[] CreateCallemexNullFloats(int count)
        {
            var values = new float[count];
            for (var i = 0; i < count; i++)
            {
                values[i] = CallemexNullFloat;
            }

            return values;
        }

        /// <summary>
        /// Reads a number written with the invariant culture, such as "1234.5".
        /// </summary>
        public static double ToDouble(string value)
        {
            return double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}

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

        /// <summary>
        /// The date that stands for no date where a date column must hold a value.
        /// </summary>
        public static readonly DateTime DefaultDateTime = DateTime.MinValue;

        public static bool IsCallemexNull(this float value)
        {
            return value == CallemexNullFloat;
        }

        /// <summary>
        /// A double is null when it equals the float null widened to double, or is NaN, which
        /// packed arrays of doubles store for a missing value.
        /// </summary>
        public static bool IsCallemexNull(this double value)
        {
            return value == CallemexNullFloat || double.IsNaN(value);
        }

        /// <summary>
        /// A nullable double is null when it has no value or holds the Callemex null.
        /// </summary>
        public static bool IsCallemexNull(this double? value)
        {
            return !value.HasValue || IsCallemexNull(value.Value);
        }

        /// <summary>
        /// A float holds a value when it is a finite number other than the Callemex null.
        /// </summary>
        public static bool IsValid(this float value)
        {
            return !float.IsNaN(value) && !float.IsInfinity(value) && !IsCallemexNull(value);
        }

        /// <summary>
        /// A double holds a value when it is a finite number other than the Callemex null.
        /// </summary>
        public static bool IsValid(this double value)
        {
            return !double.IsNaN(value) && !double.IsInfinity(value) && !IsCallemexNull(value);
        }

        /// <summary>
        /// Floats equal to within a millionth.
        /// </summary>
        public static bool IsFloatEqual(float value1, float value2)
        {
            return value1.Equals(value2) || Math.Abs(value1 - value2) < 1e-6f;
        }

        /// <summary>
        /// Doubles equal to within a tolerance, a millionth unless given.
        /// </summary>
        public static bool IsDoubleEqual(double value1, double value2, float tolerance = 1e-6f)
        {
            return value1.Equals(value2) || Math.Abs(value1 - value2) < tolerance;
        }

        /// <summary>
        /// The file formats store flags as integers: any value but 0 is true.
        /// </summary>
        public static bool ToBoolean(int value)
        {
            return value != 0;
        }

        public static int ToInt32(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>
        /// Reads an integer written with the invariant culture.
        /// </summary>
        public static int ToInt32(string value)
        {
            return int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads an integer written with the invariant culture, or gives the default when the text
        /// is not one.
        /// </summary>
        public static int ToInt32(string value, int defaultValue)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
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

        /// <summary>
        /// Reads a number written with the invariant culture, or gives the default when the text
        /// is not one.
        /// </summary>
        public static double ToDouble(string value, double defaultValue)
        {
            double result;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }
    }
}

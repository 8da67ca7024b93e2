using System;
using System.Globalization;

namespace FENVITEC.IP.Misc.Units
{
    /// <summary>The number and text routines of the program's plots (axes, labels, saved settings).</summary>
    public static partial class Misc
    {
        /// <summary>The value in its shortest general form, in exponent form when exponential.</summary>
        public static string RealToStr(double value, bool exponential = false)
        {
            return value.ToString(exponential ? "E6" : "G15", CultureInfo.InvariantCulture);
        }

        /// <summary>The value rounded to that many significant digits.</summary>
        public static double PrecReal(double value, int significantDigits)
        {
            if (value == 0 || double.IsNaN(value) || double.IsInfinity(value))
                return value;
            int decimals = significantDigits - 1 - (int)Math.Floor(Math.Log10(Math.Abs(value)));
            if (decimals >= 0 && decimals <= 15)
                return Math.Round(value, decimals);
            double scale = Math.Pow(10, decimals);
            return Math.Round(value * scale) / scale;
        }

        /// <summary>Ten to the power of the value.</summary>
        public static double Alog10(double value)
        {
            return Math.Pow(10, value);
        }

        /// <summary>
        /// The value as a log axis places it (its log10) when isLog, else the value itself; a value
        /// of 0 or below, which has no log, is placed as the smallest positive float.
        /// </summary>
        public static float IfLog(double value, bool isLog)
        {
            if (!isLog)
                return (float)value;
            return (float)Math.Log10(value > 0 ? value : float.Epsilon);
        }

        public static bool IsBlank(string text)
        {
            return string.IsNullOrWhiteSpace(text);
        }

        public static bool NotBlank(string text)
        {
            return !IsBlank(text);
        }

        /// <summary>True when the two texts are the same, case and surrounding spaces aside.</summary>
        public static bool IsSame(string first, string second)
        {
            return string.Equals((first ?? "").Trim(), (second ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The whole number the text holds; throws when it holds none.</summary>
        public static int StrToInt(string text)
        {
            return int.Parse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>The nearest whole number, halves to the even one.</summary>
        public static int Round(double value)
        {
            return (int)Math.Round(value);
        }

        /// <summary>The smaller of the two sizes (absolute values).</summary>
        public static float RAbsMinOf(float first, float second)
        {
            return Math.Min(Math.Abs(first), Math.Abs(second));
        }

        public static int MaxOf(int first, int second)
        {
            return Math.Max(first, second);
        }

        public static int MinOf(int first, int second)
        {
            return Math.Min(first, second);
        }
    }
}

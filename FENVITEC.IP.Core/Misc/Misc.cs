using System;
using System.Globalization;

namespace FENVITEC.IP.Misc.Units
{
    /// <summary>Number and text formatting of the program's reports.</summary>
    public static partial class Misc
    {
        /// <summary>
        /// The value with decimalPlaces decimals (in exponent form when exponential), trailing
        /// zeros dropped when trimTrailingZeros, keeping one decimal when keepOneDecimal.
        /// </summary>
        public static string RealToStr(double value, int decimalPlaces, bool exponential, bool trimTrailingZeros, bool keepOneDecimal)
        {
            string text = value.ToString((exponential ? "E" : "F") + decimalPlaces, CultureInfo.InvariantCulture);
            if (exponential || !trimTrailingZeros || text.IndexOf('.') < 0)
                return text;
            text = text.TrimEnd('0');
            return text.EndsWith(".", StringComparison.Ordinal) ? (keepOneDecimal ? text + "0" : text.TrimEnd('.')) : text;
        }

        /// <summary>
        /// The value with precision significant digits but at most decimals decimals, trailing
        /// zeros dropped (in exponent form, precision digits in all, when exponential).
        /// </summary>
        public static string OutReal(double value, int decimals, int precision, bool exponential)
        {
            if (exponential)
                return value.ToString("E" + Math.Max(0, precision - 1), CultureInfo.InvariantCulture);
            int digitsBeforePoint = value == 0 ? 1 : Math.Max(1, (int)Math.Floor(Math.Log10(Math.Abs(value))) + 1);
            int places = Math.Max(0, Math.Min(decimals, precision - digitsBeforePoint));
            string text = value.ToString("F" + places, CultureInfo.InvariantCulture);
            return text.IndexOf('.') < 0 ? text : text.TrimEnd('0').TrimEnd('.');
        }

        /// <summary>The text padded with spaces on the right to length characters.</summary>
        public static string PadStr(string text, int length)
        {
            return (text ?? "").PadRight(length);
        }
    }
}

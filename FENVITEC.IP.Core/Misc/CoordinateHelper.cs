using System;
using System.Globalization;
using System.Text.RegularExpressions;
using FENVITEC.IP.Services.Interfaces.CoordinateConversion;

namespace FENVITEC.IP.Misc.Units
{
    public static partial class Misc
    {
        public static ICoordinateHelper GetCoordinateHelper()
        {
            return new CoordinateHelper();
        }
    }

    /// <summary>Reads angles as the user types them: decimal degrees, or degrees, minutes and seconds.</summary>
    public class CoordinateHelper : ICoordinateHelper
    {
        private static readonly Regex Number = new Regex(@"\d+(\.\d*)?|\.\d+");

        /// <summary>
        /// A number is decimal degrees ("-3.5", "1E-05"); otherwise up to three numbers are
        /// degrees, minutes and seconds ("51 30 15.5", "51°30'15.5\""), made negative by a
        /// leading minus, or S or W. Throws FormatException when the text holds no number.
        /// </summary>
        public double GetDDValueFromDMSValue(string value)
        {
            double decimalDegrees;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out decimalDegrees))
                return decimalDegrees;
            MatchCollection parts = Number.Matches(value ?? "");
            if (parts.Count == 0)
                throw new FormatException("'" + value + "' is not an angle.");
            double degrees = 0;
            double unit = 1;
            for (int i = 0; i < parts.Count && i < 3; i++)
            {
                degrees += double.Parse(parts[i].Value, CultureInfo.InvariantCulture) / unit;
                unit *= 60;
            }
            string text = value.Trim().ToUpperInvariant();
            bool negative = text.StartsWith("-", StringComparison.Ordinal) || text.IndexOfAny(new[] { 'S', 'W' }) >= 0;
            return negative ? -degrees : degrees;
        }
    }
}

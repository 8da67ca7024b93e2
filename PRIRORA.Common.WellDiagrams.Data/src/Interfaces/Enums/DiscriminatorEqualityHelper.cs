/*
 * Turns a DiscriminatorEquality into its operator symbol, and tests a sample against a threshold
 * with it. IsMatch rejects samples equal to the given null marker, compares Equal and NotEqual
 * within a small tolerance, and compares the ordering operators exactly.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums
{
    public static class DiscriminatorEqualityHelper
    {
        /// <summary>
        /// Absolute slack used only by Equal and NotEqual. With value 5.00000005 and threshold 5
        /// the gap is 5e-8, so Equal holds, and GreaterThan also holds because it ignores the
        /// tolerance.
        /// </summary>
        private const double Tolerance = 1e-7;

        public static string Convert(DiscriminatorEquality equality)
        {
            // Finds the enum field by its member name and reads its DescriptionAttribute, so
            // GreaterThanOrEqual gives ">=". When there is no description, the name is returned.
            FieldInfo fi = equality.GetType().GetField(equality.ToString());
            var attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            return attributes != null && attributes.Length > 0 ? attributes[0].Description : equality.ToString();
        }

        public static bool IsMatch(double value, double nullValue, DiscriminatorEquality discriminatorEquality, double discriminatorValue)
        {
            // Exact comparison with the null marker; a null sample fails every operator, NotEqual
            // included.
            if (value == nullValue)
            {
                return false;
            }

            switch (discriminatorEquality)
            {
                case DiscriminatorEquality.Equal:
                    return Math.Abs(value - discriminatorValue) <= Tolerance;
                case DiscriminatorEquality.NotEqual:
                    return Math.Abs(value - discriminatorValue) > Tolerance;
                case DiscriminatorEquality.GreaterThan:
                    return value > discriminatorValue;
                case DiscriminatorEquality.GreaterThanOrEqual:
                    return value >= discriminatorValue;
                case DiscriminatorEquality.LessThan:
                    return value < discriminatorValue;
                case DiscriminatorEquality.LessThanOrEqual:
                    return value <= discriminatorValue;
                // A value outside the six members never matches.
                default:
                    return false;
            }
        }
    }
}

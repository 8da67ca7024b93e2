/*
 * Converts combo box items back to enum values, and turns input curve types into display text and
 * curve filter names. The filter name for sonic curves depends on whether the wave type is
 * pressure or not. A plain holder pairs an input curve type with its description.
 */
using FENVITEC.IP.SyntheticSeismic.Data.Enums;
using System;

namespace FENVITEC.IP.SyntheticSeismic.Enums.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The item must already be of type T; any other item, including null, throws an
        /// ArgumentException. The value is then rebuilt by parsing its name with Enum.Parse, which
        /// throws if T is not an enum type.
        /// </summary>
        public static T FromComboItem<T>(this T enumValue, object comboItem)
            where T : struct, IConvertible
        {
            if (!(comboItem is T))
            {
                throw new ArgumentException("Item must be of type T");
            }

            return (T)Enum.Parse(typeof(T), comboItem.ToString());
        }
    }

    public static class InputCurveTypeExtensions
    {
        public static string GetDescription(this InputCurveType inputCurveType)
        {
            switch (inputCurveType)
            {
                case InputCurveType.None:
                    return string.Empty;
                case InputCurveType.Impedance:
                    return "Impedance";
                case InputCurveType.Sonic:
                    return "Sonic";
                case InputCurveType.Velocity:
                    return "Velocity";
                case InputCurveType.Density:
                    return "Density";
                default:
                    return inputCurveType.ToString();
            }
        }

        /// <summary>
        /// Differs from GetDescription only for Sonic: with WaveType.Pressure the name is Sonic,
        /// and with any other wave type it is ShearSonic.
        /// </summary>
        public static string GetCurveFilterType(this InputCurveType inputCurveType, WaveType waveType)
        {
            switch (inputCurveType)
            {
                case InputCurveType.None:
                    return string.Empty;
                case InputCurveType.Impedance:
                    return "Impedance";
                case InputCurveType.Sonic:
                    if (waveType == WaveType.Pressure)
                        return "Sonic";
                    else
                        return "ShearSonic";
                case InputCurveType.Velocity:
                    return "Velocity";
                case InputCurveType.Density:
                    return "Density";
                default:
                    return inputCurveType.ToString();
            }
        }
    }

    public class InputCurveTypeWithDescription
    {
        public InputCurveTypeWithDescription()
        {
        }

        public InputCurveType InputCurveType { get; set; }
        public string Description { get; set; }
    }
}

/*
 * Maps the value -999 to NaN and NaN back to -999. NanToNull also narrows a double to a float, so
 * a round trip always ends as a float.
 */
using System;

namespace FENVITEC.IP.Modules.RadialResistivityMap
{
    public static class ExtensionMethods
    {
        public static float NullToNan(this float number)
        {
            if (number == -999)
            {
                return float.NaN;
            }

            return number;
        }

        public static float NanToNull(this double number)
        {
            if (double.IsNaN(number))
            {
                return -999;
            }

            return Convert.ToSingle(number);
        }
    }
}

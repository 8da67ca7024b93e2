using System;
using Borland.Vcl;

namespace FENVITEC.IP.Utils.DelphiCompatibility
{
    /// <summary>Delphi's string comparisons: texts compare by their characters.</summary>
    public static class DelphiStringRoutines
    {
        public static bool NotEqual(string first, string second)
        {
            return !string.Equals(first ?? "", second ?? "", StringComparison.Ordinal);
        }
    }

    /// <summary>Delphi's System routines.</summary>
    public static class DelphiSystemRoutines
    {
        /// <summary>The whole-number part of the value (towards zero), as Delphi's Int gives it.</summary>
        public static double Int(double value)
        {
            return Math.Truncate(value);
        }
    }

    /// <summary>The named colours of Delphi's Graphics unit (clBlack, clRed ...).</summary>
    public static class Colours
    {
        public const TColor Black = (TColor)0x000000;
        public const TColor Red = (TColor)0x0000FF;
    }
}

/*
 * Declares a two-member byte enum and an internal struct holding a pair of integers, X and Y.
 */
using System.Runtime.InteropServices;


using Borland.Delphi;
namespace TeeRose
{
    [TUnitName("TeeRose")]
    public enum TClockSeriesStyle : byte
    {
      cssDecimal,
      cssRoman
    }

    [StructLayout(LayoutKind.Auto)]
    internal struct RosePoint
    {
      public int X;
      public int Y;
    }
}

/*
 * Declares three internal auto-layout structs of grouped fields and a two-member byte enum with
 * aaYes at 0 and aaNo at 1, so default(TAntiAlias) is aaYes.
 */
namespace TeeAntiAlias
{
using System.Runtime.InteropServices;

using Delphi = Borland.Delphi;
using Vcl = Borland.Vcl;

  [StructLayout(LayoutKind.Auto)]
  internal struct AntiAliasBitmapState
  {
    public Vcl.TBitmap tmp;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct AntiAliasFlag
  {
    public bool Enabled;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct SmoothStepState
  {
    public int CX;
    public int DecX;
    public int CY;
    public int DecY;
  }

  [Delphi.TUnitName("TeeAntiAlias")]
  public enum TAntiAlias : byte
  {
    aaYes,
    aaNo
  };
}

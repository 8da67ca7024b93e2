/*
 * Declares two byte-sized enums, each tagged with the Series Delphi unit name.
 */
using Delphi = Borland.Delphi;

namespace Series
{
  [Delphi.TUnitName("Series")]
  public enum TPieOtherStyle : byte {poNone, poBelowPercent, poBelowValue};

  [Delphi.TUnitName("Series")]
  public enum TMultiPie : byte
  {
    mpAutomatic,
    mpDisabled
  }
}

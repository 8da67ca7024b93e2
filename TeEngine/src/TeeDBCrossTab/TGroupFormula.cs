/*
 * Two-member byte enum; its default value, ordinal 0, is gfCount.
 */
namespace TeeDBCrossTab
{
using Delphi = Borland.Delphi;

  [Delphi.TUnitName("TeeDBCrossTab")]
  public enum TGroupFormula : byte
  {
    gfCount,
    gfSum
  };
}

/*
 * Two-value byte enum; its default, ordinal 0, is sdRightLeft.
 */
namespace TeeBannerTool
{
using Delphi = Borland.Delphi;

  [Delphi.TUnitName("TeeBannerTool")]
  public enum TScrollDirection : byte
  {
    sdRightLeft,
    sdLeftRight
  };
}

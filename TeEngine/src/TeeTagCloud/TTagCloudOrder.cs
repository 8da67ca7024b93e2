/*
 * Three-member byte enum; toNone is the last member, at value 2.
 */
using Borland.Delphi;
using Borland.Vcl;
namespace TeeTagCloud
{
    [TUnitName("TeeTagCloud")]
    public enum TTagCloudOrder : byte
    {
      toText,
      toValue,
      toNone
    }
}

/*
 * Twenty-member byte enum: ocDay to ocYear hold ordinals 0 to 5, and ocSecond to ocTwelveHour hold
 * 6 to 19.
 */
namespace TeeCompressOHLC
{
using Delphi = Borland.Delphi;

  [Delphi.TUnitName("TeeCompressOHLC")]
  public enum TCompressionPeriod : byte
  {
    ocDay,
    ocWeek,
    ocMonth,
    ocBiMonth,
    ocQuarter,
    ocYear,
    ocSecond,
    ocTenSecond,
    ocMinute,
    ocTwoMinutes,
    ocFiveMinutes,
    ocTenMinutes,
    ocFifteenMinutes,
    ocTwentyMinutes,
    ocHalfHour,
    ocHour,
    ocTwoHours,
    ocThreeHour,
    ocSixHour,
    ocTwelveHour
  };
}

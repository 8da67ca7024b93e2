/*
 * Declares two byte-backed enums tagged for the Series unit; inserting a member shifts every later
 * ordinal.
 */
using Delphi = Borland.Delphi;

namespace Series
{
  [Delphi.TUnitName("Series")]
  public enum TMultiArea : byte
  {
    maNone,
    maStacked,
    maStacked100
  }

  [Delphi.TUnitName("Series")]
  public enum TMultiBar : byte
  {
    mbNone,
    mbSide,
    mbStacked,
    mbStacked100,
    mbSideAll,
    mbSelfStack
  }
}

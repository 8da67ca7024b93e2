/*
 * Declares internal auto-layout structs of grouped grid fields, a byte enum whose default is
 * cgsAuto, and a delegate for cell editing. Copies of GridValuesState share its Values array
 * rather than duplicating it.
 */
namespace TeeChartGrid
{
using System.Runtime.InteropServices;

using Delphi = Borland.Delphi;
using Vcl = Borland.Vcl;

  [StructLayout(LayoutKind.Auto)]
  internal struct GridColumnState
  {
    public int tmpCol;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GridValuesState
  {
    public double[] Values;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GridIncrementState
  {
    public bool tmpInc;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GridColState
  {
    public int ACol;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GridCellRectState
  {
    public Vcl.TRect ARect;
    public int ACol;
    public int ARow;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GridCellTextState
  {
    public int ACol;
    public string Result;
    public int ARow;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GridPointState
  {
    public int X;
    public int Y;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct GridValueState
  {
    public int Index;
    public string AValue;
  }

  [Delphi.TUnitName("TeeChartGrid")]
  public enum TChartGridShow : byte
  {
    cgsAuto,
    cgsNo,
    cgsYes
  };
  /// <summary>
  /// Allow is passed by ref, so a handler writes its decision for cell ACol, ARow back into the
  /// caller's variable.
  /// </summary>
  [Delphi.TUnitName("TeeChartGrid")]
  public delegate void TEditingCellEvent(TCustomChartGrid Sender, int ACol, int ARow, ref bool Allow);
}

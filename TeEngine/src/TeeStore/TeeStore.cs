/*
 * Declares a callback that returns a bool for a message string, and six internal value structs
 * grouping result strings, indexes, a counter and a stream cell.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
namespace TeeStore
{
  /// <summary>
  /// The handler returns a bool for each message passed to it.
  /// </summary>
  [TUnitName("TeeStore")]
  public delegate bool TProcTeeCheckError(string Message);

  [StructLayout(LayoutKind.Auto)]
  internal struct StoreSearchState
  {
    public bool SomethingAdded;
    public string Result;
    public int tmpNum;
    public int Index;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct StoreResultHolder
  {
    public string Result;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct StoreIndexedResult
  {
    public string Result;
    public int Index;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct StoreIndexHolder
  {
    public int Index;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct StoreTextResult
  {
    public string Result;
  }

  /// <summary>
  /// Row and Col default to zero. The stream field is a reference, so every copy of this struct
  /// points to the same TStream.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct StoreStreamCell
  {
    public TStream AStream;
    public int Row;
    public int Col;
  }
}

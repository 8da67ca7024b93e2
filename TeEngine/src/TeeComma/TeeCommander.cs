/*
 * Declares two internal auto-layout structs, a twelve-member byte enum of commander controls with
 * ordinals 0 to 11, and two delegates that take a TTeeCommander sender.
 */
namespace TeeComma
{
using System.Runtime.InteropServices;

using Delphi = Borland.Delphi;
using Vcl = Borland.Vcl;

  [StructLayout(LayoutKind.Auto)]
  internal struct CommaRectState
  {
    public Vcl.TRect tmpRect;
  }

  [StructLayout(LayoutKind.Auto)]
  internal struct CommaMouseState
  {
    public int X;
    public int Y;
    public Vcl.TShiftState Shift;
  }

  [Delphi.TUnitName("TeeComma")]
  public enum TCommanderControls : byte
  {
    tcbNormal,
    tcbSeparator,
    tcbRotate,
    tcbMove,
    tcbZoom,
    tcbDepth,
    tcbEdit,
    tcbPrintPreview,
    tcbCopy,
    tcbSave,
    tcbLabel,
    tcb3D
  };
  /// <summary>
  /// Text is by ref, so a handler can replace the string that the caller then uses.
  /// </summary>
  [Delphi.TUnitName("TeeComma")]
  public delegate void TTeeCommanderOnSetLabel(TTeeCommander Sender, ref string Text);
  [Delphi.TUnitName("TeeComma")]
  public delegate void TTeeEditedChartEvent(TTeeCommander Sender, Chart.TCustomChart AChart);
}

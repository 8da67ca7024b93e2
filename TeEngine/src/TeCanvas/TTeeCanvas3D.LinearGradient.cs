/*
 * Shared gradient helpers. CalcGradientColor turns an index between 0 and State.Range into a
 * packed colour, PrepareFastBrush readies the device context for PatBlt fills, and
 * FillLinearGradient paints up to 256 bands across the rectangle, calling awx with each band index
 * before painting that band.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design;
using System.Drawing.Design;
using System.Drawing.Printing;
using Microsoft.Win32;
using Borland.Delphi;
using TeCanvas.Units;

namespace TeCanvas
{
  public partial class TTeeCanvas3D
  {
    //----------------------------
    // Fast methods

    private static Borland.Vcl.TColor CalcGradientColor(ref GradientState State, int Index)
    {
      Borland.Vcl.TColor result;

      // With balance 50 each channel is interpolated linearly in integer arithmetic: start value T
      // plus Index * D / Range. The channels are packed with T0 in the low byte, T1 shifted 8 and
      // T2 shifted 16. Example: T0 10, D0 200, Range 100 and Index 25 give 60 in the low byte.
      if (State.Balance == 50)
        result = (Borland.Vcl.TColor) ((State.T0 + Index * State.D0 / State.Range) | ((State.T1 + Index * State.D1 / State.Range) << 8)
              | ((State.T2 + Index * State.D2 / State.Range) << 16));
      else
      {
        // Any other balance weights all three channel deltas by the same factor from TeeSigmoid,
        // rounded per channel.
        double q = TeCanvas.Units.TeCanvas.TeeSigmoid(Index, State.Balance, State.Range);
        result = (Borland.Vcl.TColor) (int) ((State.T0 + (long) System.Math.Round(q * State.D0)) |
              ((State.T1 + (long) System.Math.Round(q * State.D1)) << 8) | ((State.T2 + (long) System.Math.Round(q * State.D2)) << 16));
      }
      return result;
    }

    private static void PrepareFastBrush(TTeeCanvas3D Self, ref GradientState State)
    {
      State.FillDeviceContext = Self.FCanvas.Handle;
      // The stock DC brush is selected only when TeeSetDCBrushColor is available; the previously
      // selected brush handle is kept in tmpBrush.
      State.tmpFastBrush = TeCanvas.Units.TeCanvas.TeeSetDCBrushColor != null;

      if (State.tmpFastBrush)
        State.tmpBrush = Borland.Vcl.Units.Windows.SelectObject(State.FillDeviceContext, Borland.Vcl.Units.Windows.GetStockObject((int)tagDCObjectTypes.DC_BRUSH));
    }

    private static void FillLinearGradient(TTeeCanvas3D Self, ref GradientState State, bool Horizontal)
    {
      int tWidth, tHeight;
      if (Horizontal)
      {
        tHeight = State.tmpRect.Bottom - State.tmpRect.Top;
        tWidth = State.tmpRect.Right - State.tmpRect.Left;
      }
      else
      {
        tHeight = State.tmpRect.Right - State.tmpRect.Left;
        tWidth = State.tmpRect.Bottom - State.tmpRect.Top;
      }
      int tPos = tWidth;
      // Bands are capped at 256. Range is the band count minus one, so a strip narrower than two
      // pixels paints nothing.
      if (tPos > 256)
        tPos = 256;
      int OldWidth = 0;

      State.OldColor = unchecked((Borland.Vcl.TColor) (-1));

      State.Range = tPos - 1;
      if (State.Range > 0)
      {

      PrepareFastBrush(Self, ref State);
      for (int i = 0, i_ = tPos - 1; i <= i_; i++)
      {
        awx(ref State, i);
        // Band edges are spread proportionally. With tWidth 600 and 256 bands, band 0 ends at 2,
        // band 1 at 4 and band 255 at exactly 600. Painting is anchored at the right edge (the
        // bottom edge when vertical) minus OldWidth, with extent OldWidth - NewPos.
        int NewPos = ((i + 1) * tWidth / tPos);
        if (Horizontal)
          Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, State.tmpRect.Right - OldWidth, State.tmpRect.Top, OldWidth - NewPos, tHeight, Borland.Vcl.Units.Windows.PATCOPY);
        else
          Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, State.tmpRect.Left, State.tmpRect.Bottom - OldWidth, tHeight, OldWidth - NewPos, Borland.Vcl.Units.Windows.PATCOPY);
        OldWidth = NewPos;
      }
      }
    }

  }
}

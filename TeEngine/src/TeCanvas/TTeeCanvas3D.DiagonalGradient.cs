/*
 * Paints State.tmpRect with a diagonal gradient that grows as a staircase from one corner, using
 * PatBlt with the device context's current brush. Each pass calls awx with the index OldHeight +
 * OldWidth, then paints a one-pixel column at the new horizontal step and a one-pixel row at the
 * new vertical step. PrepareFastBrush must run first because it sets State.FillDeviceContext.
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
    private static void FillDiagonalGradient(TTeeCanvas3D Self, ref GradientState State)
    {
      int iVert;
      // Top-left starts at the top edge and moves VertTop down; otherwise it starts at the bottom
      // edge and moves VertTop up, with each row drawn one pixel above VertTop.
      bool IsInc = (State.Direction == TGradientDirection.gdFromTopLeft);
      if (IsInc)
        iVert = State.tmpRect.Top;
      else
        iVert = State.tmpRect.Bottom;
      int VertTop = iVert;

      int tHeight, tWidth;
      Borland.Vcl.TRect RX = State.tmpRect;
      tWidth = RX.Right - RX.Left;
      tHeight = RX.Bottom - RX.Top;

      // Range spans both dimensions and is at least 1; a 100 by 50 rectangle gives 150.
      State.Range = System.Math.Max(1, tWidth + tHeight);

      int OldHeight = 0;
      int OldWidth = 0;

      PrepareFastBrush(Self, ref State);
      do
      {

      awx(ref State, OldHeight + OldWidth);

      Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, State.tmpRect.Left + OldWidth, VertTop, 1, (iVert - VertTop), Borland.Vcl.Units.Windows.PATCOPY);

      // Height and width each advance by at most one per pass, so a 100 by 50 rectangle takes 100
      // passes; the do-while still runs once on an empty rectangle.
      if (OldHeight < tHeight)
      {
        OldHeight++;
        if (IsInc)
        {
          Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, State.tmpRect.Left, VertTop, OldWidth + 1, 1, Borland.Vcl.Units.Windows.PATCOPY);
          if (VertTop < State.tmpRect.Bottom)
            VertTop++;
        }
        else
        {
          Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, State.tmpRect.Left, VertTop - 1, OldWidth + 1, 1, Borland.Vcl.Units.Windows.PATCOPY);
          if (VertTop > State.tmpRect.Top)
            VertTop--;
        }
      }

      if (OldWidth < tWidth)
        OldWidth++;

      } while (!((OldHeight >= tHeight) && (OldWidth >= tWidth)));

    }
  }
}

/*
 * Paints concentric rectangular frames from the outer edge of State.tmpRect toward its centre.
 * Before each frame it calls awx with OldY + OldX, then draws four strips of TeeGradientPrecision
 * thickness with PatBlt. Range is half the width plus half the height, at least 1; a 200 by 100
 * rectangle gives 150.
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
    private static void FillRectangleGradient(TTeeCanvas3D Self, ref GradientState State)
    {
      int OldY, OldX, X, Y, RWidth, RHeight, Halfed_x, Halfed_y;
      Borland.Vcl.TRect tempRect = State.tmpRect;
      {
        RWidth = tempRect.Right - tempRect.Left;
        RHeight = tempRect.Bottom - tempRect.Top;
      }

      // Halves by an unsigned shift, so odd sizes round down: 101 becomes 50.
      Halfed_x = (int) ((uint) RWidth >> 1);
      Halfed_y = (int) ((uint) RHeight >> 1);

      OldY = 0;
      OldX = 0;

      State.Range = System.Math.Max(1, Halfed_x + Halfed_y);

      PrepareFastBrush(Self, ref State);
      do
      {
        awx(ref State, OldY + OldX);

        int YTemp = RHeight - 2 * OldY;
        int XTemp = RWidth - 2 * OldX;

        X = State.tmpRect.Left + OldX;
        Y = State.tmpRect.Top + OldY;

        Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, X, Y, GradientConstants.TeeGradientPrecision, YTemp, Borland.Vcl.Units.Windows.PATCOPY);
        Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, State.tmpRect.Right - OldX - 1, Y, GradientConstants.TeeGradientPrecision, YTemp, Borland.Vcl.Units.Windows.PATCOPY);
        Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, X, Y, XTemp, GradientConstants.TeeGradientPrecision, Borland.Vcl.Units.Windows.PATCOPY);
        Borland.Vcl.Units.Windows.PatBlt(State.FillDeviceContext, X, State.tmpRect.Bottom - OldY - GradientConstants.TeeGradientPrecision, XTemp, GradientConstants.TeeGradientPrecision, Borland.Vcl.Units.Windows.PATCOPY);

        // Each offset stops growing once it reaches its half. The loop runs until both have, so
        // after the shorter half is reached only the other offset keeps moving.
        if (OldY < Halfed_y)
          OldY += GradientConstants.TeeGradientPrecision;

        if (OldX < Halfed_x)
          OldX += GradientConstants.TeeGradientPrecision;

      } while (!((OldY >= Halfed_y) && (OldX >= Halfed_x)));
    }
  }
}

/*
 * Fills State.tmpRect with diagonal one-pixel lines whose colours step through CalcGradientColor,
 * drawn between two endpoints that walk along the rectangle's edges. TopLeft moves along the left
 * edge and then along the bottom edge (the top edge when Up); BottomLeft moves along the starting
 * horizontal edge and then up or down the right edge. The caller's pen is copied into PenClone,
 * replaced by a solid one-pixel copy-mode pen for drawing, and assigned back afterwards.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design;
using System.Drawing.Design;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Drawing;
using Borland.Delphi;
using TeCanvas.Units;

namespace TeCanvas
{
  public partial class TTeeCanvas3D
  {
    private static void FillDiagonalLines(TTeeCanvas3D Self, ref GradientState State, bool Up)
    {

      int ibuffer;

      TTeeCanvas Self_;
      Borland.Vcl.TPoint TopLeft, BottomLeft;
      int Width, Height, tWidth;
      Borland.Vcl.TPen PenClone;

      if (Up)
      {
        TopLeft.X = State.tmpRect.Left;
        TopLeft.Y = State.tmpRect.Bottom;
      }
      else
      {
        TopLeft = State.tmpRect.TopLeft;
        // For the downward direction the bottom is pulled in by one pixel; State is passed by
        // reference, so the caller sees the shortened rectangle too.
        --State.tmpRect.Bottom;
      }

      BottomLeft = TopLeft;


      Borland.Vcl.TRect R1 = State.tmpRect;
      {
        Width = R1.Right - R1.Left;
        Height = R1.Bottom - R1.Top;
      }

      // Max plus min is simply width plus height, which is the number of lines drawn.
      ibuffer = System.Math.Max(Width, Height) + System.Math.Min(Width, Height);
      tWidth = ibuffer - 1;

      State.Range = System.Math.Max(1, System.Math.Min(255, tWidth));

      PenClone = new Borland.Vcl.TPen();
      try
      {

        PenClone.Assign(Self.Pen);

        Self.Pen.Width = 1;
        Self.Pen.Style = TPenStyle.psSolid;
        Self.Pen.Mode = TPenMode.pmCopy;

        for (int PosXa = 0, PosXa_ = ibuffer - 1; PosXa <= PosXa_; PosXa++)
        {
          Self.Pen.Color = CalcGradientColor(ref State, (PosXa * State.Range) / ibuffer);

          Self_ = Self;
          Self_.Line(TopLeft.X, TopLeft.Y, BottomLeft.X, BottomLeft.Y);

          if (! Up)
          {
            if (BottomLeft.X < State.tmpRect.Right)
              BottomLeft.X++;
            else
            if (BottomLeft.Y < State.tmpRect.Bottom)
            BottomLeft.Y++;

            if (TopLeft.Y < State.tmpRect.Bottom)
              TopLeft.Y++;
            else
            if (TopLeft.X < State.tmpRect.Right)
            TopLeft.X++;
          }
          else
          {
            if (BottomLeft.X < State.tmpRect.Right)
              BottomLeft.X++;
            else
            if (BottomLeft.Y > State.tmpRect.Top)
            BottomLeft.Y--;

            if (TopLeft.Y > State.tmpRect.Top)
              TopLeft.Y--;
            else
            if (TopLeft.X < State.tmpRect.Right)
            TopLeft.X++;
          }
        }
        Self.Pen.Assign(PenClone);
      }
      finally
        {
          PenClone.Free();
        }

    }

  }
}

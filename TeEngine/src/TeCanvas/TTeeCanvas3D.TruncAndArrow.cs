/*
 * Helpers for PyramidTrunc and Arrow. The truncated-pyramid helpers read a BarSliceState whose
 * base is SliceBounds from StartZ to EndZ and whose top is MidX ± TruncX by MidZ ± TruncZ at
 * SliceBounds.Top. Each face is projected, tested with TeeCull, and drawn only when the test,
 * flipped for reversed depth or vertical direction, allows it. CalcArrowPoint rotates a point back
 * from the arrow-aligned frame and projects it at the arrow's depth.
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
    private static void DrawTruncFace(TTeeCanvas3D Self, ref BarSliceState State, int StartZ, int EndZ)
    {
      bool Temp;
      TPoint[] P = new TPoint[4];
      // Trapezoid with a narrow top edge at SliceBounds.Top and a full-width bottom edge at
      // SliceBounds.Bottom; PlaneFour3D puts the first two corners at StartZ and the last two at
      // EndZ.
      P[0].X = State.MidX - State.TruncX;
      P[0].Y = State.SliceBounds.Top;
      P[1].X = State.MidX + State.TruncX;
      P[1].Y = State.SliceBounds.Top;
      P[2].X = State.SliceBounds.Right;
      P[2].Y = State.SliceBounds.Bottom;
      P[3].X = State.SliceBounds.Left;
      P[3].Y = State.SliceBounds.Bottom;

      TPoint p1 = Self.Calculate3DPosition(P[1], StartZ);
      TPoint p2 = Self.Calculate3DPosition(P[2], EndZ);
      TPoint p3 = Self.Calculate3DPosition(P[3], EndZ);

      Temp = TeCanvas.Units.TeCanvas.TeeCull( p1, p2, p3);
      // The TeeCull result is inverted when EndZ > StartZ with Top < Bottom, or when EndZ < StartZ
      // with Top > Bottom, so the same side is kept for either orientation.
      if ((EndZ > StartZ) && (State.SliceBounds.Top < State.SliceBounds.Bottom))
        Temp = !Temp;
      else
      if ((EndZ < StartZ) && (State.SliceBounds.Top > State.SliceBounds.Bottom))
        Temp = !Temp;

      if (Temp)
        Self.PlaneFour3D(ref P, StartZ, EndZ);
    }

    private static void DrawTruncSide(ref BarSliceState State, TTeeCanvas3D Self, int HorizPos1, int HorizPos2, bool IsLeft)
    {

      // Side quad running from the top edge at HorizPos2, between MidZ - TruncZ and MidZ + TruncZ,
      // down to the base edge at HorizPos1, between EndZ and StartZ.
      Self.IPoints[0] = Self.Calculate3DPosition(HorizPos2, State.SliceBounds.Top, State.MidZ - State.TruncZ);
      Self.IPoints[1] = Self.Calculate3DPosition(HorizPos2, State.SliceBounds.Top, State.MidZ + State.TruncZ);
      Self.IPoints[2] = Self.Calculate3DPosition(HorizPos1, State.SliceBounds.Bottom, State.EndZ);
      Self.IPoints[3] = Self.Calculate3DPosition(HorizPos1, State.SliceBounds.Bottom, State.StartZ);
      bool Temp = TeCanvas.Units.TeCanvas.TeeCull(Self.IPoints[3], Self.IPoints[2], Self.IPoints[1]);
      if ((HorizPos1 > HorizPos2) && (State.SliceBounds.Top < State.SliceBounds.Bottom))
        Temp = !Temp;
      else
      if ((HorizPos1 < HorizPos2) && (State.SliceBounds.Top > State.SliceBounds.Bottom))
        Temp = !Temp;
      if (Temp)
        Self.PolygonFour();
    }

    private static void DrawTruncBottom(ref BarSliceState State, TTeeCanvas3D Self)
    {
      Self.RectangleY(State.SliceBounds.Left, State.SliceBounds.Bottom, State.SliceBounds.Right, State.StartZ, State.EndZ);
    }

    private static void DrawTruncTop(TTeeCanvas3D Self, ref BarSliceState State)
    {
      // A zero TruncX means a pointed top, so there is no top rectangle to draw.
      if (State.TruncX != 0)
        Self.RectangleY(State.MidX - State.TruncX, State.SliceBounds.Top, State.MidX + State.TruncX, State.MidZ - State.TruncZ, State.MidZ + State.TruncZ);
    }

    private static TPoint CalcArrowPoint(TTeeCanvas3D Self, ref RotatedPoint3D State)
    {
      TPoint xy = new TPoint();
      // Inverse of the rotation Arrow applies with the same SinA and CosA, so a point built in the
      // arrow frame returns to canvas coordinates before Calc3DPos projects it at State.Z.
      xy.X = (int) System.Math.Round(State.x * State.CosA + State.y * State.SinA);
      xy.Y = (int) System.Math.Round(-State.x * State.SinA + State.y * State.CosA);
      int tmpX = xy.X, tmpY = xy.Y;
      Self.Calc3DPos(ref tmpX, ref tmpY, State.Z);
      xy.X = tmpX;
      xy.Y = tmpY;

      TPoint result = xy;
      return result;
    }
  }

}

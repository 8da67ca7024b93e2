/*
 * Geometry helpers for pies, donuts, cylinders and cones, each reading and writing a by-reference
 * state struct owned by the calling public method. Outer and inner ellipse points come from the
 * sine and cosine of an angle in radians, with screen Y pointing down. Pie sides and walls are
 * drawn either through the shared IPoints quad or as polygons built from State.Points and
 * State.Points3D. The cylinder helpers project one ring point and then recompute it at the current
 * radius, so the order of calls in InternalCylinder decides which ring gets which radius.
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
    private static double CalcFaceOrientation(TTeeCanvas3D Self)
    {
      // Cross product of the edges from IPoints[2] to IPoints[3] and from IPoints[2] to
      // IPoints[1]. Its sign gives the winding of the projected quad, and Cube draws a face only
      // for the sign it expects.
      double result = (Self.IPoints[3].X - Self.IPoints[2].X) * (Self.IPoints[1].Y - Self.IPoints[2].Y) - (Self.IPoints[1].X - Self.IPoints[2].X) * (Self.IPoints[3].Y - Self.IPoints[2].Y);
      return result;
    }

    private static void DonutArc(ref EllipseDrawState State, int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4, bool ClockWise = false)
    {
      // ArcTo follows the DC's arc direction, so a clockwise arc switches it only for this call
      // and then sets it back to counter-clockwise.
      if (ClockWise)
        Borland.Vcl.Units.Windows.SetArcDirection(State.tmpDC, (int)tagArcDirection.AD_CLOCKWISE);

      Borland.Vcl.Units.Windows.ArcTo(State.tmpDC, X1, Y1, X2, Y2, X3, Y3, X4, Y4);

      if (ClockWise)
        Borland.Vcl.Units.Windows.SetArcDirection(State.tmpDC, (int)tagArcDirection.AD_COUNTERCLOCKWISE);
    }

    private static void CalcOuterPoint(ref EllipseDrawState State, double Angle, out int x, out int y)
    {
      double SinA = default(double), CosA = default(double);
      Borland.Vcl.Units.Math.SinCos(Angle, ref SinA, ref CosA);
      // Y is subtracted because screen Y grows downward: angle 0 gives (XCenter + XRadius,
      // YCenter) and angle pi/2 gives (XCenter, YCenter - YRadius).
      x = (int)(State.XCenter + System.Math.Round(State.XRadius * CosA));
      y = (int)(State.YCenter - System.Math.Round(State.YRadius * SinA));
    }

    private static void CalcInnerPoint(ref EllipseDrawState State, double Angle, out int x, out int y)
    {
      double SinA = default(double), CosA = default(double);
      Borland.Vcl.Units.Math.SinCos(Angle, ref SinA, ref CosA);
      // Same as CalcOuterPoint but on the hole ellipse, whose radii Donut sets to HolePercent
      // percent of the outer ones.
      x = (int)(State.XCenter + System.Math.Round(State.tmpXRadius * CosA));
      y = (int)(State.YCenter - System.Math.Round(State.tmpYRadius * SinA));
    }

    private static void DrawPieVisibleSide(ref DonutDrawState State, TTeeCanvas3D Self)
    {
      int Count;
      if ((Self.FBrush.Bitmap == null) && (State.DarkSides))
        Self.InternalDark(State.OldColor, 32);

      // Points holds the top rim at Z1 from index 1. Points3D holds the bottom rim at Z0 in
      // reverse order, ending at index 2 * CircleSteps - 1. In the full-range case only the top
      // rim has to be copied in front of it.
      if ((State.Start3D == 1) && (State.End3D == State.CircleSteps))
      {
        for (int I1 = 1, I1_ = State.CircleSteps; I1 <= I1_; I1++)
          State.Points3D[I1 - 1] = State.Points[I1];

        Count = State.CircleSteps;
      }
      else
      {
        Count = 0;
        for (int I1 = State.Start3D, I1_ = State.End3D; I1 <= I1_; I1++)
        {
          Count++;
          State.Points3D[Count - 1] = State.Points[I1];
          // Moves the matching bottom points, reversed, to just after the top run so the wall
          // closes. Example: CircleSteps 10, Start3D 3 and End3D 6 copy top points 3 to 6 into
          // slots 0 to 3 and bottom slots 17 down to 14 into slots 4 to 7, giving an 8-point
          // polygon.
          State.Points3D[State.End3D - State.Start3D + 1 + Count - 1] = State.Points3D[2 * State.CircleSteps - State.End3D + Count - 1];
        }
      }

      TPoint[] tmpGradient = TeCanvas.Units.TeCanvas.Slice(State.Points3D, 2 * Count);
      if (State.Gradient != null)
        Self.PolygonGradient(tmpGradient, State.Gradient);
      else
        Self.Polygon(tmpGradient);
    }

    private static void CalcPiePoint(TTeeCanvas3D Self, ref DonutDrawState State, ref TPoint P, double Angle, int Z)
    {
      // With a hole, the point lies on the inner ellipse (X unrounded, Y rounded); a plain pie
      // uses the centre.
      if (State.DonutPercent > 0)
      {
        Borland.Vcl.Units.Math.SinCos(Angle, ref State.tmpSin, ref State.tmpCos);
        Self.Calc3DPoint(ref P, State.AXCenter + State.tmpXRadius * State.tmpCos, State.AYCenter - System.Math.Round(State.tmpYRadius * State.tmpSin), Z);
      }
      else
      {
        int TempX = State.AXCenter, TempY = State.AYCenter;
        Self.Calc3DPos(ref TempX, ref TempY, Z);
        P.X = TempX;
        P.Y = TempY;
      }
    }

    private static void DrawPieSide(ref DonutDrawState State, TTeeCanvas3D Self, double Angle)
    {
      // The caller fills IPoints[0..2]; this adds the fourth corner at depth Z0 for the given
      // angle.
      CalcPiePoint(Self, ref State, ref Self.IPoints[3], Angle, State.Z0);
      if (State.DarkSides)
        Self.InternalDark(State.OldColor, 32);
      Self.PolygonFour();
    }

    private static void DrawPiePath(TTeeCanvas3D Self, ref DonutDrawState State, int NumPoints)
    {
      TPoint[] tmpGradient = TeCanvas.Units.TeCanvas.Slice(State.Points, NumPoints);
      if (State.Gradient != null)
        Self.PolygonGradient(tmpGradient, State.Gradient);
      else
        Self.Polygon(tmpGradient);
    }

    private static void CalcCylinderPoint(ref ConeDrawState State, int Index, ref int X, ref int Z)
    {
      double SinA = default(double), CosA = default(double);
      Borland.Vcl.Units.Math.SinCos(Index * State.Step, ref SinA, ref CosA);
      // The angle is Index * Step, so index 0 gives X = tmpMid and Z = tmpMidZ - ZRadius.
      X = (int)(State.tmpMid + System.Math.Round(SinA * State.Radius));
      Z = (int)(State.tmpMidZ - System.Math.Round(CosA * State.ZRadius));
    }

    private static void CylinderPolygonRow(TTeeCanvas3D Self, ref ConeDrawState State, int Index, int Corner)
    {
      int WTemp = State.Poly[Index].x;
      // Projects the stored point shifted by tmpSize toward Bottom at the radius it was built
      // with, then overwrites the stored x and z with the point at the radius now in State. The
      // Index - 4 offset must match the one InternalCylinder used to build the ring.
      int YTemp = State.Poly[Index].y + State.tmpSize;
      Self.Calc3DPos(ref WTemp, ref YTemp, State.Poly[Index].z);
      State.tmpPoly[Corner - 1].X = WTemp;
      State.tmpPoly[Corner - 1].Y = YTemp;
      CalcCylinderPoint(ref State, Index - 4, ref State.Poly[Index].x, ref State.Poly[Index].z);
    }

    private static void CylinderPolygonColumn(TTeeCanvas3D Self, ref ConeDrawState State, int Index, int Corner)
    {
      // Horizontal counterpart: the projected copy is shifted left by tmpSize, and the recomputed
      // coordinates are y and z with offset Index - 5.
      int WTemp = State.Poly[Index].x - State.tmpSize;
      int YTemp = State.Poly[Index].y;
      Self.Calc3DPos(ref WTemp, ref YTemp, State.Poly[Index].z);
      State.tmpPoly[Corner - 1].X = WTemp;
      State.tmpPoly[Corner - 1].Y = YTemp;
      CalcCylinderPoint(ref State, Index - 5, ref State.Poly[Index].y, ref State.Poly[Index].z);
    }

    // check if ortho3D, but with zero angle (orthogonal isometric view)
    private static bool CheckOrthoIsometric(ref ConeDrawState State, TTeeCanvas3D Self)
    {
      // Projects (0,0,0), (0,10,0) and (0,10,10) into tmpPoly[0..2] and returns TeeCull for that
      // triangle. It overwrites tmpPoly, which the side loop in InternalCylinder has finished with
      // by the time DrawCylinderCap calls this.
      int XTemp = 0;
      int YTemp = 0;
      Self.Calc3DPos(ref XTemp, ref YTemp, 0);
      State.tmpPoly[0].X = XTemp;
      State.tmpPoly[0].Y = YTemp;

      XTemp = 0;
      YTemp = 10;
      Self.Calc3DPos(ref XTemp, ref YTemp, 0);
      State.tmpPoly[1].X = XTemp;
      State.tmpPoly[1].Y = YTemp;

      XTemp = 0;
      YTemp = 10;
      Self.Calc3DPos(ref XTemp, ref YTemp, 10);
      State.tmpPoly[2].X = XTemp;
      State.tmpPoly[2].Y = YTemp;

      bool result = TeCanvas.Units.TeCanvas.TeeCull(State.tmpPoly[0], State.tmpPoly[1], State.tmpPoly[2]);
      return result;
    }

    private static void DrawCylinderCap(TTeeCanvas3D Self, ref ConeDrawState State)
    {
      double Trig;
      TPoint3D tmpPT;
      TPoint tmpP = new TPoint();

      // The cap uses ring points Poly[1..TeeNumCylinderSides]; a negative side count yields an
      // empty array.
      int Count = TeCanvas.Units.TeCanvas.TeeNumCylinderSides;
      if (Count < 0)
        Count = 0;
      TPoint[] tmpPoints = new TPoint[Count];

      if ((!State.Vertical) && CheckOrthoIsometric(ref State, Self))
      {
        // In the horizontal orthogonal-isometric case, y and z are multiplied by 100 / ConePercent
        // before projecting at x = Left. ConePercent 50 doubles them, and 0 leaves them as they
        // are.
        if (State.ConePercent == 0)
          Trig = 1;
        else
          Trig = 100.0 / State.ConePercent;

        for (int I = 0; I <= TeCanvas.Units.TeCanvas.TeeNumCylinderSides - 1; I++)
          tmpPoints[I] = Self.Calculate3DPosition(State.Left, (int) System.Math.Round(Trig * State.Poly[1 + I].y),
            (int) System.Math.Round(Trig * State.Poly[1 + I].z));
      }
      else
        for (int I = 0; I <= TeCanvas.Units.TeCanvas.TeeNumCylinderSides - 1; I++)
        {
          tmpPT = State.Poly[1 + I];
          Self.Calc3DPoint(ref tmpP, tmpPT.x, tmpPT.y, tmpPT.z);
          tmpPoints[I] = tmpP;
        }

      // When Dark3D is set, darkens from OldColor by DarkColorQuantity before drawing the cap
      // polygon.
      if (State.Dark3D)
        Self.InternalDark(State.OldColor, TeCanvas.Units.TeCanvas.DarkColorQuantity);

      Self.Polygon(tmpPoints);
      tmpPoints = null;
    }
  }
}

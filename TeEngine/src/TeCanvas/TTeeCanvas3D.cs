/*
 * Draws 3D chart primitives onto a VCL canvas with direct GDI calls. InitWindow stores the view
 * options, derives the orthogonal slant factors, runs CalcTrigValues, and aims drawing at an
 * off-screen bitmap when buffered or at the destination canvas otherwise. Projection then fixes
 * the rotation centre, screen offsets, zoom and perspective; it must follow InitWindow because
 * CalcTrigValues clears perspective. Primitives map corners through Calc3DPos or Calc3DPoint and
 * fill polygons, many through the shared four-point IPoints buffer and PolygonFour. ShowImage
 * copies the buffer out and clears FDirty, which ReDrawBitmap checks before reusing the buffer.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Drawing;
using Borland.Vcl.Units;
using TeCanvas.Units;

namespace TeCanvas
{
	//---------------------------------------------------------------------
	// TTeeCanvas3D: 3D supporting graphics and routines

	[Borland.Delphi.TUnitName("TeCanvas")]
	public partial class TTeeCanvas3D: TCanvas3D, IDisposable
	{
    /// <summary>
    /// Sines and cosines of the view angles, filled by CalcTrigValues and read by Calc3DPos and
    /// Calc3DPoint.
    /// </summary>
    internal double SinElevation, SinRotation, SinTilt;
    internal double CosElevation, CosRotation, CosTilt;
    /// <summary>
    /// Products read by Calculate2DPosition; CosRotationCosTilt is floored at 0.00001 so it can
    /// safely be divided by there.
    /// </summary>
    internal double CosRotationSinTilt, CosRotationCosTilt;
    // extra temp terms
    internal double tempXX, tempYX, tempXZ, tempYZ;

    /// <summary>
    /// Saves FIs3D across a DisableRotation and EnableRotation pair.
    /// </summary>
    internal bool FWas3D;
    /// <summary>
    /// Off-screen buffer used while FBufferedDisplay is set; InitWindow creates and resizes it, and
    /// DeleteBitmap frees it.
    /// </summary>
    internal Borland.Vcl.TBitmap FBitmap;
    /// <summary>
    /// True when the buffer may not match the chart. It is set at construction, by Invalidate, by a
    /// monochrome change, and when turning buffering off deletes the bitmap; ShowImage clears it
    /// after copying.
    /// </summary>
    internal bool FDirty;
    internal bool FMonochrome;
    internal int FTextAlign;
    /// <summary>
    /// Set by CalcPerspective when Perspective is above 0 and cleared by CalcTrigValues; it
    /// switches on the perspective zoom divisor.
    /// </summary>
    internal bool IHasPerspec;
    /// <summary>
    /// Selects the full tilt formula in Calc3DPos; when false, the simpler formula gives the same
    /// result as tilt 0.
    /// </summary>
    internal bool IHasTilt;
    /// <summary>
    /// IOrthoX is +1 or -1 for the orthogonal slant direction, and IOrthoY is the sine over the
    /// cosine of the orthogonal angle. IZoomPerspec scales depth in the perspective divisor.
    /// </summary>
    internal double IOrthoX, IOrthoY, IZoomPerspec;
    /// <summary>
    /// Zoom / 100 from the options in 3D; InitWindow resets it to 1.0.
    /// </summary>
    internal double IZoomFactor;
    /// <summary>
    /// Whether RotateLabel and TextOut3D scale the font size by IZoomFactor.
    /// </summary>
    internal bool IZoomText;

    protected internal bool FBufferedDisplay;
    protected internal bool FIs3D;
    /// <summary>
    /// When set, turning buffering off keeps the bitmap instead of deleting it.
    /// </summary>
    protected internal bool IKeepBitmap;

    /// <summary>
    /// Character angle in degrees. A nonzero value makes RotateLabel set lfOrientation and switch
    /// the DC to advanced graphics mode.
    /// </summary>
    protected internal double CharacterAngle;
    /// <summary>
    /// Screen position of the projection centre: FXCenter or FYCenter plus the options' HorizOffset
    /// or VertOffset, added after zooming.
    /// </summary>
    protected internal int XCenterOffset;
    protected internal int YCenterOffset;
    //
    protected internal Borland.Vcl.TPoint[] IPoints = new Borland.Vcl.TPoint[4];

    /// <summary>
    /// Guards Dispose so the bitmap is freed once.
    /// </summary>
    protected internal bool Disposed_;

    //---------------------------------------------------------------------
    // Non Documented

    internal void InternalCylinder(bool Vertical, int Left, int Top, int Right, int Bottom, int Z0, int Z1, bool Dark3D, int ConePercent)
    {
      // Builds a ring of TeeNumCylinderSides points (Poly[1..N], slot 0 unused) at the Top end
      // when vertical or the Right end when horizontal, using the full radius, then scales the
      // radii by ConePercent. Each CylinderPolygonRow or CylinderPolygonColumn call projects the
      // full-radius point at the far end (Bottom or Left) and recomputes the stored point at the
      // scaled radius. The side quads therefore join a full base ring to a narrower ring, and 100
      // percent gives a cylinder.
      ConeDrawState State = new ConeDrawState();
      State.ConePercent = ConePercent;
      State.Dark3D = Dark3D;
      State.Left = Left;
      State.Vertical = Vertical;
      State.tmpPoly = new Borland.Vcl.TPoint[4];

      // Zero means TeeDefaultConePercent.
      if (State.ConePercent == 0)
        State.ConePercent = TeCanvas.Units.TeCanvas.TeeDefaultConePercent;

      // Colour that InternalDark darkens from: the solid brush colour, otherwise the background
      // colour.
      if (FBrush.Style == TBrushStyle.bsSolid)
        State.OldColor = FBrush.Color;
      else
        State.OldColor = BackColor;

      // Integer halves: Z0 10 and Z1 31 give ZRadius 10 and tmpMidZ 20.
      State.ZRadius = (Z1 - Z0) / 2;
      State.tmpMidZ = (Z1 + Z0) / 2;

      State.Poly = new TPoint3D[1 + TeCanvas.Units.TeCanvas.TeeNumCylinderSides];
      State.Step = 2 * System.Math.PI / TeCanvas.Units.TeCanvas.TeeNumCylinderSides;

      int I;

      if (State.Vertical)
      {
        State.Radius = (Right - State.Left) / 2;
        State.tmpMid = (Right + State.Left) / 2;
        State.tmpSize = Bottom - Top;

        for (I = 1; I <= TeCanvas.Units.TeCanvas.TeeNumCylinderSides; I++)
        {
          State.Poly[I].y = Top;
          // The offset I - 4 must equal the one in CylinderPolygonRow so the recomputed point
          // keeps this angle; horizontal rings use I - 5 in both places.
          CalcCylinderPoint(ref State, I - 4, ref State.Poly[I].x, ref State.Poly[I].z);
        }
      }
      else
      {
        State.Radius = (Bottom - Top) / 2;
        State.tmpMid = (Bottom + Top) / 2;
        State.tmpSize = Right - State.Left;

        for (I = 1; I <= TeCanvas.Units.TeCanvas.TeeNumCylinderSides; I++)
        {
          State.Poly[I].x = Right;
          CalcCylinderPoint(ref State, I - 5, ref State.Poly[I].y, ref State.Poly[I].z);
        }
      }

      // Example: Radius 20 with ConePercent 50 becomes 10, and from here on CalcCylinderPoint
      // produces the narrower ring.
      State.Radius = (int) System.Math.Round(State.Radius * State.ConePercent * 0.01);
      State.ZRadius = (int) System.Math.Round(State.ZRadius * State.ConePercent * 0.01);

      // tmpPoly[1] becomes the projected full-radius point of step 1, and Poly[1] becomes its
      // narrower counterpart.
      if (State.Vertical)
        CylinderPolygonRow(this, ref State, 1, 2);
      else
        CylinderPolygonColumn(this, ref State, 1, 2);

      // tmpPoly[0] is the narrower point of step 1, at its own end.
      Calc3DPoint(ref State.tmpPoly[0], State.Poly[1].x, State.Poly[1].y, State.Poly[1].z);   // left-top

      int Trig = 0;
      // Saved so the last quad can close back onto step 1.
      Borland.Vcl.TPoint tmpPrevPoint = State.tmpPoly[1];

      // Darkness grows by Step per quad; if TeeNumCylinderSides were 16, Step would be 8 and the
      // quads would get 0, 8, … 112.
      int Step = 256 / (TeCanvas.Units.TeCanvas.TeeNumCylinderSides * 2);

      for (I = 2; I <= TeCanvas.Units.TeCanvas.TeeNumCylinderSides; I++)
      {
        if (State.Vertical)
          CylinderPolygonRow(this, ref State, I, 3);
        else
          CylinderPolygonColumn(this, ref State, I, 3);

        Calc3DPoint(ref State.tmpPoly[3], State.Poly[I].x, State.Poly[I].y, State.Poly[I].z); // left-bottom

        // Quad order is previous narrow point, previous full point, current full point, current
        // narrow point; TeeCull decides whether it is drawn.
        if (!TeCanvas.Units.TeCanvas.TeeCull(State.tmpPoly[0], State.tmpPoly[1], State.tmpPoly[2]))
        {
          if (State.Dark3D)
            InternalDark(State.OldColor, (byte) (Step * Trig));

          Polygon(State.tmpPoly);
        }

        // The current edge becomes the previous edge for the next step.
        State.tmpPoly[0] = State.tmpPoly[3];
        State.tmpPoly[1] = State.tmpPoly[2];

        Trig++;
      }

      // Closing quad from the last step back to step 1, drawn without a new darkening call.
      Calc3DPoint(ref State.tmpPoly[3], State.Poly[1].x, State.Poly[1].y, State.Poly[1].z); // left-bottom

      State.tmpPoly[2].X = tmpPrevPoint.X;
      State.tmpPoly[2].Y = tmpPrevPoint.Y;

      if (!TeCanvas.Units.TeCanvas.TeeCull(State.tmpPoly[0], State.tmpPoly[1], State.tmpPoly[2]))
        Polygon(State.tmpPoly);

      // The cap over the narrower ring is drawn after all the sides.
      DrawCylinderCap(this, ref State);

      State.Poly = null;
    }

    //------------------------------------------------------------------
    // Internals

    protected internal override TColor GetBackColor()
    {
      // Background colour and mode are read from and written to the device context of FCanvas, so
      // they follow whichever canvas SetCanvas last selected.
      TColor result = (TColor) Borland.Vcl.Units.Windows.GetBkColor(FCanvas.Handle);
      return result;
    }

    protected internal override TCanvasBackMode GetBackMode()
    {
      TCanvasBackMode result = (TCanvasBackMode) Borland.Vcl.Units.Windows.GetBkMode(FCanvas.Handle);
      return result;
    }

    [return: Borland.Vcl.THandle]
    protected internal override IntPtr GetHandle()
    {
      IntPtr result = FCanvas.Handle;
      return result;
    }

    protected internal override bool GetMonochrome()
    {
      bool result = FMonochrome;
      return result;
    }

    protected internal override TColor GetPixel(int X, int Y)
    {
      TColor result = FCanvas.get_Pixels(X, Y);
      return result;
    }

    protected internal override TColor GetPixel3D(int X, int Y, int Z)
    {
      // Projects the 3D point, then reads the pixel at the resulting screen position.
      Calc3DPos(ref X, ref Y, Z);
      TColor result = GetPixel(X, Y);
      return result;
    }

    protected internal override bool GetSupports3DText()
    {
      // This canvas reports no native 3D text, full rotation or bitmap-free grid support.
      bool result = false;
      return result;
    }

    protected internal override bool GetSupportsFullRotation()
    {
      bool result = false;
      return result;
    }

    protected internal override bool GetIsNoBMPGrid()
    {
      bool result = false;
      return result;
    }

    protected internal override int GetTextAlign()
    {
      // Alignment flags come straight from the DC, so TextBounds and the blur code see the same
      // alignment GDI uses.
      int result = (int) Borland.Vcl.Units.Windows.GetTextAlign(FCanvas.Handle);
      return result;
    }

    protected internal override bool GetUseBuffer()
    {
      bool result = FBufferedDisplay;
      return result;
    }

    protected internal virtual void PolygonFour()
    {
      // Draws IPoints as a polygon; Cube, Plane3D, RectangleY and the other quad methods fill
      // IPoints first. It is virtual, so a subclass can change how quads are drawn.
      Polygon(IPoints);
    }

    protected internal override void SetBackColor(TColor Color)
    {
      // ColorToRGB resolves VCL system colours to plain RGB before the GDI call.
      Borland.Vcl.Units.Windows.SetBkColor(FCanvas.Handle, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(Color));
    }

    protected internal override void SetBackMode(TCanvasBackMode Mode)
    {
      Borland.Vcl.Units.Windows.SetBkMode(FCanvas.Handle, (sbyte) Mode);
    }

    protected internal virtual void SetBitmap(Borland.Vcl.TBitmap ABitmap)
    {
      FBitmap = ABitmap;
    }

    protected internal override void SetMonochrome(bool Value)
    {
      // Only an actual change marks the buffer dirty and asks the view options to repaint.
      if (FMonochrome != Value) 
      {
        FMonochrome = Value;
        FDirty = true;

        if (F3DOptions != null) 
          F3DOptions.Repaint();
      }
    }

    protected internal override void SetPixel(int X, int Y, TColor Value)
    {
      Borland.Vcl.Units.Windows.SetPixel(FCanvas.Handle, X, Y, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(Value));
    }

    protected internal override void SetTextAlign(int Align)
    {
      Borland.Vcl.Units.Windows.SetTextAlign(FCanvas.Handle, (uint) Align);
    }

    protected internal override void SetUseBuffer(bool Value)
    {
      // Turning buffering off deletes the bitmap unless IKeepBitmap is set. Turning it on while a
      // bitmap exists sends drawing back to the bitmap's canvas.
      if (FBufferedDisplay != Value) 
      {
        FBufferedDisplay = Value;

        if ((!FBufferedDisplay) && (FBitmap != null)) 
        {
          if (!IKeepBitmap) 
          {
            DeleteBitmap();
            FDirty = true;
          }
        } 
        else
          if ((FBufferedDisplay) && (FBitmap != null)) 
            SetCanvas(FBitmap.Canvas);
      }
    }

    //------------------------------------------------------------------
    // Buffer Utils

    protected internal virtual void DeleteBitmap()
    {
      // FreeAndNil needs an object reference, so the bitmap passes through a temporary and FBitmap
      // ends up null.
      object TempObj1 = FBitmap;
      Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj1);
      FBitmap = TempObj1 == null ? null : (Borland.Vcl.TBitmap) TempObj1;
    }

    protected internal virtual void TransferBitmap(int ALeft, int ATop, TCanvas ACanvas)
    {
      // Copies the whole bitmap at its own size to ACanvas at (ALeft, ATop); FBitmap must exist.
      Borland.Vcl.Units.Windows.BitBlt(ACanvas.Handle, ALeft, ATop, FBitmap.Width,
        FBitmap.Height, FBitmap.Canvas.Handle, 0, 0, (uint) Borland.Vcl.Units.Windows.SRCCOPY);
    }

    //------------------------------------------------------------------
    // Public interface

    protected internal void Calc3DTPoint(ref Borland.Vcl.TPoint P, int z)
    {
      // Projects P in place at depth z.
      int Temp1 = P.X;
      int Temp2 = P.Y;
      Calc3DPos(ref Temp1, ref Temp2, z);
      P.X = Temp1;
      P.Y = Temp2;
    }

    protected internal TPoint Calc3DTPoint3D([System.Runtime.InteropServices.In]TPoint3D P)
    {
      TPoint result = new TPoint();
      // Projects a 3D point to screen coordinates.
      Calc3DPoint(ref result, P.x, P.y, P.z);
      return result;
    }

    protected internal void Calc3DPoint(ref Borland.Vcl.TPoint P, int x, int y, int z)
    {
      // Integer overload; it delegates to Calc3DPos.
      int Temp1 = x;
      int Temp2 = y;
      Calc3DPos(ref Temp1, ref Temp2, z);
      P.X = Temp1;
      P.Y = Temp2;
    }

    protected internal void Calc3DPoint(ref Borland.Vcl.TPoint P, double x, double y, int z)
    {
      // Double overload with the same mapping as Calc3DPos, but fractional x and y are kept until
      // the final rounding and the tilt formula is always applied. In 2D mode (neither orthogonal
      // nor 3D), P is left as it was.
      if (FIsOrthogonal) 
      {
        // Orthogonal mapping: depth slants x by IOrthoX * z and y by -IOrthoY * z before zooming.
        // Example: with zoom 1, IOrthoX 1 and IOrthoY 1, a point at the centre with z 10 lands at
        // (XCenterOffset + 10, YCenterOffset - 10).
        P.X = (int) System.Math.Round(IZoomFactor * (x - FXCenter + IOrthoX * z)) + XCenterOffset;
        P.Y = (int) System.Math.Round(IZoomFactor * (y - FYCenter - IOrthoY * z)) + YCenterOffset;
      } 
      else if (FIs3D) 
      {
        z = z - FZCenter;
        x = x - FXCenter;
        y = y - FYCenter;

        // Rotates around the vertical axis, then applies elevation to y, then tilt in the screen
        // plane, all relative to the centre set by Projection.
        double t2 = z * CosRotation - x * SinRotation; // ZX
        x = x * CosRotation + z * SinRotation;       // XZ
        double t3 = y * CosElevation - t2 * SinElevation;  // YZ
        double Zoom;

        // Perspective divides the zoom by 1 plus IZoomPerspec times the rotated depth term, so
        // points with a larger depth term are drawn smaller.
        if (IHasPerspec) 
          Zoom = IZoomFactor / (1 + IZoomPerspec * (t2 * CosElevation + y * SinElevation));
        else
          Zoom = IZoomFactor;

        P.X = (int) System.Math.Round((x * CosTilt - t3 * SinTilt) * Zoom) + XCenterOffset;
        P.Y = (int) System.Math.Round((t3 * CosTilt + x * SinTilt) * Zoom) + YCenterOffset;
      }
    }

    protected internal override void SetPixel3D(int X, int Y, int Z, TColor Value)
    {
      Calc3DPos(ref X, ref Y, Z);

      // A pen of width 1 sets a single pixel; wider pens draw a zero-length line so the dot takes
      // the pen's size.
      if (FPen.Width == 1)
        SetPixel(X, Y, Value);
      else
      {
        IntPtr W = FCanvas.Handle;
        Borland.Vcl.Units.Windows.MoveToEx(W, X, Y, System.IntPtr.Zero);
        Borland.Vcl.Units.Windows.LineTo(W, X, Y);
      }
    }

    protected internal void Calc3DPos(ref int x, ref int y, int z)
    {
      double Zoom;
      // Orthogonal mapping, identical to Calc3DPoint's.
      if (FIsOrthogonal) 
      {
        x = (int) System.Math.Round(IZoomFactor * (x - FXCenter + IOrthoX * z)) + XCenterOffset;
        y = (int) System.Math.Round(IZoomFactor * (y - FYCenter - IOrthoY * z)) + YCenterOffset;
      }
      else
        if (FIs3D) 
        {
          // Coordinates are taken relative to the rotation centre set by Projection. With neither
          // orthogonal nor 3D active, x and y are returned unchanged.
          z = z - FZCenter;
          x = x - FXCenter;
          y = y - FYCenter;
          double t2 = z * CosRotation - x * SinRotation; // ZX

          // Same perspective factor as in Calc3DPoint.
          if (IHasPerspec) 
            Zoom = IZoomFactor / (1 + IZoomPerspec * (t2 * CosElevation + y * SinElevation));
          else
            Zoom = IZoomFactor;

          if (IHasTilt) 
          {
            double t1 = x * CosRotation + z * SinRotation;   // XZ
            double t3 = y * CosElevation - t2 * SinElevation;  // YZ

            x = (int) System.Math.Round((t1 * CosTilt - t3 * SinTilt) * Zoom) + XCenterOffset;
            y = (int) System.Math.Round((t3 * CosTilt + t1 * SinTilt) * Zoom) + YCenterOffset;
          } 
          else 
          {
            // Tilt-free path: the tilt formula with cosine 1 and sine 0.
            x = (int) System.Math.Round((x * CosRotation + z * SinRotation) * Zoom) + XCenterOffset;
            y = (int) System.Math.Round((y * CosElevation - t2 * SinElevation) * Zoom) + YCenterOffset;
          }
        }
    }

    /// <summary>
    /// Sets IZoomPerspec = IZoomFactor * Perspective / 150 / the width of Rect, with the width
    /// floored at 1 to avoid dividing by zero. Example: zoom 1, Perspective 15 and width 300 give
    /// about 0.000333. Because it reads IZoomFactor, Projection sets the zoom before calling it.
    /// </summary>
    protected internal void CalcPerspective([System.Runtime.InteropServices.In]Borland.Vcl.TRect Rect)
    {
      IHasPerspec = F3DOptions.Perspective > 0;

      if (IHasPerspec) 
      {
        int hDelta = Rect.Right - Rect.Left;

        if (hDelta < 1)
          hDelta = 1;

        IZoomPerspec = IZoomFactor * F3DOptions.Perspective * 0.006666666666666667 / hDelta;
      }
    }

    public TTeeCanvas3D()
    {
      // FDirty starts true, so the first ReDrawBitmap returns false and the chart gets drawn.
      FontZoom = 100.0;
      IZoomText = true;
      FBufferedDisplay = true;
      FDirty = true;
      FTextAlign = 0;
    }

    public virtual void Dispose()
    {
      // Frees the buffer bitmap once; later calls do nothing.
      if (!Disposed_) 
      {
        DeleteBitmap();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Precomputes trigonometric values from the view options. Elevation and rotation are negated,
    /// all three angles are scaled by TeePiStep, and with no options all angles are 0. Orthogonal
    /// mode skips all of this. It clears IHasPerspec and IZoomPerspec, so CalcPerspective, run
    /// through Projection, must come afterwards.
    /// </summary>
    public void CalcTrigValues()
    {
      if (!FIsOrthogonal) 
      {
        double elev, rota, tilt;
        if (F3DOptions != null)
        {
          TView3DOptions with1 = F3DOptions;
          elev = -with1.FElevation;
          rota = -with1.FRotation;
          tilt = with1.Tilt;
        }
        else
        {
          elev = 0;
          rota = 0;
          tilt = 0;
        }

        IHasPerspec = false;
        IZoomPerspec = 0;

        Borland.Vcl.Units.Math.SinCos(elev * TeCanvas.Units.TeCanvas.TeePiStep, ref SinElevation, ref CosElevation);
        Borland.Vcl.Units.Math.SinCos(rota * TeCanvas.Units.TeCanvas.TeePiStep, ref SinRotation, ref CosRotation);
        IHasTilt =  tilt != 0;
        Borland.Vcl.Units.Math.SinCos(tilt * TeCanvas.Units.TeCanvas.TeePiStep, ref SinTilt, ref CosTilt);

        CosRotationSinTilt = CosRotation * SinTilt;
        CosRotationCosTilt = System.Math.Max(0.00001, CosRotation * CosTilt);

        // tempXX is floored like CosRotationCosTilt because both are divisors in
        // Calculate2DPosition.
        tempXX = System.Math.Max(0.00001, SinElevation * SinRotation * SinTilt + CosElevation * CosTilt);
        tempYX = CosTilt * SinElevation * SinRotation - CosElevation * SinTilt;
        tempXZ = CosElevation * SinRotation * SinTilt - CosTilt * SinElevation;
        tempYZ = CosElevation * CosTilt * SinRotation + SinElevation * SinTilt;
      }
    }

    public override TRect InitWindow(TCanvas DestCanvas, TView3DOptions A3DOptions, TColor ABackColor, bool Is3D, [System.Runtime.InteropServices.In]TRect UserRect)
    {
      TRect result;
      double AOrthoAngle, TrigY = 0;
      {
        FBounds = UserRect;
        F3DOptions = A3DOptions;

        if (F3DOptions != null) 
          FontZoom = F3DOptions.FontZoom;

        FIs3D = Is3D;
        FIsOrthogonal = false;
        IZoomFactor = 1.0;

        if (FIs3D) 
        {
          if (F3DOptions != null) 
          {
            FIsOrthogonal = F3DOptions.Orthogonal;

            if (FIsOrthogonal) 
            {
              AOrthoAngle = F3DOptions.OrthoAngle;

              // Angles above 90 are mirrored: 135 becomes 45 with IOrthoX -1, which gives IOrthoY
              // = sin 45 / cos 45 = 1.
              if (AOrthoAngle > 90.0) 
              {
                IOrthoX = -1.0;
                AOrthoAngle = 180.0 - AOrthoAngle;
              } 
              else 
                IOrthoX = 1.0;

              // trigY receives the sine and TrigY the cosine.
              double trigY = 0;
              Borland.Vcl.Units.Math.SinCos(AOrthoAngle * TeCanvas.Units.TeCanvas.TeePiStep, ref trigY, ref TrigY);
              // Near 90 degrees the cosine falls below 0.01, and IOrthoY falls back to 1 instead
              // of growing without bound.
              if (TrigY < 0.01)
                IOrthoY = 1.0;
              else
                IOrthoY = trigY / TrigY;
            }
          }
          // Called for every 3D view; it does nothing when the view is orthogonal.
          CalcTrigValues();
        }

        TCanvas BitmapCanvas;

        int cWidth, cHeight;
        // When buffered, the bitmap is sized to UserRect and the returned rectangle is
        // bitmap-local (0, 0, width, height). When unbuffered, drawing goes straight to DestCanvas
        // and UserRect itself is returned. Callers must draw in the returned coordinates.
        if (FBufferedDisplay) 
        {
          TRect tmpBounds = UserRect;
          cWidth = tmpBounds.Right - tmpBounds.Left;
          cHeight = tmpBounds.Bottom - tmpBounds.Top;

          if (FBitmap == null) 
          {
            FBitmap = new Borland.Vcl.TBitmap();
            // IgnorePalette is set only when the bitmap is created; later calls reuse and resize
            // the same bitmap.
            FBitmap.IgnorePalette = true;
          }

          TeCanvas.Units.TeCanvas.TeeSetBitmapSize(FBitmap, cWidth, cHeight);
          BitmapCanvas = FBitmap.Canvas;
          // Clears the change notifications on the bitmap canvas before drawing is redirected to
          // it.
          BitmapCanvas.OnChange = null;
          BitmapCanvas.OnChanging = null;
          SetCanvas(BitmapCanvas);
          {
            Borland.Vcl.TRect tmp = new Borland.Vcl.TRect();
            tmp.Left = 0;
            tmp.Top = 0;
            tmp.Bottom = cHeight;
            tmp.Right = cWidth;
            result = tmp;
            return result;
          }
        } 
        else 
        {
          SetCanvas(DestCanvas);
          result = UserRect;
          return result;
        }
      }
    }

    /// <summary>
    /// Returns true and copies the existing buffer to FCanvas only when nothing has invalidated it
    /// since the last ShowImage.
    /// </summary>
    public override bool ReDrawBitmap()
    {
      bool result;
      result = !FDirty;

      if (result) 
        TransferBitmap(0, 0, FCanvas);

      return result;
    }

    public override void ShowImage(TCanvas DestCanvas, TCanvas DefaultCanvas, [System.Runtime.InteropServices.In]TRect UserRect)
    {
      // Copies the buffer to DestCanvas at UserRect's top-left and clears FDirty. Drawing then
      // returns to DefaultCanvas whether buffered or not.
      if (FBufferedDisplay && (FBitmap != null)) 
      {
        TransferBitmap(UserRect.Left, UserRect.Top, DestCanvas);
        FDirty = false;
      }

      SetCanvas(DefaultCanvas);
    }

    public override void Arc([System.Runtime.InteropServices.In]int Left, [System.Runtime.InteropServices.In]int Top, [System.Runtime.InteropServices.In]int Right, [System.Runtime.InteropServices.In]int Bottom, [System.Runtime.InteropServices.In]int StartX, [System.Runtime.InteropServices.In]int StartY, [System.Runtime.InteropServices.In]int EndX, [System.Runtime.InteropServices.In]int EndY)
    {
      Borland.Vcl.Units.Windows.Arc(FCanvas.Handle, Left, Top, Right, Bottom, StartX, StartY, EndX, EndY);
    }

    /// <summary>
    /// Builds one GDI path and strokes and fills it: the outer arc from the start angle to the end
    /// angle in the DC's current direction, then the hole arc back from end to start clockwise.
    /// Angles are in radians and run counter-clockwise on screen. MoveTo before BeginPath places
    /// the current position on the outer start point, where ArcTo begins.
    /// </summary>
    public override void Donut(int XCenter, int YCenter, int XRadius, int YRadius, [System.Runtime.InteropServices.In]double StartAngle, [System.Runtime.InteropServices.In]double EndAngle, [System.Runtime.InteropServices.In]double HolePercent)
    {
      EllipseDrawState State = new EllipseDrawState();
      State.YRadius = YRadius;
      State.XRadius = XRadius;
      State.YCenter = YCenter;
      State.XCenter = XCenter;

      // Hole radii are a percentage of the outer radii: HolePercent 40 with XRadius 100 gives 40.
      State.tmpXRadius = HolePercent * State.XRadius * 0.01;
      State.tmpYRadius = HolePercent * State.YRadius * 0.01;

      int tmpXStart, tmpYStart;
      CalcOuterPoint(ref State, StartAngle, out tmpXStart, out tmpYStart);

      int tmpXEnd, tmpYEnd;
      CalcOuterPoint(ref State, EndAngle, out tmpXEnd, out tmpYEnd);

      MoveTo(tmpXStart, tmpYStart);

      State.tmpDC = Handle;
      Borland.Vcl.Units.Windows.BeginPath(State.tmpDC);

      DonutArc(ref State, State.XCenter - State.XRadius, State.YCenter - State.YRadius, State.XCenter + State.XRadius,
        State.YCenter + State.YRadius, tmpXStart, tmpYStart, tmpXEnd, tmpYEnd, false);

      CalcInnerPoint(ref State, StartAngle, out tmpXStart, out tmpYStart);
      CalcInnerPoint(ref State, EndAngle, out tmpXEnd, out tmpYEnd);

      // When both hole points coincide, for example with HolePercent 0 where both sit at the
      // centre, the inner arc is skipped.
      if ((tmpXEnd != tmpXStart) || (tmpYEnd != tmpYStart))
        DonutArc(ref State, (int) (State.XCenter - System.Math.Round(State.tmpXRadius)), (int) (State.YCenter - System.Math.Round(State.tmpYRadius)),
          (int) (State.XCenter + System.Math.Round(State.tmpXRadius)), (int) (State.YCenter + System.Math.Round(State.tmpYRadius)),
          tmpXEnd, tmpYEnd, tmpXStart, tmpYStart, true);

      Borland.Vcl.Units.Windows.EndPath(State.tmpDC);
      Borland.Vcl.Units.Windows.StrokeAndFillPath(State.tmpDC);
    }

    public override void Draw(int X, int Y, TGraphic Graphic)
    {
      // Null or empty graphics are ignored.
      if (Graphic != null && Graphic.Empty == false)
        FCanvas.Draw(X, Y, Graphic);
    }

    public override void Ellipse(int X1, int Y1, int X2, int Y2)
    {
      Borland.Vcl.Units.Windows.Ellipse(FCanvas.Handle, X1, Y1, X2, Y2);
    }

    public override void EraseBackground([System.Runtime.InteropServices.In]TRect Rect)
    {
      // Erasing is a fill with the current brush.
      FillRect(Rect);
    }

    public override void FillRect([System.Runtime.InteropServices.In]TRect Rect)
    {
      // Fills with FBrush's handle through GDI directly.
      Borland.Vcl.Units.Windows.FillRect(FCanvas.Handle, ref Rect, FBrush.Handle);
    }

    public override void LineTo(int X, int Y)
    {
      Borland.Vcl.Units.Windows.LineTo(FCanvas.Handle, X, Y);
    }

    public override void MoveTo(int X, int Y)
    {
      Borland.Vcl.Units.Windows.MoveToEx(FCanvas.Handle, X, Y, System.IntPtr.Zero);
    }

    public override void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
    {
      Borland.Vcl.Units.Windows.Pie(FCanvas.Handle, X1, Y1, X2, Y2, X3, Y3, X4, Y4);
    }

    public override void Rectangle(int X0, int Y0, int X1, int Y1)
    {
      Borland.Vcl.Units.Windows.Rectangle(FCanvas.Handle, X0, Y0, X1, Y1);
    }

    public override void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3)
    {
      Borland.Vcl.Units.Windows.RoundRect(FCanvas.Handle, X1, Y1, X2, Y2, X3, Y3);
    }

    public override void StretchDraw([System.Runtime.InteropServices.In]TRect Rect, TGraphic Graphic)
    {
      // Null graphics are ignored.
      if (Graphic != null)
        FCanvas.StretchDraw(Rect, Graphic);
    }

    public override void TextOut(int X, int Y, [System.Runtime.InteropServices.In]string Text)
    {
      // TextDrawState carries the text, position and DC between the text helpers.
      TextDrawState State = new TextDrawState();
      State.Text = Text;
      State.Y = Y;
      State.X = X;
      State.tmpDC = FCanvas.Handle;

      // Shadow pass, drawn only when the shadow is visible and has a nonzero offset.
      if ((IFont != null) && (IFont.FShadow != null))
      {
        TTeeShadow TempShadow = IFont.FShadow;

        if (TempShadow.Visible)
          if ((TempShadow.HorizSize != 0) || (TempShadow.VertSize != 0))
          {
            int txtX, txtY;

            // A negative offset moves the text instead of the shadow: HorizSize -3 with X 100 puts
            // the shadow at 100 and the text at 103.
            if (TempShadow.HorizSize < 0)
            {
              txtX = State.X;
              State.X = State.X - TempShadow.HorizSize;
            }
            else
              txtX = State.X + TempShadow.HorizSize;

            if (TempShadow.VertSize < 0)
            {
              txtY = State.Y;
              State.Y = State.Y - TempShadow.VertSize;
            }
            else
              txtY = State.Y + TempShadow.VertSize;

            TTeeBlend TempTrans;
            // Transparency above 0 blends the shadow into the area TextBounds gives at the shadow
            // position; EndBlending further down closes that blend.
            if (TempShadow.Transparency > 0)
              TempTrans = BeginBlending(TextBounds(ref State, this, txtX, txtY), TempShadow.Transparency);
            else
              TempTrans = null;

            Borland.Vcl.Units.Windows.SetTextColor(State.tmpDC, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(IFont.Shadow.Color));
            TextOutEx(ref State, txtX, txtY);

            // The blur works on the buffer bitmap, so it needs FBitmap and a positive SmoothBlur.
            if (TempShadow.Smooth && (TempShadow.SmoothBlur > 0) && (FBitmap != null))
            {
              TBlurFilter TempBlur = new TBlurFilter(null);
              try
              {
                TempBlur.Steps = TempShadow.SmoothBlur;

                int sWidth = FCanvas.TextWidth(State.Text);
                int txtPos = TextAlign;
                // Alignment values of 8 or more have 8 subtracted before being compared with
                // TA_RIGHT and TA_CENTER. The blur rectangle is shifted left by the text width
                // when right-aligned or by half of it when centred, then clamped to the bitmap.
                if (txtPos >= 8)
                  txtPos -= 8;
                if (txtPos == Borland.Vcl.Units.Windows.TA_RIGHT)
                  txtX -= sWidth;
                else if (txtPos == Borland.Vcl.Units.Windows.TA_CENTER)
                  txtX -= sWidth / 2;

                TempBlur.Apply(FBitmap,
                  Borland.Vcl.Units.Types.Rect(System.Math.Max(0, txtX - 1),
                    System.Math.Max(0, txtY),
                    System.Math.Min(FBitmap.Width - 1, txtX + sWidth),
                    System.Math.Min(FBitmap.Height - 1, txtY + FCanvas.TextHeight(State.Text) - 1)));
              }
              finally
              {
                TempBlur.Free();
              }

              // The DC is fetched again and the back mode set to transparent after the blur.
              State.tmpDC = FCanvas.Handle;
              BackMode = TCanvasBackMode.cbmTransparent;
            }

            if (TempShadow.Transparency > 0)
              EndBlending(TempTrans);
          }
      }

      // Main text colour, set after the shadow colour.
      Borland.Vcl.Units.Windows.SetTextColor(State.tmpDC, (uint) Borland.Vcl.Units.Graphics.ColorToRGB(FFont.Color));

      if (IFont != null)
      {
        TTeeFont Ts = IFont;
        // An outline, a gradient fill or a picture fill each switch the text to path drawing.
        bool b1 = (Ts.FOutLine != null) && Ts.FOutLine.Visible;
        bool b2 = (Ts.FGradient != null) && Ts.FGradient.Visible;
        bool b3 = (Ts.FPicture != null) && (Ts.FPicture.Graphic != null);

        if (b1 || b2 || b3)
        {
          // With an outline, the pen is set from the outline pen; otherwise the pen is cleared so
          // only fills show.
          if (b1)
          {
            TPen txtPen = IFont.FOutLine;
            AssignVisiblePenColor(txtPen, txtPen.Color);
          }
          else
            Pen.Style = TPenStyle.psClear;

          // The brush takes the font colour so that StrokeAndFillPath fills the letters.
          Brush.Color = FFont.Color;
          Brush.Style = TBrushStyle.bsSolid;

          State.tmpDC = FCanvas.Handle;
          BackMode = TCanvasBackMode.cbmTransparent;

          // Records the glyph outlines as the DC path.
          DrawTextPath(ref State);

          if (b2)
          {
            if (IFont.FGradient.Outline)
              Borland.Vcl.Units.Windows.WidenPath(State.tmpDC);
            // SelectClipPath consumes the path, which is why DrawTextPath runs again before the
            // outline is stroked.
            Borland.Vcl.Units.Windows.SelectClipPath(State.tmpDC, (int) Borland.Vcl.tagCombineMode.RGN_AND);
            IFont.FGradient.Draw(this, TextBounds(ref State, this, State.X, State.Y), 0);
            UnClipRectangle();

            // An outline gradient paints only the widened stroke region and returns here, skipping
            // all outline drawing.
            if (IFont.FGradient.Outline)
              return;

            if (b1)
            {
              DrawTextPath(ref State);
              Brush.Style = TBrushStyle.bsClear;
            }
          }
          else
            if (b3)
            {
              Borland.Vcl.Units.Windows.SelectClipPath(State.tmpDC, (int) Borland.Vcl.tagCombineMode.RGN_AND);
              StretchDraw(TextBounds(ref State, this, State.X, State.Y), IFont.FPicture.Filtered());
              UnClipRectangle();
              if (b1)
              {
                DrawTextPath(ref State);
                Brush.Style = TBrushStyle.bsClear;
              }
            }

          // With font colour clNone the path is only stroked; otherwise it is stroked and filled.
          // After a gradient or picture the brush is clear, so the fill leaves them visible.
          if (b1)
          {
            if (IFont.Color == Borland.Vcl.Units.Graphics.clNone)
              Borland.Vcl.Units.Windows.StrokePath(State.tmpDC);
            else
              Borland.Vcl.Units.Windows.StrokeAndFillPath(State.tmpDC);
          }
        }
        else
          TextOutEx(ref State, State.X, State.Y);
      }
      else
        TextOutEx(ref State, State.X, State.Y);
    }

    public override void ClipRectangle([System.Runtime.InteropServices.In]TRect Rect)
    {
      // Clipping goes through ClipCanvas on FCanvas.
      TeCanvas.Units.TeCanvas.ClipCanvas(FCanvas, Rect);
    }

    /// <summary>
    /// In 3D, the eight corners of the box are projected, reduced to their convex hull and used as
    /// a clipping polygon. In 2D, the rectangle is shrunk by one pixel on the left, top and bottom
    /// (not the right) before clipping.
    /// </summary>
    public override void ClipCube([System.Runtime.InteropServices.In]TRect Rect, int MinZ, int MaxZ)
    {
      if (FIs3D) 
      {
        Borland.Vcl.TPoint[] tmpPoints = new Borland.Vcl.TPoint[8];
        try
        {
          int X, Y;
          X = Rect.Left;
          Y = Rect.Bottom;
          Calc3DPos(ref X, ref Y, MinZ);
          tmpPoints[0].X = X;
          tmpPoints[0].Y = Y;

          X = Rect.Left;
          Y = Rect.Bottom;
          Calc3DPos(ref X, ref Y, MaxZ);
          tmpPoints[1].X = X;
          tmpPoints[1].Y = Y;

          X = Rect.Left;
          Y = Rect.Top;
          Calc3DPos(ref X, ref Y, MaxZ);
          tmpPoints[2].X = X;
          tmpPoints[2].Y = Y;

          X = Rect.Right;
          Y = Rect.Top;
          Calc3DPos(ref X, ref Y, MaxZ);
          tmpPoints[3].X = X;
          tmpPoints[3].Y = Y;

          X = Rect.Right;
          Y = Rect.Top;
          Calc3DPos(ref X, ref Y, MinZ);
          tmpPoints[4].X = X;
          tmpPoints[4].Y = Y;

          X = Rect.Right;
          Y = Rect.Bottom;
          Calc3DPos(ref X, ref Y, MinZ);
          tmpPoints[5].X = X;
          tmpPoints[5].Y = Y;

          X = Rect.Left;
          Y = Rect.Top;
          Calc3DPos(ref X, ref Y, MinZ);
          tmpPoints[6].X = X;
          tmpPoints[6].Y = Y;

          X = Rect.Right;
          Y = Rect.Bottom;
          Calc3DPos(ref X, ref Y, MaxZ);
          tmpPoints[7].X = X;
          tmpPoints[7].Y = Y;

          ConvexHull(ref tmpPoints);
          ClipPolygon(tmpPoints, tmpPoints != null ? tmpPoints.Length : 0, false);
        }
        finally
        {
          tmpPoints = null;
        }
      }
      else
      {
        TRect ARect = Rect;
        ARect.Left += 1;
        ARect.Top += 1;
        ARect.Bottom -= 1;
        ClipRectangle(ARect);
      }
    }

    public override void DisableRotation()
    {
      // Drawing stays 2D until EnableRotation; a second DisableRotation in between overwrites
      // FWas3D with false.
      FWas3D = FIs3D;
      FIs3D = false;
    }

    public override void EnableRotation()
    {
      FIs3D = FWas3D;
    }

    //------------------------------------------------------------------
    // Abstract public methods

    public override void Invalidate()
    {
      // Only marks the buffer as stale; nothing is redrawn here.
      FDirty = true;
    }

    public override void Polyline([System.Runtime.InteropServices.In] params TPoint[] Points)
    {
      // The count is the array length, since the - 1 + 1 cancels out; a null array passes 0.
      Borland.Vcl.Units.Windows.Polyline(FCanvas.Handle, Points, (Points != null ? Points.Length : 0) - 1 + 1);
    }

    public override void Polygon([System.Runtime.InteropServices.In] params TPoint[] Points)
    {
      Borland.Vcl.Units.Windows.Polygon(FCanvas.Handle, Points, (Points != null ? Points.Length : 0) - 1 + 1);
    }

    /// <summary>
    /// Draws text rotated by RotDegree using a temporary font copied from FFont, with lfEscapement
    /// in tenths of a degree (45 gives 450). Only values above 360 are reduced; negative values
    /// pass through. When zoom text is on and zoom is not 1, the height is -MulDiv(round(zoom *
    /// size), PixelsPerInch, 72); size 10 at zoom 1.5 and 96 ppi gives -20. The temporary font is
    /// selected for TextOut and deleted after the old font is restored.
    /// </summary>
    public override void RotateLabel(int x, int y, [System.Runtime.InteropServices.In]string St, double RotDegree)
    {
      while (RotDegree > 360.0) 
        RotDegree -= 360;

      FBrush.Style = TBrushStyle.bsClear;
      IntPtr D = FCanvas.Handle;

      tagLOGFONT LogFont;
      Borland.Vcl.Units.Windows.GetObject(FFont.Handle, System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagLOGFONT)), out LogFont);
      LogFont.lfEscapement = (int) System.Math.Round(RotDegree * 10.0);

      if (CharacterAngle != 0) 
        LogFont.lfOrientation = (int) System.Math.Round(CharacterAngle * 10.0);

      LogFont.lfOutPrecision = 7;

      if (IZoomText) 
      {
        if (IZoomFactor != 1.0) 
          LogFont.lfHeight = -Borland.Vcl.Units.Windows.MulDiv(System.Math.Max(1, (int) System.Math.Round(IZoomFactor * FFont.Size)), FFont.PixelsPerInch,
            72);
      }

      LogFont.lfQuality = TeCanvas.Units.TeCanvas.TeeFontAntiAlias;

      IntPtr OldObject, HFont = Borland.Vcl.Units.Windows.CreateFontIndirect(ref LogFont);

      // GDI honours an orientation different from the escapement only in advanced graphics mode,
      // so the mode is switched here and switched back after drawing.
      if (CharacterAngle != 0) 
        Borland.Vcl.Units.Windows.SetGraphicsMode(D, (int) Borland.Vcl.tagGraphicsMode.GM_ADVANCED);

      OldObject = Borland.Vcl.Units.Windows.SelectObject(D, HFont);
      TextOut(x, y, St);
      Borland.Vcl.Units.Windows.DeleteObject(Borland.Vcl.Units.Windows.SelectObject(D, OldObject));

      if (CharacterAngle != 0) 
        Borland.Vcl.Units.Windows.SetGraphicsMode(D, (int) Borland.Vcl.tagGraphicsMode.GM_COMPATIBLE);
    }

    public override void RotateLabel3D(int x, int y, int z, [System.Runtime.InteropServices.In]string St, double RotDegree)
    {
      // Projects the anchor, then draws it as a 2D rotated label.
      Calc3DPos(ref x, ref y, z);
      RotateLabel(x, y, St, RotDegree);
    }

    public override void UnClipRectangle()
    {
      TeCanvas.Units.TeCanvas.UnClipCanvas(FCanvas);
    }

    /// <summary>
    /// Maps a screen point back to chart x and y at a given depth, the reverse of Calc3DPos, using
    /// the precomputed terms and no perspective factor. In orthogonal mode, x = (x - XCenterOffset)
    /// / zoom - IOrthoX * z + FXCenter, which undoes the forward formula apart from rounding. A
    /// zero zoom, or plain 2D, leaves x and y unchanged.
    /// </summary>
    public override void Calculate2DPosition(ref int x, ref int y, int z)
    {
      if (IZoomFactor != 0) 
      {
        double Inv = 1 / IZoomFactor;

        if (FIsOrthogonal) 
        {
          x = (int) System.Math.Round((x - XCenterOffset) * Inv - IOrthoX * z) + FXCenter;
          y = (int) System.Math.Round((y - YCenterOffset) * Inv + IOrthoY * z) + FYCenter;
        } 
        else
          if (FIs3D && tempXX != 0 && CosRotationCosTilt != 0) 
          {
            // The original x is kept in Temp because y's formula also needs it after x has been
            // overwritten.
            int Temp = x;
            z = z - FZCenter;

            x = (int) System.Math.Round(((Temp - XCenterOffset) * Inv - z * tempXZ - (y - FYCenter) * CosRotationSinTilt) / tempXX) + FXCenter;
            y = (int) System.Math.Round(((y - YCenterOffset) * Inv - z * tempYZ - (Temp - FXCenter) * tempYX) / CosRotationCosTilt) + FYCenter;
          }
      }
    }

    public override TPoint Calculate3DPosition(int x, int y, int z)
    {
      TPoint result;
      Calc3DPos(ref x, ref y, z);
      result.X = x;
      result.Y = y;
      return result;
    }

    /// <summary>
    /// Sets the rotation centre to the middle of Rect, offset by RotationCenter, with a depth of
    /// half MaxDepth. Rect 0..400 by 0..300 with MaxDepth 100 and a zero RotationCenter gives (200,
    /// 150, 50). The screen offsets add the options' HorizOffset and VertOffset. Zoom is read from
    /// the options only in 3D, and CalcPerspective runs last because it depends on IZoomFactor.
    /// </summary>
    public override void Projection(int MaxDepth, [System.Runtime.InteropServices.In]TRect ABounds, [System.Runtime.InteropServices.In]TRect Rect)
    {
      TView3DOptions ops;
      {
        TRect With1 = Rect;

        FXCenter = (With1.Left + With1.Right) / 2;
        FYCenter = (With1.Top + With1.Bottom) / 2;
      }

      FXCenter += (int) System.Math.Round(RotationCenter.X);
      FYCenter += (int) System.Math.Round(RotationCenter.Y);
      FZCenter = (int) System.Math.Round(MaxDepth * 0.5 + RotationCenter.Z);

      XCenterOffset = FXCenter;
      YCenterOffset = FYCenter;

      if (F3DOptions != null) 
      {
        {
          ops = F3DOptions;
          XCenterOffset += ops.HorizOffset;
          YCenterOffset += ops.VertOffset;
        }

        if (FIs3D) 
        {
          IZoomFactor = 0.01 * F3DOptions.Zoom;
          IZoomText = F3DOptions.ZoomText;
        }

        CalcPerspective(Rect);
      }
    }

    /// <summary>
    /// Works in a frame rotated so the arrow points along +x. Dy is reversed because screen Y grows
    /// down, and a zero-length arrow draws nothing. The head's back corners P1 and P2 lie Height
    /// before the tip and Width / 2 to each side, with Height capped at the arrow's length. A
    /// filled arrow adds a shaft of half-width Width * ArrowPercent / 200 (Width 10 at 50 percent
    /// gives 2.5) and draws a seven-point polygon; otherwise the shaft and two head strokes are
    /// drawn as lines.
    /// </summary>
    public override void Arrow(bool Filled, [System.Runtime.InteropServices.In]TPoint FromPoint, [System.Runtime.InteropServices.In]TPoint ToPoint, int ArrowWidth, int ArrowHeight, int Z, [System.Runtime.InteropServices.In]double ArrowPercent)
    {
      RotatedPoint3D State = new RotatedPoint3D();
      State.Z = Z;

      int Dx = ToPoint.X - FromPoint.X;
      int Dy = FromPoint.Y - ToPoint.Y;

      double Radius = TeCanvas.Units.TeCanvas.TeeDistance(Dx, Dy);

      if (Radius > 0)
      {
        int Width = ArrowWidth;
        int Height = (int) System.Math.Min((long) System.Math.Round(Radius), ArrowHeight);
        State.SinA = Dy / Radius;
        State.CosA = Dx / Radius;

        double xx = ToPoint.X * State.CosA - ToPoint.Y * State.SinA;
        double yy = ToPoint.X * State.SinA + ToPoint.Y * State.CosA;

        State.x = xx - Height;
        State.y = yy - Width * 0.5;
        TPoint P1 = CalcArrowPoint(this, ref State);
        State.y = yy + Width * 0.5;
        TPoint P2 = CalcArrowPoint(this, ref State);

        double tmpW;
        if (Filled)
        {
          tmpW = Width * (ArrowPercent * 0.005);
          State.y = yy - tmpW;
          TPoint P3 = CalcArrowPoint(this, ref State);
          State.y = yy + tmpW;
          TPoint P4 = CalcArrowPoint(this, ref State);
          State.x = FromPoint.X * State.CosA - FromPoint.Y * State.SinA;
          State.y = yy - tmpW;
          TPoint P5 = CalcArrowPoint(this, ref State);
          State.y = yy + tmpW;
          TPoint P6 = CalcArrowPoint(this, ref State);

          TPoint P0 = ToPoint;
          int tmpX = P0.X;
          int tmpY = P0.Y;
          Calc3DPos(ref tmpX, ref tmpY, State.Z);
          P0.X = tmpX;
          P0.Y = tmpY;

          Polygon(new TPoint[] { P6, P5, P3, P1, P0, P2, P4 });
        }
        else
        {
          LineWithZ(FromPoint, ToPoint, State.Z);
          LineTo(P2.X, P2.Y);
          TPoint tmpTo = Calculate3DPosition(ToPoint.X, ToPoint.Y, State.Z);
          MoveTo(tmpTo.X, tmpTo.Y);
          LineTo(P1.X, P1.Y);
        }
      }
    }

    public override void Cone(bool Vertical, int Left, int Top, int Right, int Bottom, int Z0, int Z1, bool Dark3D, int ConePercent)
    {
      // A cone is InternalCylinder with the given ConePercent.
      InternalCylinder(Vertical, Left, Top, Right, Bottom, Z0, Z1, Dark3D, ConePercent);
    }

    /// <summary>
    /// The parameter order is Left, Right, Top, Bottom. Each face is drawn only when its projected
    /// winding says it faces the viewer, or always when the brush is clear. With DarkSides, the x
    /// faces are darkened by DarkerColorQuantity and the y faces by DarkColorQuantity.
    /// </summary>
    public override void Cube(int Left, int Right, int Top, int Bottom, int Z0, int Z1, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool DarkSides)
    {
      bool Temp;
      double T1;
      TPoint LeftBottom0, RightBottom0, RightBottom1, RightTop1;
      TColor CubeColor;

      // Colour passed to InternalDark.
      if (FBrush.Style == TBrushStyle.bsSolid)
        CubeColor = FBrush.Color;
      else
        CubeColor = BackColor;

      // Front
      int tempX = Left,
      tempY = Top;
      Calc3DPos(ref tempX, ref tempY, Z0);
      LeftBottom0.X = tempX;
      LeftBottom0.Y = tempY;

      tempX = Right;
      tempY = Top;
      Calc3DPos(ref tempX, ref tempY, Z0);
      RightBottom0.X = tempX;
      RightBottom0.Y = tempY;

      tempX = Right;
      tempY = Bottom;
      Calc3DPos(ref tempX, ref tempY, Z0);
      RightBottom1.X = tempX;
      RightBottom1.Y = tempY;

      tempX = Right;
      tempY = Top;
      Calc3DPos(ref tempX, ref tempY, Z1);
      RightTop1.X = tempX;
      RightTop1.Y = tempY;

      Temp = FBrush.Style == TBrushStyle.bsClear;

      IPoints[0] = LeftBottom0;
      IPoints[1] = RightBottom0;
      IPoints[2] = RightBottom1;
      IPoints[3].X = Left;
      IPoints[3].Y = Bottom;
      Calc3DPos(ref IPoints[3].X, ref IPoints[3].Y, Z0);

      // The face at Z0 is drawn when its winding is positive; otherwise the opposite face at Z1 is
      // drawn instead.
      if (Temp || (CalcFaceOrientation(this) > 0))
        PolygonFour();
      else
      {
        // Front
        IPoints[0].X = Left;
        IPoints[0].Y = Top;
        Calc3DPos(ref IPoints[0].X, ref IPoints[0].Y, Z1);
        IPoints[1].X = Right;
        IPoints[1].Y = Top;
        Calc3DPos(ref IPoints[1].X, ref IPoints[1].Y, Z1);
        IPoints[2].X = Right;
        IPoints[2].Y = Bottom;
        Calc3DPos(ref IPoints[2].X, ref IPoints[2].Y, Z1);
        IPoints[3].X = Left;
        IPoints[3].Y = Bottom;
        Calc3DPos(ref IPoints[3].X, ref IPoints[3].Y, Z1);

        PolygonFour();
      }

      // Face at x = Right, between Z0 and Z1.
      IPoints[2].X = Right;
      IPoints[2].Y = Bottom;
      Calc3DPos(ref IPoints[2].X, ref IPoints[2].Y, Z1);
      IPoints[0] = RightBottom0;
      IPoints[1] = RightTop1;
      IPoints[3] = RightBottom1;

      if (Temp || (CalcFaceOrientation(this) > 0))
      {
        if (DarkSides)
          InternalDark(CubeColor, TeCanvas.Units.TeCanvas.DarkerColorQuantity);
        PolygonFour();
      }

      // Face at x = Left; its winding is computed inline around IPoints[0].
      IPoints[0] = LeftBottom0;
      IPoints[1].X = Left;
      IPoints[1].Y = Top;
      Calc3DPos(ref IPoints[1].X, ref IPoints[1].Y, Z1);
      IPoints[2].X = Left;
      IPoints[2].Y = Bottom;
      Calc3DPos(ref IPoints[2].X, ref IPoints[2].Y, Z1);
      IPoints[3].X = Left;
      IPoints[3].Y = Bottom;
      Calc3DPos(ref IPoints[3].X, ref IPoints[3].Y, Z0);
      if (Temp)
        T1 = 1;
      else
        T1 = (IPoints[3].X - IPoints[0].X) *
          (IPoints[1].Y - IPoints[0].Y) - (IPoints[1].X - IPoints[0].X) *
          (IPoints[3].Y - IPoints[0].Y);
      if (T1 > 0)
      // Left
      {
        if (DarkSides)
          InternalDark(CubeColor, TeCanvas.Units.TeCanvas.DarkerColorQuantity);
        PolygonFour();
      }

      // Face at y = Top, between Z0 and Z1.
      tempX = Left;
      tempY = Top;
      Calc3DPos(ref tempX, ref tempY, Z1);
      IPoints[3].X = tempX;
      IPoints[3].Y = tempY;
      if (Temp)
        T1 = 1;
      else
        T1 = (LeftBottom0.X - RightBottom0.X) * (RightTop1.Y -
          RightBottom0.Y) - (RightTop1.X - RightBottom0.X) *
          (LeftBottom0.Y - RightBottom0.Y);
      if (T1 > 0)
      {
        IPoints[0] = LeftBottom0;
        IPoints[1] = RightBottom0;
        IPoints[2] = RightTop1;
        if (DarkSides)
          InternalDark(CubeColor, TeCanvas.Units.TeCanvas.DarkColorQuantity);
        PolygonFour();
      }

      // Face at y = Bottom. Its corners are listed in the opposite turn to the y = Top face, so
      // the visible sign is negative.
      tempX = Left;
      tempY = Bottom;
      Calc3DPos(ref tempX, ref tempY, Z0);
      IPoints[0].X = tempX;
      IPoints[0].Y = tempY;

      tempX = Right;
      tempY = Bottom;
      Calc3DPos(ref tempX, ref tempY, Z1);
      IPoints[2].X = tempX;
      IPoints[2].Y = tempY;

      tempX = Left;
      tempY = Bottom;
      Calc3DPos(ref tempX, ref tempY, Z1);
      IPoints[1].X = tempX;
      IPoints[1].Y = tempY;

      IPoints[3] = RightBottom1;
      if (Temp || (CalcFaceOrientation(this) < 0))
      {
        if (DarkSides)
          InternalDark(CubeColor, TeCanvas.Units.TeCanvas.DarkColorQuantity);
        PolygonFour();
      }
    }

    public override void Cylinder(bool Vertical, int Left, int Top, int Right, int Bottom, int Z0, int Z1, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool Dark3D)
    {
      // A cylinder is a cone at 100 percent.
      InternalCylinder(Vertical, Left, Top, Right, Bottom, Z0, Z1, Dark3D, 100);
    }

    /// <summary>
    /// Orthogonal views map ellipses to ellipses, so the projected corners go straight to GDI
    /// Ellipse. Full 3D approximates the ellipse with 64 points from GetCirclePoints: it fills a
    /// fan of triangles from the projected centre with the pen cleared, then outlines with Polyline
    /// if the pen is visible. 2D adds 1 to the right and bottom.
    /// </summary>
    public override void EllipseWithZ(int X1, int Y1, int X2, int Y2, int Z)
    {
      int i;
      TPenStyle OldStyle;
      TPoint[] tmpPoints = new TPoint[64];
      TPoint[] tmpPoly = new TPoint[3];

      if (FIsOrthogonal)
      {
        Calc3DPos(ref X1, ref Y1, Z);
        Calc3DPos(ref X2, ref Y2, Z);
        Ellipse(X1, Y1, X2, Y2);
      }
      else
        if (FIs3D)
        {
          GetCirclePoints(ref tmpPoints, X1, Y1, X2, Y2, Z);

          if (FBrush.Style != TBrushStyle.bsClear)
          {
            OldStyle = FPen.Style;
            FPen.Style = TPenStyle.psClear;

            TPoint Center = new TPoint();
            Center.X = (X2 + X1) / 2;
            Center.Y = (Y2 + Y1) / 2;

            int CenterX = Center.X;
            int CenterY = Center.Y;
            Calc3DPos(ref CenterX, ref CenterY, Z);
            Center.X = CenterX;
            Center.Y = CenterY;

            tmpPoly[0] = Center;
            tmpPoly[1] = tmpPoints[0];
            tmpPoly[2] = tmpPoints[1];
            Polygon(tmpPoly);
            tmpPoly[1] = tmpPoints[1];
            i = 2;
            while (i <= 63)
            {
              tmpPoly[2] = tmpPoints[i];
              Polygon(tmpPoly);
              tmpPoly[1] = tmpPoints[i];
              i++;
            }
            FPen.Style = OldStyle;
          }

          if (FPen.Style != TPenStyle.psClear)
            Polyline(tmpPoints);
        }
        else
          Ellipse(X1, Y1, X2 + 1, Y2 + 1);
    }

    /// <summary>
    /// Fills P[0..63] with projected points of the ellipse inside X1..X2 and Y1..Y2 at depth Z,
    /// stepping the angle by Count1 times a fixed step; P needs at least 64 slots. P[0] is the
    /// bottom-centre point (Center.X, Y2), which is where the formula lands for angle zero.
    /// </summary>
    public void GetCirclePoints(ref TPoint[] P, int X1, int Y1, int X2, int Y2, int Z)
    {
      int Count1, HalfWidth, HalfHeight;
      double t1 = 0, t2 = 0;
      TPoint Center = new TPoint();

      Center.X = (X2 + X1) / 2;
      Center.Y = (Y2 + Y1) / 2;

      HalfWidth = (X2 - X1) / 2;
      HalfHeight = (Y2 - Y1) / 2;

      P[0] = Calculate3DPosition(Center.X, Y2, Z);

      for (Count1 = 1; Count1 <= 63; Count1++)
      {
        Borland.Vcl.Units.Math.SinCos(Count1 * 0.09973310011396169, ref t1, ref t2);
        Calc3DPoint(ref P[Count1], Center.X + HalfWidth * t1, Center.Y + HalfHeight * t2, Z);
      }
    }

    /// <summary>
    /// Vertical face at x = Left, from Top to Bottom and from Z0 to Z1.
    /// </summary>
    public override void RectangleZ(int Left, int Top, int Bottom, int Z0, int Z1)
    {
      TPoint LeftTop0, LeftTop1, LeftBottom1, LeftBottom0;
      int Xa = Left,
      Ya = Top;
      Calc3DPos(ref Xa, ref Ya, Z0);
      LeftTop0.X = Xa;
      LeftTop0.Y = Ya;
      Xa = Left;
      Ya = Top;
      Calc3DPos(ref Xa, ref Ya, Z1);
      LeftTop1.X = Xa;
      LeftTop1.Y = Ya;
      Xa = Left;
      Ya = Bottom;
      Calc3DPos(ref Xa, ref Ya, Z1);
      LeftBottom1.X = Xa;
      LeftBottom1.Y = Ya;
      Xa = Left;
      Ya = Bottom;
      Calc3DPos(ref Xa, ref Ya, Z0);
      LeftBottom0.X = Xa;
      LeftBottom0.Y = Ya;

      IPoints[0] = LeftTop0;
      IPoints[1] = LeftTop1;
      IPoints[2] = LeftBottom1;
      IPoints[3] = LeftBottom0;

      PolygonFour();
    }

    /// <summary>
    /// Horizontal face at y = Top, from Left to Right and from Z0 to Z1.
    /// </summary>
    public override void RectangleY(int Left, int Top, int Right, int Z0, int Z1)
    {
      TPoint LeftTop0, RightTop0, RightTop1, LeftTop1;
      int Xa = Left,
      Ya = Top;
      Calc3DPos(ref Xa, ref Ya, Z0);
      LeftTop0.X = Xa;
      LeftTop0.Y = Ya;
      Xa = Right;
      Ya = Top;
      Calc3DPos(ref Xa, ref Ya, Z0);
      RightTop0.X = Xa;
      RightTop0.Y = Ya;
      Xa = Right;
      Ya = Top;
      Calc3DPos(ref Xa, ref Ya, Z1);
      RightTop1.X = Xa;
      RightTop1.Y = Ya;
      Xa = Left;
      Ya = Top;
      Calc3DPos(ref Xa, ref Ya, Z1);
      LeftTop1.X = Xa;
      LeftTop1.Y = Ya;

      IPoints[0] = LeftTop0;
      IPoints[1] = RightTop0;
      IPoints[2] = RightTop1;
      IPoints[3] = LeftTop1;

      PolygonFour();
    }

    /// <summary>
    /// Draws a 3D pie or donut slice between Z0 and Z1. Points holds the slice's start point (the
    /// centre, or the hole's start) at index 0 and the outer rim at Z1 in 1..CircleSteps; Points3D
    /// holds the rim at Z0 in reverse. The drawing order is hole wall, flat sides, restored colour,
    /// top face, then the visible run of the outer wall.
    /// </summary>
    public override void Pie3D(int AXCenter, int AYCenter, int XRadius, int YRadius, int Z0, int Z1, [System.Runtime.InteropServices.In]double StartAngle, [System.Runtime.InteropServices.In]double EndAngle, bool DarkSides, bool DrawSides, [System.Runtime.InteropServices.DefaultParameterValue(0)]int DonutPercent, [System.Runtime.InteropServices.DefaultParameterValue(null)]TCustomTeeGradient Gradient)
    {
      DonutDrawState State = new DonutDrawState();
      State.Gradient = Gradient;
      State.DonutPercent = DonutPercent;
      State.DarkSides = DarkSides;
      State.Z0 = Z0;
      State.AYCenter = AYCenter;
      State.AXCenter = AXCenter;

      // The sizes fit the step cap: with at most 96 steps, Points is used up to index 193 and
      // Points3D up to 191.
      State.Points = new TPoint[194];

      int I, J;
      double Angle;
      TPoint[] DonutPoints = new TPoint[192];
      State.Points3D = new TPoint[192];

      // Roughly one step per two degrees plus 2, capped: a 90-degree slice gives 2 + 45 = 47
      // steps, and a full circle gives 2 + 94 = 96.
      State.CircleSteps = 2 + (int) System.Math.Min(94L, (long) System.Math.Round(180 * System.Math.Abs(EndAngle - StartAngle) / System.Math.PI / 2));

      if (State.DonutPercent > 0)
      {
        State.tmpXRadius = State.DonutPercent * XRadius * 0.01;
        State.tmpYRadius = State.DonutPercent * YRadius * 0.01;
      }

      CalcPiePoint(this, ref State, ref State.Points[0], StartAngle, Z1);

      // CircleSteps points including both ends, so the last point falls at EndAngle.
      double AngleStep = (EndAngle - StartAngle) / (State.CircleSteps - 1);
      Angle = StartAngle;
      for (I = 1; I <= State.CircleSteps; I++)
      {
        Borland.Vcl.Units.Math.SinCos(Angle, ref State.tmpSin, ref State.tmpCos);
        double tmpX = State.AXCenter + XRadius * State.tmpCos;
        double tmpY = State.AYCenter - YRadius * State.tmpSin;
        Calc3DPoint(ref State.Points[I], tmpX, tmpY, Z1);
        Calc3DPoint(ref State.Points3D[2 * State.CircleSteps + 1 - I - 1], tmpX, tmpY, State.Z0);
        Angle += AngleStep;
      }

      // Saves the colour so that darkening of the walls can be undone before the top face is
      // drawn.
      if (FBrush.Bitmap == null)
      {
        if (FBrush.Style == TBrushStyle.bsSolid)
          State.OldColor = FBrush.Color;
        else
          State.OldColor = BackColor;
      }

      if (State.DonutPercent > 0)
      {
        // For a hole, Points[CircleSteps + 1 .. 2 * CircleSteps] hold the inner rim at Z1 from end
        // to start, and Points[2 * CircleSteps + 1] holds the inner end point used for the end
        // side. DonutPoints becomes the inner wall polygon: the top run, then the bottom run
        // reversed.
        CalcPiePoint(this, ref State, ref State.Points[2 * State.CircleSteps + 1], EndAngle, Z1);
        DonutPoints[0] = State.Points[0];
        Angle = EndAngle;
        for (I = 1; I <= State.CircleSteps; I++)
        {
          CalcPiePoint(this, ref State, ref State.Points[State.CircleSteps + I], Angle, Z1);
          DonutPoints[I - 1] = State.Points[State.CircleSteps + I];
          CalcPiePoint(this, ref State, ref DonutPoints[2 * State.CircleSteps + 1 - I - 1], Angle, State.Z0);
          Angle -= AngleStep;
        }

        if (State.DarkSides)
          InternalDark(State.OldColor, 32);

        Polygon(TeCanvas.Units.TeCanvas.Slice(DonutPoints, 2 * State.CircleSteps));
      }

      // process Left / Right "Sides"

      if (DrawSides)
      {
        // The end side is drawn only when the rim's end point lies left of the projected centre,
        // and the start side only when the first rim point lies right of it.
        if (State.Points[State.CircleSteps].X < XCenterOffset)
        {
          if (State.DonutPercent > 0)
            IPoints[0] = State.Points[2 * State.CircleSteps + 1];
          else
            IPoints[0] = State.Points[0];
          IPoints[1] = State.Points[State.CircleSteps];
          IPoints[2] = State.Points3D[State.CircleSteps + 1 - 1];
          DrawPieSide(ref State, this, EndAngle);
        }

        if (State.Points[1].X > XCenterOffset)
        {
          IPoints[0] = State.Points[0];
          IPoints[1] = State.Points[1];
          IPoints[2] = State.Points3D[2 * State.CircleSteps - 1];
          DrawPieSide(ref State, this, StartAngle);
        }
      }

      // Restores the colour that InternalDark started from before the top face is drawn.
      if (FBrush.Bitmap == null)
      {
        if (FBrush.Style == TBrushStyle.bsSolid)
          FBrush.Color = State.OldColor;
        else
          BackColor = State.OldColor;
      }

      // The top face uses the start point and the outer rim, plus the inner rim for a donut.
      if (State.DonutPercent > 0)
        DrawPiePath(this, ref State, 2 * State.CircleSteps + 1);
      else
        DrawPiePath(this, ref State, State.CircleSteps + 1);

      // Find Start & End Angles to fill (visible part)
      bool H;
      bool FoundEnd = false;
      State.Start3D = 0;
      State.End3D = 0;

      // Finds the first step where projected X increases, follows that run until X first decreases
      // or the last step is reached, and draws that part of the outer wall once an end is found.
      // If the arc then ends in another increasing run, that run is found by walking back from the
      // end and drawn too.
      for (I = 2; I <= State.CircleSteps; I++)
      {
        if (State.Points[I].X > State.Points[I - 1].X)
        {
          State.Start3D = I - 1;
          H = true;

          for (J = I + 1; J <= State.CircleSteps - 1; J++)
          {
            if (State.Points[J + 1].X < State.Points[J].X)
            {
              State.End3D = J;
              FoundEnd = true;
              break;
            }
          }

          if ((!FoundEnd) && (State.Points[State.CircleSteps].X >= State.Points[State.CircleSteps - 1].X))
          {
            State.End3D = State.CircleSteps;
            FoundEnd = true;
          }

          if (H && FoundEnd)
            DrawPieVisibleSide(ref State, this);

          if ((State.End3D != State.CircleSteps) && (State.Points[State.CircleSteps].X > State.Points[State.CircleSteps - 1].X))
          {
            State.End3D = State.CircleSteps;
            J = State.CircleSteps - 1;
            while (State.Points[J].X > State.Points[J - 1].X)
            {
              J--;
              if (J == 1)
                break;
            }

            if (J > 1)
            {
              State.Start3D = J;
              DrawPieVisibleSide(ref State, this);
            }
          }
          break;
        }
      }
    }

    public override void Plane3D([System.Runtime.InteropServices.In]TPoint A, [System.Runtime.InteropServices.In]TPoint B, int Z0, int Z1)
    {
      // Quad swept from segment A–B at Z0 to Z1.
      int Aux = A.X,
      Paux = A.Y;
      Calc3DPos(ref Aux, ref Paux, Z0);
      IPoints[0].X = Aux;
      IPoints[0].Y = Paux;

      Aux = B.X;
      Paux = B.Y;
      Calc3DPos(ref Aux, ref Paux, Z0);
      IPoints[1].X = Aux;
      IPoints[1].Y = Paux;

      Aux = B.X;
      Paux = B.Y;
      Calc3DPos(ref Aux, ref Paux, Z1);
      IPoints[2].X = Aux;
      IPoints[2].Y = Paux;

      Aux = A.X;
      Paux = A.Y;
      Calc3DPos(ref Aux, ref Paux, Z1);
      IPoints[3].X = Aux;
      IPoints[3].Y = Paux;

      PolygonFour();
    }

    public override void PlaneWithZ(TPoint P1, TPoint P2, TPoint P3, TPoint P4, int Z)
    {
      // Four coplanar points at depth Z; the parameters are local copies.
      Calc3DTPoint(ref P1, Z);
      Calc3DTPoint(ref P2, Z);
      Calc3DTPoint(ref P3, Z);
      Calc3DTPoint(ref P4, Z);

      IPoints[0] = P1;
      IPoints[1] = P2;
      IPoints[2] = P3;
      IPoints[3] = P4;

      PolygonFour();
    }

    public override void PlaneFour3D(ref TPoint[] Points, int Z0, int Z1)
    {
      int Aux;

      // Points must hold at least 4 entries. The first two are projected at Z0 and the last two at
      // Z1, and the caller's array is not changed.
      System.Array.Copy(Points, 0, IPoints, 0, 4);

      Aux = IPoints[0].X;
      int Paux = IPoints[0].Y;
      Calc3DPos(ref Aux, ref Paux, Z0);
      IPoints[0].X = Aux;
      IPoints[0].Y = Paux;

      Aux = IPoints[1].X;
      Paux = IPoints[1].Y;
      Calc3DPos(ref Aux, ref Paux, Z0);
      IPoints[1].X = Aux;
      IPoints[1].Y = Paux;

      Aux = IPoints[2].X;
      Paux = IPoints[2].Y;
      Calc3DPos(ref Aux, ref Paux, Z1);
      IPoints[2].X = Aux;
      IPoints[2].Y = Paux;

      Aux = IPoints[3].X;
      Paux = IPoints[3].Y;
      Calc3DPos(ref Aux, ref Paux, Z1);
      IPoints[3].X = Aux;
      IPoints[3].Y = Paux;

      PolygonFour();
    }

    /// <summary>
    /// Square pyramid. A vertical pyramid has its apex at the centre of the Top edge at mid depth
    /// and its base at Bottom; a horizontal one points to Right with its base at Left. Faces are
    /// drawn when TeeCull, flipped for the pointing direction, allows it. Top == Bottom, or Left ==
    /// Right, leaves at most the base rectangle.
    /// </summary>
    public override void Pyramid(bool Vertical, int Left, int Top, int Right, int Bottom, int z0, int z1, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool DarkSides)
    {
      bool Temp;
      TColor OldColor;
      TPoint Left0 = new TPoint(), Right0 = new TPoint(), Mid0 = new TPoint(), Left1 = new TPoint(), Right1 = new TPoint();
      int tempX, tempY;

      if (FBrush.Style == TBrushStyle.bsSolid)
        OldColor = FBrush.Color;
      else
        OldColor = BackColor;

      if (Vertical)
      {
        if (Top != Bottom)
        {
          // Front
          tempX = Left;
          tempY = Bottom;
          Calc3DPos(ref tempX, ref tempY, z0);
          Left0.X = tempX;
          Left0.Y = tempY;

          tempX = Right;
          tempY = Bottom;
          Calc3DPos(ref tempX, ref tempY, z0);
          Right0.X = tempX;
          Right0.Y = tempY;

          tempX = (Left + Right) / 2;
          tempY = Top;
          Calc3DPos(ref tempX, ref tempY, (z0 + z1) / 2);
          Mid0.X = tempX;
          Mid0.Y = tempY;

          tempX = Left;
          tempY = Bottom;
          Calc3DPos(ref tempX, ref tempY, z1);
          Left1.X = tempX;
          Left1.Y = tempY;

          tempX = Right;
          tempY = Bottom;
          Calc3DPos(ref tempX, ref tempY, z1);
          Right1.X = tempX;
          Right1.Y = tempY;

          Polygon(new TPoint[] { Left0, Mid0, Right0 });

          Temp = TeCanvas.Units.TeCanvas.TeeCull(Left0, Mid0, Left1);
          if (Top < Bottom)
            Temp = !Temp;

          if (Temp)
            Polygon(new TPoint[] { Left0, Mid0, Left1 });

          if (DarkSides)
            InternalDark(OldColor, TeCanvas.Units.TeCanvas.DarkerColorQuantity);

          Temp = TeCanvas.Units.TeCanvas.TeeCull(Right0, Mid0, Right1);
          if (Top >= Bottom)
            Temp = !Temp;
          if (Temp)
            Polygon(new TPoint[] { Right0, Mid0, Right1 });

          // Left side
          if (Top < Bottom)
          {
            tempX = Left;
            tempY = Bottom;
            Calc3DPos(ref tempX, ref tempY, z1);
            Left1.X = tempX;
            Left1.Y = tempY;

            if (TeCanvas.Units.TeCanvas.TeeCull(Mid0, Left1, Right1))
              Polygon(new TPoint[] { Mid0, Left1, Right1 });
          }
        }

        // back rectangle
        tempX = Left;
        tempY = Bottom;
        Calc3DPos(ref tempX, ref tempY, z0);
        Left0.X = tempX;
        Left0.Y = tempY;

        tempX = Right;
        tempY = Bottom;
        Calc3DPos(ref tempX, ref tempY, z0);
        Right0.X = tempX;
        Right0.Y = tempY;

        tempX = Left;
        tempY = Bottom;
        Calc3DPos(ref tempX, ref tempY, z1);
        Left1.X = tempX;
        Left1.Y = tempY;
        Temp = TeCanvas.Units.TeCanvas.TeeCull(Left0, Right0, Left1);
        if (Top >= Bottom)
          Temp = !Temp;

        if (Temp)
        {
          if (DarkSides)
            InternalDark(OldColor, TeCanvas.Units.TeCanvas.DarkColorQuantity);

          RectangleY(Left, Bottom, Right, z0, z1);
        }
      }
      else
      {
        if (Left != Right)
        {
          // Front
          tempX = Left;
          tempY = Top;
          Calc3DPos(ref tempX, ref tempY, z0);
          Left0.X = tempX;
          Left0.Y = tempY;

          tempX = Left;
          tempY = Bottom;
          Calc3DPos(ref tempX, ref tempY, z0);
          Right0.X = tempX;
          Right0.Y = tempY;

          tempX = Right;
          tempY = (Top + Bottom) / 2;
          Calc3DPos(ref tempX, ref tempY, (z0 + z1) / 2);
          Mid0.X = tempX;
          Mid0.Y = tempY;

          tempX = Left;
          tempY = Top;
          Calc3DPos(ref tempX, ref tempY, z1);
          Left1.X = tempX;
          Left1.Y = tempY;

          tempX = Left;
          tempY = Bottom;
          Calc3DPos(ref tempX, ref tempY, z1);
          Right1.X = tempX;
          Right1.Y = tempY;

          Polygon(new TPoint[] { Left0, Mid0, Right0 });

          Temp = TeCanvas.Units.TeCanvas.TeeCull(Left1, Mid0, Right1);
          if (Left < Right)
            Temp = !Temp;
          if (Temp)
            Polygon(new TPoint[] { Left1, Mid0, Right1 });

          // left
          if (DarkSides)
            InternalDark(OldColor, TeCanvas.Units.TeCanvas.DarkColorQuantity);

          Temp = TeCanvas.Units.TeCanvas.TeeCull(Left0, Mid0, Left1);
          if (Left < Right)
            Temp = !Temp;
          if (Temp)
            Polygon(new TPoint[] { Left0, Mid0, Left1 });

          // right
          Temp = TeCanvas.Units.TeCanvas.TeeCull(Right1, Mid0, Right0);
          if (Left < Right)
            Temp = !Temp;
          if (Temp)
            Polygon(new TPoint[] { Right1, Mid0, Right0 });
        }

        // back rectangle
        tempX = Left;
        tempY = Top;
        Calc3DPos(ref tempX, ref tempY, z0);
        Left0.X = tempX;
        Left0.Y = tempY;

        tempX = Left;
        tempY = Bottom;
        Calc3DPos(ref tempX, ref tempY, z0);
        Right0.X = tempX;
        Right0.Y = tempY;

        tempX = Left;
        tempY = Top;
        Calc3DPos(ref tempX, ref tempY, z1);
        Left1.X = tempX;
        Left1.Y = tempY;
        Temp = TeCanvas.Units.TeCanvas.TeeCull(Left0, Right0, Left1);
        if (Left >= Right)
          Temp = !Temp;
        if (Temp)
        {
          if (DarkSides)
            InternalDark(OldColor, TeCanvas.Units.TeCanvas.DarkerColorQuantity);
          RectangleZ(Left, Top, Bottom, z0, z1);
        }
      }
    }

    public override void PyramidTrunc([System.Runtime.InteropServices.In]TRect R, int StartZ, int EndZ, int TruncX, int TruncZ)
    {
      // Truncated pyramid with base R from StartZ to EndZ and a top of MidX ± TruncX by MidZ ±
      // TruncZ. When Bottom > Top the bottom is drawn first and the top last; otherwise the order
      // is reversed. With TruncX 0 and equal depths, only one face is drawn.
      BarSliceState State = new BarSliceState();
      State.TruncZ = TruncZ;
      State.TruncX = TruncX;
      State.EndZ = EndZ;
      State.StartZ = StartZ;
      State.SliceBounds = R;

      State.MidX = (State.SliceBounds.Left + State.SliceBounds.Right) / 2;
      State.MidZ = (State.StartZ + State.EndZ) / 2;

      if (State.SliceBounds.Bottom > State.SliceBounds.Top)
        DrawTruncBottom(ref State, this);
      else
        DrawTruncTop(this, ref State);

      if ((State.TruncX == 0) && (State.StartZ == State.EndZ))
        DrawTruncFace(this, ref State, State.MidZ + State.TruncZ, State.EndZ);
      else
      {
        DrawTruncFace(this, ref State, State.MidZ + State.TruncZ, State.EndZ);
        DrawTruncSide(ref State, this, State.SliceBounds.Left, State.MidX - State.TruncX, true);
        DrawTruncFace(this, ref State, State.MidZ - State.TruncZ, State.StartZ);
        DrawTruncSide(ref State, this, State.SliceBounds.Right, State.MidX + State.TruncX, false);
      }

      if (State.SliceBounds.Bottom > State.SliceBounds.Top)
        DrawTruncTop(this, ref State);
      else
        DrawTruncBottom(ref State, this);
    }

    public override void RectangleWithZ([System.Runtime.InteropServices.In]TRect Rect, int Z)
    {
      // Flat rectangle at depth Z.
      int Aux = Rect.Left,
      Paux = Rect.Top;
      Calc3DPos(ref Aux, ref Paux, Z);
      IPoints[0].X = Aux;
      IPoints[0].Y = Paux;

      Aux = Rect.Right;
      Paux = Rect.Top;
      Calc3DPos(ref Aux, ref Paux, Z);
      IPoints[1].X = Aux;
      IPoints[1].Y = Paux;

      Aux = Rect.Right;
      Paux = Rect.Bottom;
      Calc3DPos(ref Aux, ref Paux, Z);
      IPoints[2].X = Aux;
      IPoints[2].Y = Paux;

      Aux = Rect.Left;
      Paux = Rect.Bottom;
      Calc3DPos(ref Aux, ref Paux, Z);
      IPoints[3].X = Aux;
      IPoints[3].Y = Paux;

      PolygonFour();
    }

    public override void Sphere(int x, int y, int z, [System.Runtime.InteropServices.In]double Radius)
    {
      // A flat projected ellipse with diameter 2 * round(Radius).
      int iRadius = (int) System.Math.Round(Radius);
      EllipseWithZ(x - iRadius, y - iRadius, x + iRadius, y + iRadius, z);
    }

    public override void Surface3D(TTeeCanvasSurfaceStyle Style, bool SameBrush, int NumXValues, int NumZValues, TTeeCanvasCalcPoints CalcPoints)
    {
    }

    public override void TextOut3D(int X, int Y, int Z, [System.Runtime.InteropServices.In]string Text)
    {
      // Projects the anchor, then draws with a temporarily zoomed font when IZoomText is on and
      // the rounded zoomed size differs from the current size: size 10 at zoom 0.5 becomes 5. The
      // created font is deleted after the old font is reselected.
      Calc3DPos(ref X, ref Y, Z);

      if (IZoomText)
      {
        bool Changed = false;
        int OldSize, NewSize;
        IntPtr OldFont = IntPtr.Zero, NewFont, DC = IntPtr.Zero;
        tagLOGFONT LogFont;

        if (IZoomFactor != 1.0)
        {
          TFont tmpFont = FFont;
          OldSize = tmpFont.Size; // size, not height

          // The zoomed size is floored at 1 so small zooms still produce a font.
          NewSize = System.Math.Max(1, (int) System.Math.Round(IZoomFactor * OldSize));
          if (OldSize != NewSize)
          {
            DC = FCanvas.Handle;
            Borland.Vcl.Units.Windows.GetObject(FFont.Handle, System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagLOGFONT)), out LogFont);
            LogFont.lfHeight = -Borland.Vcl.Units.Windows.MulDiv(NewSize, FFont.PixelsPerInch, 72);
            NewFont = Borland.Vcl.Units.Windows.CreateFontIndirect(ref LogFont);
            OldFont = Borland.Vcl.Units.Windows.SelectObject(DC, NewFont);
            Changed = true;
          }
        }

        TextOut(X, Y, Text);

        if (Changed)
          Borland.Vcl.Units.Windows.DeleteObject(Borland.Vcl.Units.Windows.SelectObject(DC, OldFont));
      }
      else
        TextOut(X, Y, Text);
    }


    public override void Triangle3D([System.Runtime.InteropServices.In]TPoint3D[] Points, [System.Runtime.InteropServices.In]TColor[] Colors)
    {
      // Only Colors[0] is used, as a flat fill, and only when the brush is not clear.
      TPoint[] Poly = new TPoint[3];
      TPoint3D p = Points[0];
      Calc3DPoint(ref Poly[0], p.x, p.y, p.z);
      p = Points[1];
      Calc3DPoint(ref Poly[1], p.x, p.y, p.z);
      p = Points[2];
      Calc3DPoint(ref Poly[2], p.x, p.y, p.z);
      if (Brush.Style != TBrushStyle.bsClear)
        Brush.Color = Colors[0];
      Polygon(Poly);
    }

    public override void TriangleWithZ([System.Runtime.InteropServices.In]TPoint P1, [System.Runtime.InteropServices.In]TPoint P2, [System.Runtime.InteropServices.In]TPoint P3, int Z)
    {
      // Triangle at depth Z.
      TPoint[] Tri = new TPoint[3];
      int Aux,
      Paux;
      Aux = P1.X;
      Paux = P1.Y;
      Calc3DPos(ref Aux, ref Paux, Z);
      Tri[0].X = Aux;
      Tri[0].Y = Paux;

      Aux = P2.X;
      Paux = P2.Y;
      Calc3DPos(ref Aux, ref Paux, Z);
      Tri[1].X = Aux;
      Tri[1].Y = Paux;

      Aux = P3.X;
      Paux = P3.Y;
      Calc3DPos(ref Aux, ref Paux, Z);
      Tri[2].X = Aux;
      Tri[2].Y = Paux;

      Polygon(Tri);
    }

    /// <summary>
    /// The getter returns the buffer; the setter goes through SetBitmap, whose base version only
    /// stores the reference.
    /// </summary>
    [Browsable(false)]
    public Borland.Vcl.TBitmap Bitmap
    {
      get
      {
        Borland.Vcl.TBitmap result = FBitmap;
        return result;
      }

      set
      {
        SetBitmap(value);
      }
    }

    //----------------------------
    // Text helpers

    private static Borland.Vcl.TRect TextBounds(ref TextDrawState State, TTeeCanvas3D Self, int tmpX, int tmpY)
    {
      // Rectangle covered by text placed at (tmpX, tmpY) for the DC's horizontal alignment;
      // vertical placement always runs from tmpY down. Example: text 80 wide centred at 100 spans
      // 60 to 140.
      int lWidth = Self.TextWidth(State.Text);
      int lHeight = Self.TextHeight(State.Text);
      int txtPos = Self.TextAlign;
      if (txtPos >= 8)
        txtPos -= 8;

      Borland.Vcl.TRect result = new Borland.Vcl.TRect();
      if (txtPos == Borland.Vcl.Units.Windows.TA_RIGHT)
      {
        result.Left = tmpX - lWidth;
        result.Top = tmpY;
        result.Bottom = tmpY + lHeight;
        result.Right = tmpX;
      }
      else if (txtPos == Borland.Vcl.Units.Windows.TA_CENTER)
      {
        result.Left = tmpX - lWidth / 2;
        result.Top = tmpY;
        result.Bottom = tmpY + lHeight;
        result.Right = tmpX + lWidth / 2;
      }
      else
      {
        result.Left = tmpX;
        result.Top = tmpY;
        result.Bottom = tmpY + lHeight;
        result.Right = tmpX + lWidth;
      }
      return result;
    }

    private static void TextOutEx(ref TextDrawState State, int X, int Y)
    {
      // Null text passes length 0.
      Borland.Vcl.Units.Windows.TextOut(State.tmpDC, X, Y, State.Text, State.Text != null ? State.Text.Length : 0);
    }

    private static void DrawTextPath(ref TextDrawState State)
    {
      // Records the text glyphs as the DC's current path; the caller must then consume it with a
      // stroke, a fill or SelectClipPath.
      Borland.Vcl.Units.Windows.BeginPath(State.tmpDC);
      TextOutEx(ref State, State.X, State.Y);
      Borland.Vcl.Units.Windows.EndPath(State.tmpDC);
    }
  }

}

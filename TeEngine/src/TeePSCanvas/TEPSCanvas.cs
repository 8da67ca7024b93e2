/*
 * Turns canvas drawing calls into Encapsulated PostScript text, appending one or more lines per
 * call to the string list passed to the constructor. InitWindow writes the header, the bounding
 * box and a prolog of short operator names plus ellipse, pie and aligned-text procedures, then
 * opens a graphics state with "gs np" that ShowImage closes with "gr", so InitWindow must run
 * before any drawing and ShowImage after the last. Each shape wraps its own output in gs/gr so its
 * colour, dash and width do not leak into later shapes. Every Y value is flipped against the
 * Bounds height, because PostScript's origin is at the bottom left. MoveTo only records FX/FY, and
 * LineTo emits the segment and then advances them.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeCanvas;
using TeePSCanvas.Units;


#pragma warning disable 1591

namespace TeePSCanvas {

[global::Borland.Delphi.TUnitNameAttribute("TeePSCanvas")]
public class TEPSCanvas : TTeeCanvas3D
{
	
	/// <summary>
	/// Scratch string shared by the builders below; it is overwritten on each use, so it only holds
	/// the last command built.
	/// </summary>
	internal string tmpStr;
	
	/// <summary>
	/// Output list that every method appends to; it is kept as given and is never freed here.
	/// </summary>
	internal TStrings FStrings;
	
	/// <summary>
	/// Stored and returned by the getters only; nothing written to the output reads it.
	/// </summary>
	internal TColor FBackColor;
	
	internal TCanvasBackMode FBackMode;
	
	/// <summary>
	/// Windows-style alignment flags that WriteText tests through TextAlign.
	/// </summary>
	internal int FTextAlign;
	
	/// <summary>
	/// Set by TheBounds from Bounds.
	/// </summary>
	internal int IWidth;
	
	internal int IHeight;
	
	/// <summary>
	/// Current pen position in screen coordinates, set by MoveTo and LineTo and used as the start
	/// of the next LineTo.
	/// </summary>
	internal int FX;
	
	internal int FY;
	
	internal void Add([In] string S)
	{
		FStrings.Add(S);
	}
	
	internal string BrushProperties(TBrush Brush)
	{
		tmpStr = TeePSCanvas.Units.TeePSCanvas.PSColor(Brush.Color);
		string Result = tmpStr;
		return Result;
	}
	
	/// <summary>
	/// Rectangle operators take the lower-left corner plus width and height. Flipping Rect.Bottom
	/// gives that corner: with a Bounds height of 400, top 100 and bottom 150, AY1 is 250 and the
	/// height is 50, which covers PostScript y 250..300. The fill is written before the stroke so
	/// the outline lands on top.
	/// </summary>
	internal void InternalRect([In] TRect Rect, bool UsePen, bool IsRound)
	{
		if ((Brush.Style != TBrushStyle.bsClear) || (UsePen && (Pen.Style != TPenStyle.psClear)))
		{
			int AY1 = Rect.Bottom;
			TranslateVertCoord(ref AY1);
			if (Brush.Style != TBrushStyle.bsClear)
			{
				tmpStr = "gs " + TeePSCanvas.Units.TeePSCanvas.PSColor(Brush.Color);
				tmpStr = tmpStr + " " + SysUtils.IntToStr(Rect.Left) + " " + SysUtils.IntToStr(AY1);
				tmpStr = tmpStr + " " + SysUtils.IntToStr(Rect.Right - Rect.Left) + " " + SysUtils.IntToStr(Rect.Bottom - Rect.Top) + " rectfill gr";
				Add(tmpStr);
			}

			if (UsePen && (Pen.Style != TPenStyle.psClear))
			{
				tmpStr = "gs " + PenProperties(Pen);
				tmpStr = tmpStr + " " + SysUtils.IntToStr(Rect.Left) + " " + SysUtils.IntToStr(AY1);
				tmpStr = tmpStr + " " + SysUtils.IntToStr(Rect.Right - Rect.Left) + " " + SysUtils.IntToStr(Rect.Bottom - Rect.Top) + " rectstroke gr";
				Add(tmpStr);
			}

		}
	}
	
	/// <summary>
	/// Converts the Windows-style bounding box and start/end points into the prolog's ellipse/pie
	/// arguments: centre, two radii and two angles in degrees.
	/// </summary>
	internal void InternalArc(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4, 
		bool Pie)
	{
		ArcParameters Coords = new ArcParameters();
		if ((Brush.Style != TBrushStyle.bsClear) || (Pen.Style != TPenStyle.psClear))
		{
			Coords.CenterX = (X1 + X2) / 2;
			Coords.CenterY = (Y1 + Y2) / 2;
			// The Y difference is taken as centre minus point because screen Y grows downward.
			// With the centre at (100,100), a point at (150,100) gives 0° and a point at (100,50)
			// gives 90°.
			double Angle = Borland.Vcl.Units.Math.ArcTan2(Coords.CenterY - Y3, X3 - Coords.CenterX);
			// ArcTan2 returns -π..π; adding 2π maps negative angles into 0..2π, and the
			// multiplication then converts radians to degrees.
			if (Angle < 0.0)
				Angle = global::System.Math.PI * 2 + Angle;
			Angle = Angle * 57.29577951;
			Coords.StartAngle = SysUtils.FloatToStr(Angle);
			TeePSCanvas.Units.TeePSCanvas.FixSeparator(ref Coords.StartAngle);
			Angle = Borland.Vcl.Units.Math.ArcTan2(Coords.CenterY - Y4, X4 - Coords.CenterX);
			if (Angle < 0.0)
				Angle = global::System.Math.PI * 2 + Angle;
			Angle = Angle * 57.29577951;
			// An end angle of exactly 0 becomes 361, so an end point on the positive x axis makes
			// the sweep run past a full turn rather than finish at zero.
			if (Angle == 0.0)
				Angle = 361.0;
			Coords.EndAngle = SysUtils.FloatToStr(Angle);
			TeePSCanvas.Units.TeePSCanvas.FixSeparator(ref Coords.EndAngle);
			TranslateVertCoord(ref Coords.CenterY);
			// Radii are half the box size with two decimals: X1 0 and X2 101 give "50.50".
			Coords.Ra = SysUtils.FormatFloat("0.00", (double) (X2 - X1) * 0.5);
			TeePSCanvas.Units.TeePSCanvas.FixSeparator(ref Coords.Ra);
			Coords.Rb = SysUtils.FormatFloat("0.00", (double) (Y2 - Y1) * 0.5);
			TeePSCanvas.Units.TeePSCanvas.FixSeparator(ref Coords.Rb);
			// A pie is a closed wedge, so it is filled and then stroked; a plain arc is an open
			// path and is only stroked.
			if (Pie)
			{
				if (Brush.Style != TBrushStyle.bsClear)
				{
					Add("gs " + this.BrushProperties(Brush));
					TEPSCanvas.WritePie(ref Coords, this);
					Add("fi gr");
				}

				if (Pen.Style != TPenStyle.psClear)
				{
					Add("gs " + this.PenProperties(Pen));
					TEPSCanvas.WritePie(ref Coords, this);
					Add("st gr");
				}

			}
			else if (Pen.Style != TPenStyle.psClear)
			{
				Add("gs " + this.PenProperties(Pen));
				TEPSCanvas.WriteArc(ref Coords, this);
				Add("st gr");
			}

		}
	}
	
	/// <summary>
	/// Produces "colour dash width sw" for a gs prefix. When SetPenStyle returns an empty string,
	/// the dash pattern in effect at that gs stays unchanged.
	/// </summary>
	internal string PenProperties(TPen Pen)
	{
		tmpStr = TeePSCanvas.Units.TeePSCanvas.PSColor(Pen.Color) + " " + SetPenStyle(Pen.Style) + " " + SysUtils.IntToStr(Pen.Width) + " sw";
		string Result = tmpStr;
		return Result;
	}
	
	/// <summary>
	/// Flips Y: with a Bounds height of 400, the point (10,30) becomes "10 370".
	/// </summary>
	internal string PointToStr(int X, int Y)
	{
		TranslateVertCoord(ref Y);
		string Result = SysUtils.IntToStr(X) + " " + SysUtils.IntToStr(Y);
		return Result;
	}
	
	/// <summary>
	/// Builds a setdash command through the prolog's "sd" alias; only solid, dash and dot get a
	/// pattern.
	/// </summary>
	internal string SetPenStyle(TPenStyle PenStyle)
	{
		switch (PenStyle)
		{
			case TPenStyle.psSolid: 
			{
				return "[] 0 sd";
			}
			case TPenStyle.psDash: 
			{
				return "[3] 0 sd";
			}
			case TPenStyle.psDot: 
			{
				return "[2] 1 sd";
			}
			default: 
			{
				return "";
			}
		}
	}
	
	/// <summary>
	/// Escapes PostScript string delimiters. Backslashes are doubled first so the backslashes added
	/// before parentheses are not doubled again: a(b) becomes a\(b\).
	/// </summary>
	internal string TextToPSText(string AText)
	{
		AText = SysUtils.StringReplace(AText, "\\", "\\\\", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		AText = SysUtils.StringReplace(AText, "(", "\\(", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		AText = SysUtils.StringReplace(AText, ")", "\\)", TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
		string Result = AText;
		return Result;
	}
	
	/// <summary>
	/// The box always starts at 0 0, because every coordinate written is relative to Bounds size
	/// only.
	/// </summary>
	internal string TheBounds()
	{
		IWidth = Bounds.Right - Bounds.Left;
		IHeight = Bounds.Bottom - Bounds.Top;
		string Result = "%%BoundingBox: 0 0 " + SysUtils.IntToStr(IWidth) + " " + SysUtils.IntToStr(IHeight);
		return Result;
	}
	
	/// <summary>
	/// Only the Bounds height matters: Y becomes height minus Y, so 0 maps to the top of the page.
	/// </summary>
	internal void TranslateVertCoord(ref int Y)
	{
		Y = Bounds.Bottom - Bounds.Top - Y;
	}
	
	/// <summary>
	/// A pixel is drawn as a zero-length line with the current pen width. Pen.Color stays set to
	/// Value after the call.
	/// </summary>
	protected internal override void SetPixel(int X, int Y, TColor Value)
	{
		if (Pen.Style != TPenStyle.psClear)
		{
			Pen.Color = Value;
			MoveTo(X, Y);
			LineTo(X, Y);
		}
	}
	
	protected internal override int GetTextAlign()
	{
		int Result = FTextAlign;
		return Result;
	}
	
	/// <summary>
	/// Same as SetPixel, but the point is first projected from 3D with Calc3DPos.
	/// </summary>
	protected internal override void SetPixel3D(int X, int Y, int Z, TColor Value)
	{
		if (Pen.Style != TPenStyle.psClear)
		{
			Calc3DPos(ref X, ref Y, Z);
			Pen.Color = Value;
			MoveTo(X, Y);
			LineTo(X, Y);
		}
	}
	
	protected internal override void SetBackMode(TCanvasBackMode Mode)
	{
		FBackMode = Mode;
	}
	
	protected internal override bool GetMonochrome()
	{
		bool Result = false;
		return Result;
	}
	
	protected internal override void SetMonochrome(bool Value)
	{
	}
	
	protected internal override void SetBackColor(TColor Color)
	{
		FBackColor = Color;
	}
	
	protected internal override TCanvasBackMode GetBackMode()
	{
		TCanvasBackMode Result = FBackMode;
		return Result;
	}
	
	protected internal override TColor GetBackColor()
	{
		TColor Result = FBackColor;
		return Result;
	}
	
	protected internal override void SetTextAlign(int Align)
	{
		FTextAlign = Align;
	}
	
	/// <summary>
	/// Starts transparent and unbuffered, so drawing goes straight to the strings.
	/// </summary>
	public TEPSCanvas(TStrings AStrings)
	{
		FBackMode = TCanvasBackMode.cbmTransparent;
		FStrings = AStrings;
		UseBuffer = false;
	}
	
	/// <summary>
	/// The header follows the base call, so the bounding box uses the Bounds in effect after it.
	/// </summary>
	public override TRect InitWindow(TCanvas DestCanvas, TView3DOptions A3DOptions, TColor ABackColor, bool Is3D, [In] TRect UserRect)
	{
		TRect Result = base.InitWindow(DestCanvas, A3DOptions, ABackColor, Is3D, UserRect);
		
		// Begin PostScript header
		Add("%!PS-Adobe-3.0 EPSF-3.0");
		// Add bounding box
		Add(TheBounds());
		Add("%%Creator: TeeChart Pro v8.06.60902 .NET");
		Add("%%LanguageLevel: 1");
		Add("%%EndComments");
		// The short names defined here (m, l, st, fi, gs, gr, sw, sd, tr, rot and others) are the
		// ones every drawing method emits.
		Add("/bd{bind def} bind def /ld{load def}bd /ed{exch def}bd /xd{cvx def}bd");
		Add("/np/newpath ld /cp/closepath ld /m/moveto ld /l/lineto ld /rm/rmoveto ld/rl/rlineto ld");
		Add("/rot/rotate ld /sc/scale ld /tr/translate ld");
		Add("/cpt/currentpoint ld");
		Add("/sw/setlinewidth ld /sd/setdash ld /rgb/setrgbcolor ld");
		Add("/gs/gsave ld /gr/grestore ld");
		Add("/st/stroke ld /fi/fill ld /s/show ld");
		// Write TeeChart Pro special PostScript macros
		Add("/ltext{cpt st m s}def ");
		Add("/rtext{cpt st m dup stringwidth pop neg 0 rm s} def");
		Add("/ctext{cpt st m dup stringwidth pop -2 div 0 rm s} def");
		// ellipse takes x y xrad yrad startangle endangle, scales a unit-circle arc by the radii,
		// then restores the matrix so a later stroke is not distorted by the scale.
		Add("/ellipsedict 8 dict def");
		Add("ellipsedict /mtrx matrix put");
		Add("/ellipse");
		Add("{ ellipsedict begin");
		Add("  np");
		Add("   /endangle exch def");
		Add("   /startangle exch def");
		Add("   /yrad exch def");
		Add("   /xrad exch def");
		Add("   /y exch def");
		Add("   /x exch def");
		Add("  /savematrix mtrx currentmatrix def");
		Add("  x y tr xrad yrad sc");
		Add("  0 0 1 startangle endangle arc");
		Add("  savematrix setmatrix");
		Add("  end");
		Add("} def");
		Add("/piedict 8 dict def");
		Add("piedict /mtrx matrix put");
		// pie has the same arguments, but starts the path at the centre and closes it, which turns
		// the arc into a wedge.
		Add("/pie");
		Add("{ piedict begin");
		Add("  np");
		Add("   /endangle exch def");
		Add("   /startangle exch def");
		Add("   /yrad exch def");
		Add("   /xrad exch def");
		Add("   /y exch def");
		Add("   /x exch def");		
		Add("  /savematrix mtrx currentmatrix def");
		Add("  x y tr xrad yrad sc");
		Add("  newpath");
		Add("  0 0 m");
		Add("  0 0 1 startangle endangle arc");
		Add("  closepath");
		Add("  savematrix setmatrix");
		Add("  end");
		Add("} def");
		Add("%%EndProlog");
		// This graphics state stays open across all drawing until ShowImage writes the matching
		// gr.
		Add("gs");
		Add("np");
		// End PostScript header
		return Result;
	}
	
	public override void Arc([In] int Left, [In] int Top, [In] int Right, [In] int Bottom, [In] int StartX, [In] int StartY, 
		[In] int EndX, [In] int EndY)
	{
		InternalArc(Left, Top, Right, Bottom, StartX, StartY, EndX, EndY, false);
	}
	
	public override void Draw(int X, int Y, TGraphic Graphic)
	{
	}
	
	public override void FillRect([In] TRect Rect)
	{
		// Passes UsePen false, so FillRect never outlines, unlike Rectangle.
		InternalRect(Rect, false, false);
	}
	
	public override void Ellipse(int X1, int Y1, int X2, int Y2)
	{
		EllipseWithZ(X1, Y1, X2, Y2, 0);
	}
	
	public override void LineTo(int X, int Y)
	{
		// Both end points are flipped, and the segment runs from the recorded FX/FY to (X,Y).
		tmpStr = "gs " + PenProperties(Pen) + " " + PointToStr(FX, FY) + " m " + PointToStr(X, Y) + " l st gr ";
		Add(tmpStr);
		FX = X;
		FY = Y;
	}
	
	public override void MoveTo(int X, int Y)
	{
		FX = X;
		FY = Y;
	}
	
	public override void Pie(int X1, int Y1, int X2, int Y2, int X3, int Y3, int X4, int Y4)
	{
		InternalArc(X1, Y1, X2, Y2, X3, Y3, X4, Y4, true);
	}
	
	public override void Rectangle(int X0, int Y0, int X1, int Y1)
	{
		TRect R = new TRect();
		R.Left = X0;
		R.Top = Y0;
		R.Bottom = Y1;
		R.Right = X1;
		InternalRect(R, true, false);
	}
	
	public override void RoundRect(int X1, int Y1, int X2, int Y2, int X3, int Y3)
	{
		TRect R = new TRect();
		R.Left = X1;
		R.Top = Y1;
		R.Bottom = Y2;
		R.Right = X2;
		InternalRect(R, true, true);
	}
	
	public override void StretchDraw([In] TRect Rect, TGraphic Graphic)
	{
	}
	
	public override void TextOut(int X, int Y, [In] string Text)
	{
		TextOut3D(X, Y, 0, Text);
	}
	
	/// <summary>
	/// Saves the clip and applies a rectangle built like the ones in InternalRect;
	/// UnClipRectangle's cliprestore undoes it.
	/// </summary>
	public override void ClipRectangle([In] TRect Rect)
	{
		int AY1 = Rect.Bottom;
		TranslateVertCoord(ref AY1);
		tmpStr = "clipsave " + SysUtils.IntToStr(Rect.Left) + " " + SysUtils.IntToStr(AY1) + " " + SysUtils.IntToStr(Rect.Right - Rect.Left) + " " + SysUtils.IntToStr(Rect.Bottom - Rect.Top) + " rectclip";
		Add(tmpStr);
	}
	
	public override void ClipCube([In] TRect Rect, int MinZ, int MaxZ)
	{
	}
	
	public override void UnClipRectangle()
	{
		Add("cliprestore");
	}
	
	public override void GradientFill([In] TRect Rect, TColor StartColor, TColor EndColor, TGradientDirection Direction, [Optional, DefaultParameterValue(50)] int Balance, [Optional, DefaultParameterValue(0)] int RadialX, 
		[Optional, DefaultParameterValue(0)] int RadialY)
	{
	}
	
	public override void RotateLabel(int x, int y, [In] string St, double RotDegree)
	{
		RotateLabel3D(x, y, 0, St, RotDegree);
	}
	
	public override void RotateLabel3D(int x, int y, int z, [In] string St, double RotDegree)
	{
		// The text is drawn at a Y of Bounds.Bottom after the translate and rotate; when
		// Bounds.Top is 0, PointToStr flips that Y to 0, so the label starts at the rotated
		// origin.
		Calc3DPos(ref x, ref y, z);
		Add("gs " + PointToStr(x, y) + " tr " + SysUtils.IntToStr((long) global::System.Math.Round(RotDegree)) + " rot");
		this.TextOut(0, Bounds.Bottom, St);
		Add("gr");
	}
	
	/// <summary>
	/// The fill and the stroke each rewrite the same path, since fi and st both consume the current
	/// path. WritePolygon reads Points[0], so at least one point is needed.
	/// </summary>
	public override void Polygon([In] params TPoint[] Points)
	{
		PolygonPoints S = new PolygonPoints();
		S.Points = Points;
		if ((Brush.Style != TBrushStyle.bsClear) || (Pen.Style != TPenStyle.psClear))
		{
			if (Brush.Style != TBrushStyle.bsClear)
			{
				Add("gs " + BrushProperties(Brush));
				TEPSCanvas.WritePolygon(ref S, this);
				Add("fi gr");
			}

			if (Pen.Style != TPenStyle.psClear)
			{
				tmpStr = "gs " + PenProperties(Pen);
				Add(tmpStr);
				TEPSCanvas.WritePolygon(ref S, this);
				Add("st gr");
			}

		}
	}
	
	public override void ShowImage(TCanvas DestCanvas, TCanvas DefaultCanvas, [In] TRect UserRect)
	{
		Add("gr");
	}
	
	/// <summary>
	/// The corners are projected before the centre is computed and flipped, and the ellipse is
	/// always a full 0 to 360 sweep.
	/// </summary>
	public override void EllipseWithZ(int X1, int Y1, int X2, int Y2, int Z)
	{
		EllipseParameters AArcCoords = new EllipseParameters();
		if ((Brush.Style != TBrushStyle.bsClear) || (Pen.Style != TPenStyle.psClear))
		{
			Calc3DPos(ref X1, ref Y1, Z);
			Calc3DPos(ref X2, ref Y2, Z);
			AArcCoords.CenterX = (X1 + X2) / 2;
			AArcCoords.CenterY = (Y1 + Y2) / 2;
			TranslateVertCoord(ref AArcCoords.CenterY);
			AArcCoords.Ra = SysUtils.FormatFloat("0.00", (double) (X2 - X1) * 0.5);
			TeePSCanvas.Units.TeePSCanvas.FixSeparator(ref AArcCoords.Ra);
			AArcCoords.Rb = SysUtils.FormatFloat("0.00", (double) (Y2 - Y1) * 0.5);
			TeePSCanvas.Units.TeePSCanvas.FixSeparator(ref AArcCoords.Rb);
			if (Brush.Style != TBrushStyle.bsClear)
			{
				Add("gs " + this.BrushProperties(Brush));
				TEPSCanvas.WriteEllipse(ref AArcCoords, this);
				Add("fi gr");
			}

			if (Pen.Style != TPenStyle.psClear)
			{
				Add("gs " + this.PenProperties(Pen));
				TEPSCanvas.WriteEllipse(ref AArcCoords, this);
				Add("st gr");
			}

		}
	}
	
	public override void TextOut3D(int X, int Y, int Z, [In] string Text)
	{
		TextHolder S = new TextHolder();
		S.Text = Text;
		Calc3DPos(ref X, ref Y, Z);
		// Get shadow metrics
		if ((IFont != null))
		{
			TTeeShadow FontShadow = IFont.Shadow;
			if ((FontShadow.HorizSize != 0) || (FontShadow.VertSize != 0))
			{
				{
					int X1;
					if (FontShadow.HorizSize < 0)
					{
						X1 = X;
						X -= FontShadow.HorizSize;
					}
					else
					{
						X1 = X + FontShadow.HorizSize;
					}
					int Y1;
					if (FontShadow.VertSize < 0)
					{
						Y1 = Y;
						Y -= FontShadow.VertSize;
					}
					else
					{
						Y1 = Y + FontShadow.VertSize;
					}
					WriteText(ref S, this, X1, Y1);
				}
			}
		}

		WriteText(ref S, this, X, Y);
	}
	
	private static void WriteEllipse([In] ref EllipseParameters a, [In] TEPSCanvas Self)
	{
		Self.Add(SysUtils.IntToStr(a.CenterX) + " " + SysUtils.IntToStr(a.CenterY) + " " + a.Ra + " " + a.Rb + " 0 360 ellipse");
	}
	
	private static string FontSizeText([In] TEPSCanvas Self)
	{
		string Result = SysUtils.IntToStr(Self.Font.Size);
		return Result;
	}
	
	private static void WriteText([In] ref TextHolder a, [In] TEPSCanvas Self, int AX, int AY)
	{
		// Adds half the text height in screen coordinates before the flip, which moves the
		// baseline down.
		AY += Self.TextHeight(a.Text) / 2;
		// Font names that contain spaces are written as strings and converted with cvn, and other
		// names are used directly as PostScript names.
		if (Borland.Delphi.Units.System.Pos(" ", Self.Font.Name) != 0)
		{
			Self.tmpStr = TeePSCanvas.Units.TeePSCanvas.PSColor(Self.Font.Color) + " (" + Self.TextToPSText(Self.Font.Name) + ") cvn findfont " + FontSizeText(Self) + " scalefont setfont";
		}
		else
		{
			Self.tmpStr = TeePSCanvas.Units.TeePSCanvas.PSColor(Self.Font.Color) + " /" + Self.Font.Name + " findfont " + FontSizeText(Self) + " scalefont setfont";
		}
		Self.Add(Self.tmpStr);
		Self.Add(Self.PointToStr(AX, AY) + " m");
		// The value 6 also has bit 2 set, so the centre test must come before the right test, or
		// centred text would come out right-aligned.
		if ((Self.TextAlign & 6) == 6)
		{
			Self.Add("(" + Self.TextToPSText(a.Text) + ") ctext");
		}
		else if ((Self.TextAlign & 2) == 2)
		{
			Self.Add("(" + Self.TextToPSText(a.Text) + ") rtext");
		}
		else
		{
			Self.Add("(" + Self.TextToPSText(a.Text) + ") ltext");
		}
	}
	
	private static void WritePolygon([In] ref PolygonPoints a, [In] TEPSCanvas Self)
	{
		Self.Add("np " + Self.PointToStr(a.Points[0].X, a.Points[0].Y) + " m");
		int LastIndex = (a.Points != null ? a.Points.Length : 0) - 1;
		for (int i = 1; i <= LastIndex; i++)
		{
			Self.Add(Self.PointToStr(a.Points[i].X, a.Points[i].Y) + " l");
		}

		Self.Add("cp");
	}
	
	private static void WritePie([In] ref ArcParameters a, [In] TEPSCanvas Self)
	{
		// Arguments are pushed in the order the pie procedure pops them: x y xrad yrad startangle
		// endangle.
		Self.Add(SysUtils.IntToStr(a.CenterX) + " " + SysUtils.IntToStr(a.CenterY) + " " + a.Ra + " " + a.Rb + " " + a.StartAngle + " " + a.EndAngle + " pie");
	}
	
	private static void WriteArc([In] ref ArcParameters a, [In] TEPSCanvas Self)
	{
		Self.Add(SysUtils.IntToStr(a.CenterX) + " " + SysUtils.IntToStr(a.CenterY) + " " + a.Ra + " " + a.Rb + " " + a.StartAngle + " " + a.EndAngle + " ellipse");
	}
	
	static TEPSCanvas()
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePSCanvas.Units.TeePSCanvas).TypeHandle);
	}
}

}

/*
 * Defines a chart shape object that owns a shadow, font, gradient and background picture, keeps
 * its position in ShapeBounds, and paints itself onto a panel canvas. Several setters store a
 * backing field and, when a parent chart is set, ask it to repaint. The gradient and the picture
 * are created lazily, the first time they are read. DrawRectRotated is the single painting path:
 * it may open a blend region, then draws the shadow, then the picture, gradient or solid fill,
 * then the outline and the bevel, using the static helpers DrawShadow, DrawGradient and DrawShape,
 * which share one PanelAngleState. TTeeShape republishes the inherited properties as browsable,
 * and the nested factory classes create either type with or without an owner.
 */
namespace TeeProcs
{
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using System;
	using TeCanvas;
	
	/// <summary>
	/// Encapsulates a Shape object inside a chart.
	/// </summary>
[Borland.Delphi.TUnitName("TeeProcs")]
public partial class TTeeCustomShape : TTeeCustomShapeBrushPen
{
	/// <summary>
	/// Kept protected here and made public by TTeeShape. Writes go through SetTransparency, so a
	/// repaint is requested only when the value changes.
	/// </summary>
	protected internal TeCanvas.TTeeTransparency Transparency
	{
		get
		{
			return FTransparency;
		}
		set
		{
			this.SetTransparency(value);
		}
	}
	
	
	/// <summary>
	/// Lazily creates the gradient from the kind returned by the virtual GetGradientClass, with
	/// CanvasChanged as its change handler. Because of this, reading Gradient never returns null,
	/// while FGradient stays null until the first read.
	/// </summary>
	internal TeCanvas.TTeeGradient GetGradient()
	{
		if (FGradient == null)
		{
			FGradient = (TeCanvas.TTeeGradient) this.GetGradientClass().__n44d8890f883820620ec58307( new TNotifyEvent( this.CanvasChanged));
		}
		return FGradient;
	}
	
	/// <summary>
	/// Bounds are inclusive at both ends. For example, Top 10 and Bottom 29 give a height of 20.
	/// </summary>
	internal int GetHeight()
	{
		return ((ShapeBounds.Bottom - ShapeBounds.Top) + 1);
	}
	
	/// <summary>
	/// Same inclusive rule as GetHeight. For example, Left 5 and Right 14 give a width of 10.
	/// </summary>
	internal int GetWidth()
	{
		return ((ShapeBounds.Right - ShapeBounds.Left) + 1);
	}
	
	/// <summary>
	/// The picture is created on first read and wired to PictureChanged, so later image changes
	/// repaint the parent chart.
	/// </summary>
	internal TBackImage GetPicture()
	{
		if (FPicture==null)
		{
			FPicture = new TBackImage();
			FPicture.OnChange = new TNotifyEvent( this.PictureChanged);
		}
		return FPicture;
	}
	
	internal TColor GetShadowColor()
	{
		return Shadow.Color;
	}
	
	internal int GetShadowSize()
	{
		return Shadow.Size;
	}
	
	/// <summary>
	/// Controls streaming: Transparent is written only when it differs from DefaultTransparent.
	/// </summary>
	internal bool IsTranspStored()
	{
		return ! (FTransparent == DefaultTransparent);
	}
	
	/// <summary>
	/// Registered in DefineProperties for the ShadowColor stream entry. An identifier value, such
	/// as a colour name, is converted with StringToColor, and anything else is read as an integer
	/// colour.
	/// </summary>
	internal void ReadShadowColor(TReader Reader)
	{
		if (Reader.NextValue() == TValueType.vaIdent)
			Shadow.Color = Borland.Vcl.Units.Graphics.StringToColor(Reader.ReadIdent());
		else
			Shadow.Color = (TColor) Reader.ReadInteger();
	}
	
	internal void ReadShadowSize(TReader Reader)
	{
		Shadow.Size = Reader.ReadInteger();
	}
	
	/// <summary>
	/// Does nothing when the shape has no parent chart.
	/// </summary>
	internal void PictureChanged(object Sender)
	{
		if (ParentChart != null)
			ParentChart.Invalidate();
	}
	
	/// <summary>
	/// Comparing before assigning avoids repainting the chart when the bevel is set to its current
	/// value. SetBevelWidth, SetRoundSize, SetShapeStyle, SetTextFormat and SetTransparency follow
	/// the same pattern.
	/// </summary>
	internal void SetBevel(TBevelCut Value)
	{
		if (FBevel != Value)
		{
			FBevel = Value;
			if (ParentChart != null)
				ParentChart.Invalidate();
		}
	}
	
	internal void SetBevelWidth(TBevelWidth Value)
	{
		if (FBevelWidth != Value)
		{
			FBevelWidth = Value;
			if (ParentChart != null)
				ParentChart.Invalidate();
		}
	}
	
	/// <summary>
	/// With a parent chart, the field is passed by reference to the chart's SetColorProperty.
	/// Without one, it is assigned directly and no repaint is requested.
	/// </summary>
	internal void SetColor(TColor Value)
	{
		if ((ParentChart != null))
			ParentChart.SetColorProperty(ref FColor, Value);
		else
			FColor = Value;
	}
	
	/// <summary>
	/// The value is passed to Assign on the existing FFont, so the Font reference held by this
	/// shape is never replaced.
	/// </summary>
	internal void SetFont(TeCanvas.TTeeFont Value)
	{
		FFont.Assign(Value);
	}
	
	/// <summary>
	/// A null value frees the gradient and sets FGradient to null. The next read of Gradient then
	/// builds a fresh one through GetGradient. A non-null value is assigned into the shape's own
	/// instance, which the getter creates if needed.
	/// </summary>
	internal void SetGradient(TeCanvas.TTeeGradient Value)
	{
		if (Value != null)
			Gradient.Assign(Value);
		else
		{
{
					object obj = FGradient;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					FGradient = (TeCanvas.TTeeGradient) obj;
				}
				;
		}
	}
	
	/// <summary>
	/// Keeps Top fixed and moves Bottom. For example, Top 10 and Value 20 give Bottom 29.
	/// </summary>
	internal void SetHeight(int Value)
	{
		ShapeBounds.Bottom = ((ShapeBounds.Top + Value) - 1);
	}
	
	/// <summary>
	/// Same null-frees, otherwise-Assign rule as SetGradient. Unlike that setter, it repaints the
	/// parent chart in both cases.
	/// </summary>
	internal void SetPicture(TBackImage Value)
	{
		if (Value != null)
			Picture.Assign(Value);
		else
		{
{
					object obj = FPicture;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					FPicture = (TBackImage) obj;
				}
				;
		}
		if (ParentChart != null)
			ParentChart.Invalidate();
	}
	
	internal void SetRoundSize(int Value)
	{
		if (FRoundSize != Value)
		{
			FRoundSize = Value;
			if (ParentChart != null)
				ParentChart.Invalidate();
		}
	}
	
	/// <summary>
	/// A null value frees FShadow and leaves it null. The painting code checks FShadow for null
	/// before drawing a shadow.
	/// </summary>
	internal void SetShadow(TeCanvas.TTeeShadow Value)
	{
		if (Value != null)
			Shadow.Assign(Value);
		else
		{
{
					object obj = FShadow;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
					FShadow = (TeCanvas.TTeeShadow) obj;
				}
				;
		}
	}
	
	internal void SetShadowColor(TColor Value)
	{
		Shadow.Color = Value;
	}
	
	internal void SetShadowSize(int Value)
	{
		Shadow.Size = Value;
	}
	
	internal void SetShapeStyle(TChartObjectShapeStyle Value)
	{
		if (FShapeStyle != Value)
		{
			FShapeStyle = Value;
			if (ParentChart != null)
				ParentChart.Invalidate();
		}
	}
	
	internal void SetTextFormat(TTextFormat Value)
	{
		if (FTextFormat != Value)
		{
			FTextFormat = Value;
			if (ParentChart != null)
				ParentChart.Invalidate();
		}
	}
	
	internal void SetTransparency(TeCanvas.TTeeTransparency Value)
	{
		if (FTransparency != Value)
		{
			FTransparency = Value;
			if (ParentChart != null)
				ParentChart.Invalidate();
		}
	}
	
	/// <summary>
	/// Same parent-chart delegation as SetColor, using SetBooleanProperty.
	/// </summary>
	internal void SetTransparent(bool Value)
	{
		if ((ParentChart != null))
			ParentChart.SetBooleanProperty(ref FTransparent, Value);
		else
			FTransparent = Value;
	}
	
	/// <summary>
	/// Keeps Left fixed. For example, Left 5 and Value 10 give Right 14.
	/// </summary>
	internal void SetWidth(int Value)
	{
		ShapeBounds.Right = ((ShapeBounds.Left + Value) - 1);
	}
	
	/// <summary>
	/// Registers reader-only handlers, with no writer and HasData set to false, so streams that
	/// contain ShadowColor or ShadowSize entries load into Shadow, but those names are never
	/// written back.
	/// </summary>
	protected internal override void DefineProperties(TFiler Filer)
	{
		base.DefineProperties(Filer);
		
		{
			
			Filer.DefineProperty("ShadowColor", new TReaderProc( this.ReadShadowColor), null, false);
			Filer.DefineProperty("ShadowSize", new TReaderProc( this.ReadShadowSize), null, false);
		}
	}
	
	/// <summary>
	/// Subclasses override this to change which gradient kind GetGradient builds.
	/// </summary>
	protected internal virtual TeCanvas.TTeeGradient.GradientKind GetGradientClass()
	{
		return TeCanvas.TTeeGradient.GradientKind.Standard;
	}
	
	/// <summary>
	/// Called once by the owner constructor to set the default shadow colour and size. Subclasses
	/// can override it to use other defaults.
	/// </summary>
	protected internal virtual void InitShadow(TeCanvas.TTeeShadow AShadow)
	{
		AShadow.InitValues(TColor.clBlack, 3);
	}
	
	/// <summary>
	/// Only this constructor sets up the owned objects and the style defaults. These are a black
	/// shadow through InitShadow, no bevel with width 2, white colour, rectangle style and a round
	/// size of 16.
	/// </summary>
	public TTeeCustomShape(TCustomTeePanel AOwner) : base()
	{
		ParentChart = AOwner;
		// The shadow and font report changes through CanvasChanged, so edits to them trigger the
		// shape's change handling.
		FShadow = new TeCanvas.TTeeShadow( new TNotifyEvent( this.CanvasChanged));
		this.InitShadow(FShadow);
		FBevel = TBevelCut.bvNone;
		FBevelWidth = (TBevelWidth) 2;
		FColor = TColor.clWhite;
		FFont = new TeCanvas.TTeeFont( new TNotifyEvent( this.CanvasChanged));
		FShapeStyle = TChartObjectShapeStyle.fosRectangle;
		FRoundSize = 16;
	}
	
	/// <summary>
	/// Leaves ParentChart, the shadow, the font and the style defaults unset.
	/// </summary>
	public TTeeCustomShape()
	{
	}
	
	/// <summary>
	/// The Disposed_ flag makes repeated calls do nothing after the first.
	/// </summary>
	public override void Dispose()
	{
		if (!Disposed_)
		{
{
				FShadow.Free();
				FFont.Free();
				FGradient.Free();
				FPicture.Free();
				base.Dispose();
				Disposed_ = true;
			}
			;
		}
	}
	
	/// <summary>
	/// Copies values only when Source is a shape, then always forwards to the base class Assign.
	/// </summary>
	public override void Assign(System.MarshalByRefObject Source)
	{
		if (Source is TTeeCustomShape)
		{
{
				TTeeCustomShape S = Source as TTeeCustomShape;
				FBevel = S.FBevel;
				FBevelWidth = S.FBevelWidth;
				FColor = S.FColor;
				// Font, Gradient, Picture and Shadow go through their property setters. So a null
				// gradient, picture or shadow on the source frees this shape's own object instead
				// of sharing a reference.
				this.Font = S.FFont;
				this.Gradient = S.FGradient;
				FShapeStyle = S.FShapeStyle;
				this.Picture = S.FPicture;
				FRoundSize = S.FRoundSize;
				this.Shadow = S.FShadow;
				FTextFormat = S.FTextFormat;
				FTransparent = S.FTransparent;
				FTransparency = S.FTransparency;
			}
			;
		}
		base.Assign(Source);
	}
	
	/// <summary>
	/// Draws at the stored ShapeBounds with no rotation and a Z of 0.
	/// </summary>
	public void Draw()
	{
		this.DrawRectRotated(ShapeBounds, 0, 0);
	}
	
	public void DrawRectRotated(TRect Rect, int Angle = 0, int AZ = 0)
	{
		DrawRectRotated(ParentChart, Rect, Angle, AZ);
	}
	
	/// <summary>
	/// When Transparent is true, nothing is painted, not even the shadow. The order of the steps
	/// matters: each later step paints over the earlier ones, and each step resets the canvas brush
	/// or pen it needs.
	/// </summary>
	public void DrawRectRotated(TCustomTeePanel Panel, TRect Rect, int Angle = 0, int AZ = 0)
	{
		PanelAngleState State = new PanelAngleState();
		State.AZ = AZ;
		State.Angle = Angle;
		State.Rect = Rect;
		State.Panel = Panel;
		TeCanvas.TTeeBlend B = null;
		if (!Transparent)
		{
{
				// The blend region must cover the whole rotated shape. So when Angle is non-zero,
				// the rectangle is turned into four rotated corners and their bounding rectangle
				// is blended.
				if (Transparency != 0)
				{
{
						TRect R;
						if (Angle != 0)
						{
							TPoint[] P = new TPoint[ 4];
							TeeProcs.Units.TeeProcs.RectToFourPoints(Rect, Angle, ref P);
							R = TeCanvas.Units.TeCanvas.RectFromPolygon(P, 4);
						}
						else
							R = Rect;
						B = Panel.Canvas.BeginBlending(R, Transparency);
					}
					;
				}
				else
					B = null;
				
				// A shadow is drawn only when it exists, is visible, has a non-zero size and the
				// shape's brush is not clear.
				if ((FShadow != null) && FShadow.Visible && (FShadow.Size != 0) && (FBrush.Style != TBrushStyle.bsClear))
					DrawShadow(this, ref State, Rect);
				
				// Background picture ?
				
				if ((FPicture != null) && (FPicture.Graphic != null))
				{
{
						
						// Clip to shape ellipse or rect
						
						if (ShapeStyle == TChartObjectShapeStyle.fosEllipse)
							Panel.Canvas.ClipEllipse(Rect, false);
						else if (ShapeStyle == TChartObjectShapeStyle.fosRoundRectangle)
							Panel.Canvas.ClipRectangle(Rect, RoundSize);
						
						// Draw picture first
						
						FPicture.Draw(Panel as TCustomTeePanelExtended, Rect, 0);
						
						// Undoes the clipping set above for ellipse and round-rectangle styles.
						// The rectangle style was never clipped.
						if ((ShapeStyle == TChartObjectShapeStyle.fosEllipse) || (ShapeStyle == TChartObjectShapeStyle.fosRoundRectangle))
							Panel.Canvas.UnClipRectangle();
						
						// Do not fill with solid color after picture...
						
						Panel.Canvas.Brush.Style = TBrushStyle.bsClear;
					}
					;
				}
				else
				
				// Gradient ?
				
				if ((FGradient != null) && FGradient.Visible)
					DrawGradient(this, ref State);
				else
					Panel.Canvas.AssignBrush(this.Brush, this.Color, this.Brush.Color);
				
				// Reassigns the pen after the shadow, because DrawShadow may have cleared the
				// canvas pen style.
				Panel.Canvas.AssignVisiblePenColor(this.Pen, this.Pen.Color);
				
				// By this point the brush is either clear (after a picture or gradient) or the
				// shape's fill. So DrawShape fills only in the plain case and otherwise draws just
				// the outline.
				DrawShape(this, ref State, Rect);
				
				// Bevels are drawn only for unrotated shapes.
				if (Angle == 0)
					TeeProcs.Units.TeeProcs.DrawBevel(Panel.Canvas, this.FBevel, ref Rect, (int) this.BevelWidth, 0);
				
				if (Transparency != 0)
				{
{
						// Picture filters are applied to the blended bitmap only when no image is
						// loaded. Reading Picture here creates the picture object if it does not
						// exist yet.
						if ((Picture.Filters.Count > 0) && (Picture.Graphic == null))
							Picture.Filters.ApplyTo(B.Bitmap);
						Panel.Canvas.EndBlending(B);
					}
					;
				}
			}
			;
		}
	}
	
	/// <summary>
	/// A rotated shape is always drawn as a four-point polygon, whatever its ShapeStyle. Canvases
	/// that support full rotation draw an ellipse or, for both other styles, a plain rectangle at
	/// depth AZ. Other canvases use 2D calls, where the round rectangle is the default case.
	/// </summary>
	private static void DrawShape(TTeeCustomShape Self, ref PanelAngleState State, TRect ARect)
	{
		if (State.Angle != 0)
		{
			TPoint[] P = new TPoint[ 4];
			TeeProcs.Units.TeeProcs.RectToFourPoints(ARect, State.Angle, ref P);
			State.Panel.Canvas.PolygonWithZ(P, State.AZ);
		}
		else
		{
			TeCanvas.TCanvas3D C = State.Panel.Canvas;
			if (C.SupportsFullRotation)
			{
				if (Self.FShapeStyle == TChartObjectShapeStyle.fosEllipse)
					C.EllipseWithZ(ARect, State.AZ);
				else
					C.RectangleWithZ(ARect, State.AZ);
			}
			else
			{
				switch (Self.FShapeStyle)
				{
					case TChartObjectShapeStyle.fosRectangle:
						C.Rectangle(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom);
						break;
					case TChartObjectShapeStyle.fosEllipse:
						C.Ellipse(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom);
						break;
					default:
						C.RoundRect(ARect.Left, ARect.Top, ARect.Right, ARect.Bottom, Self.RoundSize, Self.RoundSize);
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// R arrives by value, so replacing it with the rotated bounding rectangle does not affect the
	/// caller.
	/// </summary>
	private static void DrawShadow(TTeeCustomShape Self, ref PanelAngleState State, TRect R)
	{
		if (State.Angle != 0)
		{
			TPoint[] P = new TPoint[ 4];
			TeeProcs.Units.TeeProcs.RectToFourPoints(R, State.Angle, ref P);
			R = TeCanvas.Units.TeCanvas.RectFromPolygon(P, 4);
		}
		
		// Ellipses use the shadow's ellipse routine. Other styles pass a corner radius: 0 for a
		// rectangle and RoundSize for a round rectangle.
		if (Self.FShapeStyle == TChartObjectShapeStyle.fosEllipse)
			Self.FShadow.DrawEllipse(State.Panel.Canvas, R, State.AZ);
		else
		{
			int Round;
			if (Self.FShapeStyle == TChartObjectShapeStyle.fosRectangle)
				Round = 0;
			else
				Round = Self.RoundSize;
			
			// Canvases without full rotation get the shadow drawn on the front plane, between
			// FrontPlaneBegin and FrontPlaneEnd.
			if (State.Panel.Canvas.SupportsFullRotation)
				Self.FShadow.Draw(State.Panel.Canvas, R, State.AZ, Round);
			else
			{
				State.Panel.Canvas.FrontPlaneBegin();
				Self.FShadow.Draw(State.Panel.Canvas, R, State.AZ, Round);
				State.Panel.Canvas.FrontPlaneEnd();
			}
		}
		
		// When the shape itself is translucent, a solid copy of the shape in the shadow colour is
		// also painted, offset by the shadow size. The pen width is added to the offset when the
		// pen is visible and either offset is positive. For example, sizes 3 and 3 with a visible
		// 1-pixel pen move Rect (10,10,50,30) to (14,14,54,34).
		if (Self.Transparency != 0)
		{
			int H = Self.FShadow.HorizSize;
			int V = Self.FShadow.VertSize;
			if ((System.Math.Max(H, V) > 0) && Self.Pen.Visible)
			{
				H += Self.Pen.Width;
				V += Self.Pen.Width;
			}
			
			TeCanvas.TCanvas3D C = State.Panel.Canvas;
			C.Pen.Style = TPenStyle.psClear;
			C.Brush.Style = TBrushStyle.bsSolid;
			C.Brush.Color = Self.FShadow.Color;
			
			TRect ShadowRect = new TRect();
			ShadowRect.Left = State.Rect.Left + H;
			ShadowRect.Top = State.Rect.Top + V;
			ShadowRect.Right = State.Rect.Right + H;
			ShadowRect.Bottom = State.Rect.Bottom + V;
			
			TeCanvas.TTeeBlend Blend;
			if (Self.FShadow.Transparency != 0)
				Blend = State.Panel.Canvas.BeginBlending(ShadowRect, Self.FShadow.Transparency);
			else
				Blend = null;
			
			// Reuses State, so the offset copy follows the same angle and Z as the shape. The
			// offset is taken from State.Rect, not from the rotated bounding rectangle R.
			DrawShape(Self, ref State, ShadowRect);
			
			if (Self.FShadow.Transparency != 0)
				State.Panel.Canvas.EndBlending(Blend);
		}
	}
	
	/// <summary>
	/// Fills the shape area with the gradient. A rotated shape uses its four rotated corners, at
	/// depth AZ when the canvas supports full rotation.
	/// </summary>
	private static void DrawGradient(TTeeCustomShape Self, ref PanelAngleState State)
	{
		if (State.Angle != 0)
		{
			TPoint[] P = new TPoint[ 4];
			TeeProcs.Units.TeeProcs.RectToFourPoints(State.Rect, State.Angle, ref P);
			if (State.Panel.Canvas.SupportsFullRotation)
				Self.FGradient.Draw(State.Panel.Canvas, ref P, State.AZ);
			else
				Self.FGradient.Draw((TeCanvas.TTeeCanvas) State.Panel.Canvas, ref P);
		}
		else if (State.Panel.Canvas.SupportsFullRotation)
		{
			// GradientZ is set only for this one call and then reset to 0, so later gradient draws
			// on the same canvas start at depth 0.
			State.Panel.Canvas.GradientZ = State.AZ;
			Self.FGradient.Draw((TeCanvas.TTeeCanvas) State.Panel.Canvas, State.Rect, 0);
			State.Panel.Canvas.GradientZ = 0;
		}
		else
		{
			// Only the round-rectangle style passes a corner radius. Ellipse and rectangle both
			// pass 0.
			int Round;
			if (Self.FShapeStyle == TChartObjectShapeStyle.fosRoundRectangle)
				Round = Self.RoundSize;
			else
				Round = 0;
			Self.FGradient.Draw((TeCanvas.TTeeCanvas) State.Panel.Canvas, State.Rect, Round);
		}
		
		// Clears the brush so that the later DrawShape does not fill over the gradient.
		State.Panel.Canvas.Brush.Style = TBrushStyle.bsClear;
	}
	
	/// <summary>
	/// ShadowColor and ShadowSize are non-browsable shortcuts that read and write the Shadow
	/// object's Color and Size.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public TColor ShadowColor
	{
		get
		{
			return GetShadowColor();
		}
		set
		{
			SetShadowColor(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public int ShadowSize
	{
		get
		{
			return GetShadowSize();
		}
		set
		{
			SetShadowSize(value);
		}
	}
	
	/// <summary>
	/// Height and Width are derived from ShapeBounds, with inclusive bounds, and are not stored
	/// separately.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public int Height
	{
		get
		{
			return GetHeight();
		}
		set
		{
			SetHeight(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public int Width
	{
		get
		{
			return GetWidth();
		}
		set
		{
			SetWidth(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TBevelCut Bevel
	{
		get
		{
			return FBevel;
		}
		set
		{
			SetBevel(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TBevelWidth BevelWidth
	{
		get
		{
			return FBevelWidth;
		}
		set
		{
			SetBevelWidth(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TColor Color
	{
		get
		{
			return FColor;
		}
		set
		{
			SetColor(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TeCanvas.TTeeFont Font
	{
		get
		{
			return FFont;
		}
		set
		{
			SetFont(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TeCanvas.TTeeGradient Gradient
	{
		get
		{
			return GetGradient();
		}
		set
		{
			SetGradient(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TBackImage Picture
	{
		get
		{
			return GetPicture();
		}
		set
		{
			SetPicture(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public int RoundSize
	{
		get
		{
			return FRoundSize;
		}
		set
		{
			SetRoundSize(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TeCanvas.TTeeShadow Shadow
	{
		get
		{
			return FShadow;
		}
		set
		{
			SetShadow(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TChartObjectShapeStyle ShapeStyle
	{
		get
		{
			return FShapeStyle;
		}
		set
		{
			SetShapeStyle(value);
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	public TTextFormat TextFormat
	{
		get
		{
			return FTextFormat;
		}
		set
		{
			SetTextFormat(value);
		}
	}
	
	/// <summary>
	/// Public in both classes. Setting it to true makes DrawRectRotated skip all painting.
	/// </summary>
	public bool Transparent
	{
		get
		{
			return FTransparent;
		}
		set
		{
			this.SetTransparent(value);
		}
	}
	
	
	/// <summary>
	/// Streaming uses this to decide whether Transparent is written, by delegating to
	/// IsTranspStored.
	/// </summary>
	public bool stored_Transparent()
	{
		return this.IsTranspStored();
	}
	
	/// <summary>
	/// Forces the TeeProcs unit's class constructor to run before this type is used.
	/// </summary>
	static TTeeCustomShape()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
	}
	
	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class TTeeCustomShapeFactory : TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass
	{
		/// <summary>
		/// Describes TTeeCustomShape to the metaclass system, with the base shape-brush-pen
		/// metaclass recorded as its parent.
		/// </summary>
		public TTeeCustomShapeFactory() : base()
		{
			FInstanceTypeHandle = typeof(TTeeCustomShape).TypeHandle;
			FClassParent = TTeeCustomShapeBrushPen.ShapeBrushPenMetaClass.cbi;
		}
		
		/// <summary>
		/// Creates one factory instance for this class and forces the TTeeCustomShape class
		/// constructor to run.
		/// </summary>
		static TTeeCustomShapeFactory()
		{
			cbj = new TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeCustomShape).TypeHandle);
		}
		
		/// <summary>
		/// Uses the owner constructor, so the created shape is fully initialized and attached to
		/// AOwner.
		/// </summary>
		public override object CreateShape(TCustomTeePanel AOwner)
		{
			return new TTeeCustomShape(AOwner);
		}
		
		
		/// <summary>
		/// Uses the parameterless constructor, so the returned shape has no owner and no shadow or
		/// font objects.
		/// </summary>
		public virtual object CreateInstance()
		{
			return new TTeeCustomShape();
		}
		
		
	}
}
	
	
	/// <summary>
	/// Encapsulates a Shape object inside a
	/// chart.
	/// </summary>
[Borland.Delphi.TUnitName("TeeProcs")]
public partial class TTeeShape : TTeeCustomShape
{
	/// <summary>
	/// Public but still hidden from the browser, unlike the properties below, which are republished
	/// as browsable.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public new TeCanvas.TTeeTransparency Transparency
	{
		get
		{
			return base.Transparency;
		}
		set
		{
			base.Transparency = value;
		}
	}
	
	
	/// <summary>
	/// The DefaultValue attributes on BevelWidth (2) and RoundSize (16) match the values the owner
	/// constructor assigns.
	/// </summary>
	[System.ComponentModel.DefaultValue((short)0)]
	[System.ComponentModel.Browsable(true)]
	public new TBevelCut Bevel
	{
		get
		{
			return base.Bevel;
		}
		set
		{
			base.Bevel = value;
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(2)]
	public new TBevelWidth BevelWidth
	{
		get
		{
			return base.BevelWidth;
		}
		set
		{
			base.BevelWidth = value;
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(16777215)]
	public new TColor Color
	{
		get
		{
			return base.Color;
		}
		set
		{
			base.Color = value;
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	public new TeCanvas.TTeeFont Font
	{
		get
		{
			return base.Font;
		}
		set
		{
			base.Font = value;
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	public new TeCanvas.TTeeGradient Gradient
	{
		get
		{
			return base.Gradient;
		}
		set
		{
			base.Gradient = value;
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	public new TBackImage Picture
	{
		get
		{
			return base.Picture;
		}
		set
		{
			base.Picture = value;
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(16)]
	public new int RoundSize
	{
		get
		{
			return base.RoundSize;
		}
		set
		{
			base.RoundSize = value;
		}
	}
	
	[System.ComponentModel.Browsable(true)]
	public new TeCanvas.TTeeShadow Shadow
	{
		get
		{
			return base.Shadow;
		}
		set
		{
			base.Shadow = value;
		}
	}
	
	[System.ComponentModel.DefaultValue((short)0)]
	[System.ComponentModel.Browsable(true)]
	public new TChartObjectShapeStyle ShapeStyle
	{
		get
		{
			return base.ShapeStyle;
		}
		set
		{
			base.ShapeStyle = value;
		}
	}
	
	public new bool Transparent
	{
		get
		{
			return base.Transparent;
		}
		set
		{
			base.Transparent = value;
		}
	}
	
	
	public new bool stored_Transparent()
	{
		return base.stored_Transparent();
	}
	
	/// <summary>
	/// Republishes the inherited Visible property as browsable, without changing how it behaves.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public new bool Visible
	{
		get
		{
			return base.Visible;
		}
		set
		{
			base.Visible = value;
		}
	}
	
	static TTeeShape()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
	}
	
	/// <summary>
	/// Adds no state of its own. All defaults come from the TTeeCustomShape owner constructor.
	/// </summary>
	public TTeeShape(TCustomTeePanel AOwner) : base(AOwner)
	{
	}
	
	public TTeeShape()
	{
	}
	
	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public partial class TTeeShapeFactory : TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory
	{
		/// <summary>
		/// Records TTeeShape as the type it creates, with the TTeeCustomShapeFactory instance held
		/// in cbj as its parent metaclass.
		/// </summary>
		public TTeeShapeFactory() : base()
		{
			FInstanceTypeHandle = typeof(TTeeShape).TypeHandle;
			FClassParent = TeeProcs.TTeeCustomShape.TTeeCustomShapeFactory.cbj;
		}
		
		/// <summary>
		/// Creates one factory instance for TTeeShape and forces the TTeeShape class constructor to
		/// run.
		/// </summary>
		static TTeeShapeFactory()
		{
			cbk = new TeeProcs.TTeeShape.TTeeShapeFactory();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTeeShape).TypeHandle);
		}
		
		public override object CreateShape(TCustomTeePanel AOwner)
		{
			return new TTeeShape(AOwner);
		}
		
		
		public virtual object CreateInstance()
		{
			return new TTeeShape();
		}
		
		
	}
}

}

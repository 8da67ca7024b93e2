/*
 * Draws a text bubble, with an optional callout, on a chart when the chart reports its after-draw
 * event, and reacts to clicks, double-clicks and mouse moves over that bubble. Most properties
 * forward to the owned text shape, which holds text, font, size, position and margins. The tool
 * itself keeps the preset position, the position units, the callout and the event handlers.
 * Drawing, hit-testing and the Bounds property all recompute the bubble rectangle through the
 * GetTextBounds overloads, so it reflects the current text and font at call time. A nested factory
 * creates the tool and supplies its editor name and descriptions.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TeCanvas.Units;
using TeCanvas;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using TeeProCo.Units;
using TeEngine;
using TeeProcs;

namespace TeeTools
{
	[Borland.Delphi.TUnitNameAttribute("TeeTools")]
	public partial class TAnnotationTool : TTeeCustomTool
	{
		internal bool GetAutoSize()
		{
			bool Result = default(bool);
			Result = Shape.AutoSize;
			return Result;
		}
		/// <summary>
		/// Recomputes the bubble rectangle on every call rather than reading stored bounds, and
		/// discards the line count and text origin.
		/// </summary>
		internal TRect GetBounds()
		{
			TRect Result = default(TRect);
			int NumLines = 0;
			int x = 0;
			int y = 0;
			Result = GetTextBounds(out NumLines, out x, out y);
			return Result;
		}
		internal bool GetClipText()
		{
			bool Result = default(bool);
			Result = Shape.ClipText;
			return Result;
		}
		internal TCursor GetCursor()
		{
			TCursor Result = default(TCursor);
			Result = Shape.Cursor;
			return Result;
		}
		internal int GetHeight()
		{
			int Result = 0;
			Result = Shape.Height;
			return Result;
		}
		internal int GetLeft()
		{
			int Result = 0;
			Result = Shape.Left;
			return Result;
		}
		internal TAlignment GetTextAlign()
		{
			TAlignment Result = default(TAlignment);
			Result = Shape.TextAlignment;
			return Result;
		}
		internal int GetTop()
		{
			int Result = 0;
			Result = Shape.Top;
			return Result;
		}
		internal int GetWidth()
		{
			int Result = 0;
			Result = Shape.Width;
			return Result;
		}
		/// <summary>
		/// Backs stored_Width and stored_Height, so an explicit size is persisted only while
		/// auto-size is off.
		/// </summary>
		internal bool IsNotAutoSize()
		{
			bool Result = default(bool);
			Result = !AutoSize;
			return Result;
		}
		/// <summary>
		/// Defers to the base repaint when the tool has a chart, otherwise invalidates the shape's
		/// chart, and does nothing when neither has one.
		/// </summary>
		internal void Repaint()
		{
			if (ParentChart != null)
			{
				base.Repaint();
			}
			else
			{
				TTeeCustomShapeBrushPen tmp = Shape;
				if (tmp.ParentChart != null)
				{
					tmp.ParentChart.Invalidate();
				}
			}
		}
		internal void SetAutoSize([In]bool Value)
		{
			Shape.AutoSize =Value;
		}
		/// <summary>
		/// In auto-size mode GetTextBounds later rewrites the right and bottom of these bounds from
		/// the measured text, so only the position part of an assigned rectangle persists.
		/// </summary>
		internal void SetBounds([In]TRect Value)
		{
			Shape.ShapeBounds =Value;
			Repaint();
		}
		internal void SetCallout([In]TAnnotationCallout Value)
		{
			FCallout.Assign(Value);
		}
		internal void SetClipText([In]bool Value)
		{
			Shape.ClipText =Value;
		}
		internal void SetCursor([In]TCursor Value)
		{
			Shape.Cursor =Value;
		}
		/// <summary>
		/// Turns auto-size off first so GetTextBounds uses this height instead of the measured
		/// text; an unchanged value causes no repaint.
		/// </summary>
		internal void SetHeight([In]int Value)
		{
			if (Height !=Value)
			{
				AutoSize = false;
				Shape.Height =Value;
				Repaint();
			}
		}
		/// <summary>
		/// Width is read before Left moves and written back afterwards, so the shape keeps its
		/// width; unlike SetWidth this does not repaint.
		/// </summary>
		internal void SetLeft([In]int Value)
		{
			int w;
			w = Shape.Width;
			Shape.Left =Value;
			Shape.Width =w;
		}
		/// <summary>
		/// Choosing a preset clears CustomPosition, so GetTextBounds places the bubble through its
		/// position switch instead of the shape's Left and Top.
		/// </summary>
		internal void SetPosition([In]TAnnotationPosition Value)
		{
			if (FPosition !=Value)
			{
				FPosition =Value;
				Shape.CustomPosition = false;
				Repaint();
			}
		}
		internal void SetPositionUnits([In]TTeeUnits Value)
		{
			if (FPositionUnits !=Value)
			{
				FPositionUnits =Value;
				Repaint();
			}
		}
		internal void SetShape([In]TTextShape Value)
		{
			FShape.Assign(Value);
		}
		internal void SetTextAlign([In]TAlignment Value)
		{
			Shape.TextAlignment =Value;
		}
		internal void SetTop([In]int Value)
		{
			int h;
			h = Shape.Height;
			Shape.Top =Value;
			Shape.Height =h;
		}
		internal void SetWidth([In]int Value)
		{
			if (Width !=Value)
			{
				AutoSize = false;
				Shape.Width =Value;
				Repaint();
			}
		}
		/// <summary>
		/// Horizontal offset passed to Shape.DrawText; zero here, and descendants may override it.
		/// </summary>
		protected internal virtual int GetXOffset()
		{
			int Result = 0;
			Result = 0;
			return Result;
		}
		/// <summary>
		/// Both draw handlers fire only inside the after-draw phase, bracketing the bubble's own
		/// drawing rather than the chart's.
		/// </summary>
		protected internal override void ChartEvent(TChartToolEvent AEvent)
		{
			base.ChartEvent(AEvent);
			if (AEvent == TChartToolEvent.cteAfterDraw)
			{
				if (FOnBeforeDraw != null)
				{
					FOnBeforeDraw(this);
				}
				DrawText();
				if (FOnAfterDraw != null)
				{
					FOnAfterDraw(this);
				}
			}
		}
		/// <summary>
		/// Click and double-click each run their own hit test, so a double-click press with both
		/// handlers assigned fires OnClick and then OnDblClick.
		/// </summary>
		protected internal override void ChartMouseEvent(TChartMouseEvent AEvent, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (AEvent == TChartMouseEvent.cmeDown)
			{
				if ( ((FOnClick != null) && Clicked(X, Y)) )
				{
					FOnClick(this, Button, Shift, X, Y);
				}
				if ( ((Shift & TShiftState.ssDouble) != 0) && ( (FOnDblClick != null) && Clicked(X, Y)) )
				{
					FOnDblClick(this, Button, Shift, X, Y);
				}
			}
			else if (AEvent == TChartMouseEvent.cmeMove)
			{
				if ((Shape.Cursor != TCursor.crDefault) && Clicked(X, Y))
				{
					ParentChart.Cursor = Shape.FCursor;
					ParentChart.CancelMouse = true;
				}
			}
		}
		/// <summary>
		/// Text is copied from GetText into the shape first, so an override of GetText controls
		/// what is drawn and measured.
		/// </summary>
		protected internal virtual void DrawText()
		{
			int x = 0;
			int y = 0;
			int NumLines = 0;
			TPoint TailCenter;
			TRect BubbleBounds;
			TAnnotationCallout Ca;
			Shape.Text = GetText();
			Ca = Callout;
			BubbleBounds = GetTextBounds(out NumLines, out x, out y);
			Shape.DrawText(ParentChart, BubbleBounds, GetXOffset(), NumLines);
			// The tail is drawn when either the callout or only its arrow is visible.
			if ((Ca.Visible) || (Ca.Arrow.Visible))
			{
				TPoint TailPoint;
				TPoint Origin;
				x = Ca.XPosition;
				y = Ca.YPosition;
				TailPoint = new TPoint(x, y);
				// CloserPoint picks the tail's anchor on the bubble from the bubble rectangle and
				// the callout's target point.
				TailCenter = Ca.CloserPoint(BubbleBounds, TailPoint);
				if (Ca.Distance != 0)
				{
					// A non-zero Distance replaces the tail end with a point computed by
					// PointAtDistance from the anchor, the target and that distance.
					TailPoint = TeCanvas.Units.TeCanvas.PointAtDistance(TailCenter, TailPoint, Ca.Distance);
				}
				Origin = new TPoint(0, 0);
				Ca.Draw(TeCanvas.Units.TeCanvas.clTeeColor, TailPoint, Origin, TailCenter, Ca.ZPosition, false);
			}
		}
		protected internal virtual string GetText()
		{
			string Result = "";
			Result = Shape.Text;
			return Result;
		}
		protected internal virtual TRect GetTextBounds(out int NumLines, out int x, out int y)
		{
			TRect Result = default(TRect);
			Result = GetTextBounds(ParentChart, out NumLines, out x, out y);
			return Result;
		}
		/// <summary>
		/// A null panel yields zeros and the zero rectangle without touching the shape, which
		/// matters because the full overload dereferences Panel.Canvas.
		/// </summary>
		protected internal TRect GetTextBounds(TCustomAxisPanel Panel, out int NumLines, out int x, out int y)
		{
			TRect Result = default(TRect);
			if (Panel != null)
			{
				Result = GetTextBounds(Panel, Panel.ChartBounds, out NumLines, out x, out y);
			}
			else
			{
				NumLines = 0;
				x = 0;
				y = 0;
				Result = TeCanvas.Units.TeCanvas.TeeZeroRect;
			}
			return Result;
		}
		protected internal TRect GetTextBounds(TCustomAxisPanel Panel, [In]TRect ABounds, out int NumLines, out int x, out int y)
		{
			TRect Result = default(TRect);
			TTextShape s;
			int w = 0;
			int h = 0;
			TRect R;
			int HWidth = 0;
			int HHeight = 0;
			int CW = 0;
			int CH = 0;
			int mw = 0;
			int mh = 0;
			int hx = 0;
			int hpx = 0;
			int hpy = 0;
			string T;
			// The shape's font is applied before any measuring, so widths and FontHeight match the
			// drawn text.
			Panel.Canvas.AssignFont(Shape.Font);
			T = GetText();
			// Empty text is measured as one space, so the bubble keeps the height of one line.
			if (string.IsNullOrEmpty(T))
			{
				T = " ";
			}
			// The pen inset hx uses integer division: pen width 3 gives hx 2 and width 1 gives hx
			// 1, and both content sizes grow by it.
			if (Shape.CustomPosition == false || AutoSize == true)
			{
				CalcTextSize(Panel, T, out NumLines, out mw, out mh);
				if (Shape.Pen.Visible == true)
				{
					hx = ((1 + Shape.Pen.Width) / 2);
				}
				else
				{
					hx = 0;
				}
				mw += hx;
				mh += hx;
			}
			else
			{
				// A fixed-size bubble at a custom spot skips size measuring but still calls
				// MultiLineTextWidth to obtain NumLines.
				hx = 0;
				mw = 0;
				mh = 0;
				Panel.MultiLineTextWidth(T, out NumLines);
			}
			if (AutoSize == false)
			{
				mw = Shape.Width;
				mh = Shape.Height;
			}
			// Inclusive extents: Left 0 and Right 399 give CW 400.
			CW = ABounds.Right - ABounds.Left + 1;
			CH = ABounds.Bottom - ABounds.Top + 1;
			// Margins are computed from the content size and font height before HorizSize and
			// VertSize are read below.
			Shape.Margins.Calculate(mw, mh, Panel.Canvas.FontHeight);
			if (Shape.CustomPosition == true)
			{
				if (PositionUnits == TTeeUnits.muPixels)
				{
					x = Shape.Left;
					y = Shape.Top;
				}
				else
				{
					// Left and Top are read as percentages: Left 25 with CW 400 gives x 100.
					x = (int)(long)System.Math.Round(Shape.Left * CW * 0.01);
					y = (int)(long)System.Math.Round(Shape.Top * CH * 0.01);
				}
			}
			else
			{
				// HWidth places the right edge on ABounds.Right: Left 0, CW 400, mw 80, margins 10
				// give x 310, and 310 + 90 - 1 = 399; the other corners use a fixed 10 pixel
				// inset.
				HWidth = ABounds.Left + CW - mw - Shape.Margins.HorizSize();
				HHeight = ABounds.Top + CH - mh - Shape.Margins.VertSize();
				switch (Position)
				{
					case TAnnotationPosition.ppLeftTop :
						x = ABounds.Left + 10;
						y = ABounds.Top + 10;
						break;
					case TAnnotationPosition.ppLeftBottom :
						x = ABounds.Left + 10;
						y = HHeight;
						break;
					case TAnnotationPosition.ppRightTop :
						x = HWidth;
						y = ABounds.Top + 10;
						break;
					case TAnnotationPosition.ppRightBottom :
						x = HWidth;
						y = HHeight;
						break;
					default :
						// Centring re-measures the text alone, without pen inset or margins:
						// bounds 0 to 399 and width 100 give x (0 + 399 - 100) / 2 = 149.
						CalcTextSize(Panel, T, out NumLines, out hpx, out hpy);
						x = (ABounds.Left + ABounds.Right - hpx) / 2;
						y = (ABounds.Top + ABounds.Bottom - hpy) / 2;
						break;
				}
			}
			if (AutoSize == true)
			{
				w = mw + Shape.Margins.HorizSize();
				h = mh + Shape.Margins.VertSize();
			}
			else
			{
				w = Shape.Width;
				h = Shape.Height;
			}
			// The rectangle is inclusive, so x 310 and w 90 give Right 399.
			R = TRect.Create(x, y, x + w - 1, y + h - 1);
			// The shifted origin is returned through x and y, but every caller in this class
			// discards it or overwrites it before use.
			x += hx / 2;
			y += hx / 2;
			// Only the size is written back; ShapeBounds keeps its own Left and Top, which can
			// differ from R when a preset position is used.
			if (AutoSize == true)
			{
				s = Shape;
				s.ShapeBounds.Right = s.ShapeBounds.Left + (R.Right - R.Left);
				s.ShapeBounds.Bottom = s.ShapeBounds.Top + (R.Bottom - R.Top);
			}
			Result = R;
			return Result;
		}
		/// <summary>
		/// Propagates the chart to the shape and callout unless the component is being destroyed,
		/// and repaints only once a chart is attached.
		/// </summary>
		protected internal override void SetParentChart([In]TCustomAxisPanel Value)
		{
			base.SetParentChart(Value);
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
			{
				if (Shape != null)
				{
					Shape.ParentChart = Value;
				}
				if (Callout != null)
				{
					Callout.ParentChart = Value;
				}
				if (ParentChart != null)
				{
					Repaint();
				}
			}
		}
		protected internal void SetText([In]string Value)
		{
			Shape.Text =Value;
		}
		/// <summary>
		/// Shape and callout start with no chart and receive one through SetParentChart.
		/// </summary>
		public TAnnotationTool(Component AOwner) : base(AOwner)
		{
			FShape = new TTextShape((TCustomTeePanel)null);
			FCallout = new TAnnotationCallout(null);
			FPosition = TAnnotationPosition.ppLeftTop;
			FPositionUnits = TTeeUnits.muPixels;
		}
		/// <summary>
		/// Frees the callout, then the shape, leaving both fields null; the flag makes a second
		/// Dispose a no-op.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				object tmpCallout = FCallout;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpCallout);
				FCallout = tmpCallout as TAnnotationCallout;
				object tmpShape = FShape;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpShape);
				FShape = tmpShape as TTextShape;
				base.Dispose();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Shape and callout are copied by their own Assign rather than by reference, so source and
		/// copy never share them; other source types reach only the base Assign.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TAnnotationTool)
			{
				TAnnotationTool tmp = Source as TAnnotationTool;
				FCallout.Assign(tmp.FCallout);
				FPosition = tmp.FPosition;
				FPositionUnits = tmp.FPositionUnits;
				FShape.Assign(tmp.FShape);
			}
			base.Assign(Source);
		}
		/// <summary>
		/// Edges count as inside: with Right 399, x 399 hits and x 400 misses.
		/// </summary>
		public bool Clicked(int x, int y)
		{
			bool Result = default(bool);
			int NumLines = 0;
			int tmpX = 0;
			int tmpY = 0;
			TRect R = GetTextBounds(out NumLines, out tmpX, out tmpY);
			Result = !((x < R.Left) || (y < R.Top) || (x > R.Right) || (y > R.Bottom));
			return Result;
		}
		[Browsable(false)]
		public TRect Bounds
		{
			get { return GetBounds(); }
			set { SetBounds(value); }
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool Active
		{
			get { return base.Active; }
			set { base.Active = value; }
		}
		[DefaultValue((short)(-1))]
		[Browsable(true)]
		public bool AutoSize
		{
			get { return GetAutoSize(); }
			set { SetAutoSize(value); }
		}
		[Browsable(true)]
		public TAnnotationCallout Callout
		{
			get { return FCallout; }
			set { SetCallout(value); }
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool ClipText
		{
			get { return GetClipText(); }
			set { SetClipText(value); }
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TCursor Cursor
		{
			get { return GetCursor(); }
			set { SetCursor(value); }
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public TAnnotationPosition Position
		{
			get { return FPosition; }
			set { SetPosition(value); }
		}
		[DefaultValue((short)1)]
		[Browsable(true)]
		public TTeeUnits PositionUnits
		{
			get { return FPositionUnits; }
			set { SetPositionUnits(value); }
		}
		[Browsable(true)]
		public TTextShape Shape
		{
			get { return FShape; }
			set { SetShape(value); }
		}
		[Browsable(true)]
		public string Text
		{
			get { return GetText(); }
			set { SetText(value); }
		}
		[Browsable(true)]
		[DefaultValue((short)0)]
		public TAlignment TextAlignment
		{
			get { return GetTextAlign(); }
			set { SetTextAlign(value); }
		}
		public int Height
		{
			get { return GetHeight(); }
			set { SetHeight(value); }
		}
		/// <summary>
		/// Left and Top are never stored through these properties, while Width and Height are
		/// stored only when auto-size is off.
		/// </summary>
		public bool stored_Height()
		{
			bool Result = default(bool);
			Result = IsNotAutoSize();
			return Result;
		}
		public int Left
		{
			get { return GetLeft(); }
			set { SetLeft(value); }
		}
		public bool stored_Left()
		{
			bool Result = default(bool);
			Result = false;
			return Result;
		}
		public int Top
		{
			get { return GetTop(); }
			set { SetTop(value); }
		}
		public bool stored_Top()
		{
			bool Result = default(bool);
			Result = false;
			return Result;
		}
		public int Width
		{
			get { return GetWidth(); }
			set { SetWidth(value); }
		}
		public bool stored_Width()
		{
			bool Result = default(bool);
			Result = IsNotAutoSize();
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnAfterDraw()
		{
			TNotifyEvent Result = FOnAfterDraw;
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAfterDraw(TNotifyEvent Value)
		{
			FOnAfterDraw = Value;
		}
		/// <summary>
		/// Adding replaces any existing handler rather than combining; removing clears it only when
		/// the same delegate is passed.
		/// </summary>
		public event TNotifyEvent OnAfterDraw
		{
			add { set_OnAfterDraw(value); }
			remove
			{
				if (FOnAfterDraw == value)
				{
					set_OnAfterDraw(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnBeforeDraw()
		{
			TNotifyEvent Result = FOnBeforeDraw;
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnBeforeDraw(TNotifyEvent Value)
		{
			FOnBeforeDraw = Value;
		}
		/// <summary>
		/// Same single-handler rule as OnAfterDraw.
		/// </summary>
		public event TNotifyEvent OnBeforeDraw
		{
			add { set_OnBeforeDraw(value); }
			remove
			{
				if (FOnBeforeDraw == value)
				{
					set_OnBeforeDraw(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAnnotationClick get_OnClick()
		{
			TAnnotationClick Result = FOnClick;
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnClick(TAnnotationClick Value)
		{
			FOnClick = Value;
		}
		/// <summary>
		/// Same single-handler rule; the handler receives the button, shift state and mouse
		/// coordinates.
		/// </summary>
		public event TAnnotationClick OnClick
		{
			add { set_OnClick(value); }
			remove
			{
				if (FOnClick == value)
				{
					set_OnClick(null);
				}
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TAnnotationClick get_OnDblClick()
		{
			TAnnotationClick Result = FOnDblClick;
			return Result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnDblClick(TAnnotationClick Value)
		{
			FOnDblClick = Value;
		}
		/// <summary>
		/// Same single-handler rule; fired only when the press carries the double-click shift flag.
		/// </summary>
		public event TAnnotationClick OnDblClick
		{
			add { set_OnDblClick(value); }
			remove
			{
				if (FOnDblClick == value)
				{
					set_OnDblClick(null);
				}
			}
		}
		/// <summary>
		/// Height is the line count times the font height: 3 lines at 14 pixels give 42.
		/// </summary>
		private static void CalcTextSize(TCustomAxisPanel Panel, string AText, out int NumLines, out int AWidth, out int AHeight)
		{
			AWidth = Panel.MultiLineTextWidth(AText, out NumLines);
			AHeight = NumLines * Panel.Canvas.FontHeight;
		}
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public partial class AnnotationToolFactory : TTeeCustomTool.TeeTool
		{
			/// <summary>
			/// Creates the one shared factory instance when the type is first used.
			/// </summary>
			static AnnotationToolFactory()
			{
				instance = new AnnotationToolFactory();
			}
			/// <summary>
			/// Records the tool type that CreateInstance builds and the base tool class as its
			/// parent.
			/// </summary>
			public AnnotationToolFactory()
			{
				FInstanceTypeHandle = typeof(TAnnotationTool).TypeHandle;
				FClassParent = TTeeCustomTool.TeeTool.BaseToolClass;
			}
			/// <summary>
			/// The editor is named by a string, not by a type reference.
			/// </summary>
			protected internal override string GetEditorClass()
			{
				string Result = "";
				Result = "TAnnotationToolEdit";
				return Result;
			}
			public override System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				System.Object Result = default(System.Object);
				Result = new TAnnotationTool(AOwner);
				return Result;
			}
			public override string Description()
			{
				string Result = "";
				Result = TeeProCo.Units.TeeProCo.TeeMsg_AnnotationTool;
				return Result;
			}
			public override string LongDescription()
			{
				string Result = "";
				Result = TeeProCo.Units.TeeProCo.TeeMsg_AnnotationDesc;
				return Result;
			}
		}
	}
}

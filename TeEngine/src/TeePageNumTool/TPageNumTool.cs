/*
 * Implements a page-number annotation that shows the chart's current page and page count, with two
 * optional triangle buttons for moving between pages. GetText fills Format with Pages.Current and
 * Pages.Count(). GetTextBounds widens the annotation box on one side to make room for the buttons
 * and stores the result in Shape.ShapeBounds. LeftTriangle and RightTriangle compute the buttons
 * from whatever ShapeBounds then holds. DrawText paints each triangle with the enabled or disabled
 * gradient depending on whether a previous or next page exists, and ChartMouseEvent uses the same
 * triangles for hit-testing, page turning and the hover cursor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Vcl;
namespace TeePageNumTool
{
	[Borland.Delphi.TUnitName("TeePageNumTool")]
	public partial class TPageNumTool : TeeTools.TAnnotationTool
	{
		/// <summary>
		/// Format is persisted only when it differs, by ordinal comparison, from the default
		/// page-of-pages message; a null on either side counts as an empty string.
		/// </summary>
		internal bool IsFormatStored()
		{
			bool result = new bool();
			result = !string.Equals ( FFormat ?? string.Empty , TeeConst.Units.TeeConst.TeeMsg_PageOfPages ?? string.Empty , StringComparison.Ordinal );
			return result;
		}

		/// <summary>
		/// Writes slots 0 to 2 of Value, so the caller must supply at least three points. The tip
		/// sits 3 pixels inside the left edge at mid-height, and the base lies ButtonWidth to the
		/// right, running from 4 below the top to 4 above the bottom. Example: Left 10, Top 0,
		/// Bottom 20, ButtonWidth 12 gives (13,10), (25,4), (25,16).
		/// </summary>
		internal void LeftTriangle ( ref TPoint [ ] Value )
		{
			Int32 y1 = 0, x2 = 0, x1 = 0, y2 = 0 ;
			Borland.Vcl.TRect r = Shape.ShapeBounds;
			// Sum first, then halve; the integer division truncates odd heights.
			y1 = ((TRect)(r)).Top + ((TRect)(r)).Bottom;
			y1 /= 2;
			x2 = ((TRect)(r)).Left + 3;
			TPoint point0 = default(TPoint);
			point0.X = x2;
			point0.Y = y1;
			Value [ 0 ]  = point0;
			x1 = x2 + ButtonWidth;
			Borland.Vcl.TRect r_b = Shape.ShapeBounds;
			y2 = ((TRect)(r_b)).Top + 4;
			TPoint point1 = default(TPoint);
			point1.X = x1;
			point1.Y = y2;
			Value [ 1 ]  = point1;
			x1 = x2 + ButtonWidth;
			Borland.Vcl.TRect r_c = Shape.ShapeBounds;
			y2 = ((TRect)(r_c)).Bottom - 4;
			TPoint point2 = default(TPoint);
			point2.X = x1;
			point2.Y = y2;
			Value [ 2 ]  = point2;
		}

		/// <summary>
		/// Mirror of LeftTriangle, with the tip 4 pixels (3 + 1) inside Right and the base
		/// ButtonWidth to its left. Example: Right 100, Top 0, Bottom 20, ButtonWidth 12 gives
		/// (96,10), (84,4), (84,16).
		/// </summary>
		internal void RightTriangle ( ref TPoint [ ] Value )
		{
			Int32 y1 = 0, x2 = 0, x1 = 0, y2 = 0 ;
			Borland.Vcl.TRect r = Shape.ShapeBounds;
			y1 = ((TRect)(r)).Top + ((TRect)(r)).Bottom;
			y1 /= 2;
			x2 = ((TRect)(r)).Right - 3 - 1;
			TPoint point0 = default(TPoint);
			point0.X = x2;
			point0.Y = y1;
			Value [ 0 ]  = point0;
			x1 = x2 - ButtonWidth;
			Borland.Vcl.TRect r_b = Shape.ShapeBounds;
			y2 = ((TRect)(r_b)).Top + 4;
			TPoint point1 = default(TPoint);
			point1.X = x1;
			point1.Y = y2;
			Value [ 1 ]  = point1;
			x1 = x2 - ButtonWidth;
			Borland.Vcl.TRect r_c = Shape.ShapeBounds;
			y2 = ((TRect)(r_c)).Bottom - 4;
			TPoint point2 = default(TPoint);
			point2.X = x1;
			point2.Y = y2;
			Value [ 2 ]  = point2;
		}

		/// <summary>
		/// Repaints only when the flag actually changes.
		/// </summary>
		internal void SetButtons ( bool Value )
		{
			TeEngine.TCustomChartElement element = default(TeEngine.TCustomChartElement);
			element = this;
			if ( this.FButtons != Value )
			{
				this.FButtons = Value;
				element.Repaint();
			}
		}

		internal void SetButtonWidth ( Int32 Value )
		{
			this.SetIntegerProperty ( ref FButtonWidth , Value );
		}

		/// <summary>
		/// Calls Assign on the existing gradient rather than replacing the field, so
		/// FDisabledButton keeps the instance made in the constructor; the two setters below work
		/// the same way.
		/// </summary>
		internal void SetDisabledButton ( [In] TeCanvas.TTeeGradient Value )
		{
			FDisabledButton.Assign ( Value );
		}

		internal void SetEnabledButton ( [In] TeCanvas.TTeeGradient Value )
		{
			this.FEnabledButton.Assign ( Value );
		}

		internal void SetFormat ( [In] string Value )
		{
			SetStringProperty ( ref FFormat , Value );
		}

		internal void SetButtonPen ( [In] TeCanvas.TChartPen Value )
		{
			FButtonPen.Assign ( (System.MarshalByRefObject) Value );
		}

		/// <summary>
		/// Handles the buttons only while ShowButtons is on; whatever is not consumed here falls
		/// through to the annotation tool's own handling at the end.
		/// </summary>
		protected internal override void ChartMouseEvent ( TeEngine.TChartMouseEvent AEvent , TMouseButton Button , TShiftState Shift , Int32 X , Int32 Y )
		{
			// Cursor value applied while the mouse hovers over an active button.
			const Int16 crHandPoint = -21;
			TPoint [ ] tr = new TPoint[3];
			TPoint [ ] r = new TPoint[3];
			if ( FButtons )
			{
				TPoint mp = default(TPoint);
				mp.X = X;
				mp.Y = Y;
				// A left click inside either triangle turns the page and returns, so the base
				// handler never sees that click. Clicks are not checked against page limits here,
				// so PreviousPage and NextPage are called even on the first or last page.
				if ( AEvent == TeEngine.TChartMouseEvent.cmeDown && Button == TMouseButton.mbLeft )
				{
					LeftTriangle ( ref tr );
					if ( TeeProcs.Units.TeeProcs.PointInPolygon ( mp , tr ) )
					{
						ParentChart.Pages.PreviousPage();
						return;
					}
					RightTriangle ( ref r );
					if ( TeeProcs.Units.TeeProcs.PointInPolygon ( mp , r ) )
					{
						ParentChart.Pages.NextPage();
						return;
					}
				}
				else if ( AEvent == TeEngine.TChartMouseEvent.cmeMove )
				{
					// On move, the hand cursor appears only over a button that can act: the left
					// one when Current > 1, the right one when Current < Count(). In that case
					// CancelMouse is set and the base handler is skipped.
					LeftTriangle ( ref tr );
					RightTriangle ( ref r );
					if ( ( ParentChart.Pages.Current > 1 && TeeProcs.Units.TeeProcs.PointInPolygon ( mp , tr ) ) || ( ParentChart.Pages.Current < ParentChart.Pages.Count() && TeeProcs.Units.TeeProcs.PointInPolygon ( mp , r ) ) )
					{
						((TControl) ParentChart).Cursor = (TCursor) crHandPoint;
						ParentChart.CancelMouse = true;
						return;
					}
				}
			}
			// Reached when the buttons are off, when the event is neither a left-button press nor
			// a move, or when no triangle is hit.
			base.ChartMouseEvent ( AEvent , Button , Shift , X , Y );
		}

		protected internal override void DrawText()
		{
			TeCanvas.TCanvas3D canvas = default(TeCanvas.TCanvas3D);
			TPen pen = default(TPen);
			TPoint [ ] tl = new TPoint[3];
			TPoint [ ] r = new TPoint[3];
			// The annotation text is drawn first and the triangles after it.
			base.DrawText();
			if ( this.FButtons )
			{
				canvas = this.ParentChart.Canvas;
				pen = ButtonPen;
				// Sets the canvas pen from ButtonPen before either triangle is filled.
				canvas.AssignVisiblePenColor ( (Borland.Vcl.TPen) pen , pen.Color );
				LeftTriangle ( ref tl );
				// The left button gets the EnabledButton gradient only when a previous page
				// exists; on page 1 it gets DisabledButton.
				if ( ParentChart.Pages.Current > 1 )
				{
					canvas.PolygonGradient ( (Borland.Vcl.TPoint []) tl , EnabledButton );
				}
				else
				{
					canvas.PolygonGradient ( (Borland.Vcl.TPoint []) tl , DisabledButton );
				}
				RightTriangle ( ref r );
				// The right button is enabled only while Current < Count().
				if ( ParentChart.Pages.Current < ParentChart.Pages.Count() )
				{
					canvas.PolygonGradient ( (Borland.Vcl.TPoint []) r , EnabledButton );
				}
				else
				{
					canvas.PolygonGradient ( (Borland.Vcl.TPoint []) r , DisabledButton );
				}
			}
		}

		/// <summary>
		/// Passes the current page first and the page count second, so Format's placeholders must
		/// follow that order. Example: "%d of %d" on page 2 of 5 gives "2 of 5".
		/// </summary>
		protected internal override string GetText()
		{
			string result = default(string);
			TeEngine.TChartPage pages = default(TeEngine.TChartPage);
			pages = ((object) this.ParentChart as Chart.TCustomChart).Pages;
			result = Borland.Vcl.Units.SysUtils.Format ( this.Format , new object[2] {(object) pages.Current, (object) pages.Count()} );
			return result;
		}

		/// <summary>
		/// With AutoSize and buttons both on, the box grows by 2 * ButtonWidth + 8 (32 at the
		/// default 12). It grows on the right when the annotation is custom-positioned or anchored
		/// left, and on the left otherwise.
		/// </summary>
		protected internal override Borland.Vcl.TRect GetTextBounds ( out Int32 NumLines , out Int32 x , out Int32 y )
		{
			Borland.Vcl.TRect result = new Borland.Vcl.TRect();
			result = base.GetTextBounds ( out NumLines , out x , out y );
			if ( AutoSize && FButtons )
			{
				if ( ( Shape . CustomPosition || this.Position == TeeTools.TAnnotationPosition.ppLeftTop || this.Position == TeeTools.TAnnotationPosition.ppLeftBottom ) )
				{
					result . Right += ( 2 * ButtonWidth + 8 );
				}
				else
				{
					result . Left -= ( 2 * ButtonWidth + 8 );
				}
			}
			// x is recomputed through GetXOffset so the text moves clear of the buttons, and the
			// final box is stored in ShapeBounds for the triangle methods to read.
			x = GetXOffset();
			Shape.ShapeBounds = result;
			return result;
		}

		/// <summary>
		/// With buttons on, left-justified text moves right and right-justified text moves left by
		/// ButtonWidth + 4 (16 at the default width); centered text keeps the base offset. Both
		/// branches give these results.
		/// </summary>
		protected internal override Int32 GetXOffset()
		{
			Int32 result = 0;
			result = base.GetXOffset();
			if ( FButtons )
			{
				if ( ( Shape . CustomPosition || this.Position == TeeTools.TAnnotationPosition.ppLeftTop || this.Position == TeeTools.TAnnotationPosition.ppLeftBottom ) )
				{
					switch ( this.TextAlignment )
					{
						case TAlignment.taRightJustify:
							result -= ( ( ButtonWidth + 2 ) + 2 );
							break;
						case TAlignment.taCenter:
							break;
						default:
							result += ( ( ButtonWidth + 2 ) + 2 );
							break;
					}
				}
				else
				{
					switch ( this.TextAlignment )
					{
						case TAlignment.taLeftJustify:
							result += ( ( ButtonWidth + 2 ) + 2 );
							break;
						case TAlignment.taCenter:
							break;
						default:
							result -= ( ( ButtonWidth + 2 ) + 2 );
							break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Defaults are the page-of-pages format and 12-pixel buttons that are shown, with an
		/// enabled gradient from black to silver and a disabled one from white to silver. Both
		/// gradients are built with CanvasChanged as their change handler.
		/// </summary>
		public TPageNumTool ( System.ComponentModel.Component AOwner ) : base(AOwner)
		{
			FFormat = TeeConst.Units.TeeConst.TeeMsg_PageOfPages;
			FButtonWidth = 12;
			FButtons = true;
			FDisabledButton = new TeCanvas.TTeeGradient(CanvasChanged);
			FDisabledButton.Visible = true;
			FDisabledButton.StartColor = TColor.clWhite;
			FDisabledButton.EndColor = TColor.clSilver;
			FEnabledButton = new TeCanvas.TTeeGradient(CanvasChanged);
			FEnabledButton.Visible = true;
			FEnabledButton.StartColor = TColor.clBlack;
			FEnabledButton.EndColor = TColor.clSilver;
			FButtonPen = (TeCanvas.TChartPen) (CreateChartPen());
		}

		/// <summary>
		/// Frees the button pen and both gradients exactly once, guarded by Disposed_.
		/// </summary>
		public override void Dispose()
		{
			if ( !Disposed_ )
			{
				FButtonPen.Free();
				FEnabledButton.Free();
				FDisabledButton.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Copies the button settings from another page-number tool before the base copies the
		/// annotation settings. FButtonWidth and FButtons are written directly, so no repaint is
		/// requested for them.
		/// </summary>
		public override void Assign ( System.MarshalByRefObject Source )
		{
			if ( (Object)Source is TPageNumTool )
			{
				TPageNumTool o = (TPageNumTool) Source;
				this.FButtonWidth = o.FButtonWidth;
				ButtonPen = o.ButtonPen;
				this.EnabledButton = o.EnabledButton;
				this.DisabledButton = o.DisabledButton;
				Format = o.Format;
				this.FButtons = o.FButtons;
			}
			base.Assign ( Source );
		}

		[Browsable(true)]
		public TeCanvas.TChartPen ButtonPen { get {
			TeCanvas.TChartPen result_local = default(TeCanvas.TChartPen);
			result_local = FButtonPen;
			return result_local;
		} [param: In]
		set {
			
			SetButtonPen ( value );
		} }

		/// <summary>
		/// The default of 12 matches the width set in the constructor.
		/// </summary>
		[Browsable(true), DefaultValue ( ( Int32 ) ( 12 ) )]
		public Int32 ButtonWidth { get {
			Int32 result_local = default(Int32);
			result_local = FButtonWidth;
			return result_local;
		} set {
			
			SetButtonWidth ( value );
		} }

		[Browsable(true)]
		public TeCanvas.TTeeGradient DisabledButton { get {
			TeCanvas.TTeeGradient result_local = default(TeCanvas.TTeeGradient);
			result_local = FDisabledButton;
			return result_local;
		} [param: In]
		set {
			
			SetDisabledButton ( value );
		} }

		[Browsable(true)]
		public TeCanvas.TTeeGradient EnabledButton { get {
			TeCanvas.TTeeGradient result_local = default(TeCanvas.TTeeGradient);
			result_local = FEnabledButton;
			return result_local;
		} [param: In]
		set {
			
			SetEnabledButton ( value );
		} }

		[System.Runtime.CompilerServices.SpecialName]
		public string get_Format()
		{
			string result = default(string);
			result = FFormat;
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Format ( [In] string Value )
		{
			SetFormat ( Value );
		}

		/// <summary>
		/// Persistence check for Format, delegated to IsFormatStored.
		/// </summary>
		public bool stored_Format()
		{
			bool result = new bool();
			result = ( bool ) IsFormatStored();
			return result;
		}

		[Browsable(true), DefaultValue ( ( Int16 ) ( -1 ) )]
		public bool ShowButtons { get {
			bool result_local = default(bool);
			result_local = FButtons;
			return result_local;
		} set {
			
			SetButtons ( value );
		} }

		[CLSCompliant(false), ComVisible(false)]
		public partial class PageNumToolFactory : TeeTools.TAnnotationTool.AnnotationToolFactory
		{
			public PageNumToolFactory()
			{
				FInstanceTypeHandle = typeof ( TPageNumTool ) . TypeHandle;
				// Binds this factory to TPageNumTool and makes the annotation tool factory
				// instance cnr its parent.
				FClassParent = TeeTools.TAnnotationTool.AnnotationToolFactory.cnr;
			}

			static PageNumToolFactory()
			{
				cpp = new PageNumToolFactory ( ) ;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor ( typeof ( TPageNumTool ) . TypeHandle ) ;
			}

			protected internal override string GetEditorClass()
			{
				string result = default(string);
				result = (string) "TPageNumToolEdit";
				return result;
			}

			/// <summary>
			/// Builds a page-number tool owned by the given component.
			/// </summary>
			public override object CreateInstance ( System.ComponentModel.Component AOwner )
			{
				object result = default(object);
				result = (object) new TPageNumTool ( AOwner ) ;
				return result;
			}

			public override string Description()
			{
				string result = default(string);
				result = TeeProCo.Units.TeeProCo.TeeMsg_PageNumber;
				return result;
			}

			public override string LongDescription()
			{
				string result = default(string);
				result = TeeProCo.Units.TeeProCo.TeeMsg_PageNumberDesc;
				return result;
			}
		}

		public TPageNumTool() {  }

        /// <summary>
        /// Forces the TeePageNumTool unit's class constructor to run before the tool is used.
        /// </summary>
        static TPageNumTool() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeePageNumTool.Units.TeePageNumTool).TypeHandle); }

    }
}

/*
 * A panel control that renders its content through a 3D canvas onto the screen, bitmaps,
 * metafiles, the clipboard or a printer page. Every rendering path ends in Draw(UserCanvas,
 * UserRect), which sets up InternalCanvas for the target rectangle, applies margins, recomputes
 * the ChartRect metrics, calls the overridable InternalDraw hook and then shows the image.
 * Property setters go through the Set*Property helpers, which invalidate only on a real change,
 * and Invalidate does nothing while AutoRepaint is false; printing and canvas replacement rely on
 * that. Mouse input and view changes are sent as event objects to registered listeners, and any
 * listener can stop a mouse event from reaching later ones by setting CancelMouse. Printing turns
 * PrintMargins into a page rectangle, maps chart coordinates onto it through the device context
 * and draws with buffering turned off.
 */
using System;
using Borland.Delphi;
using TeCanvas;
using Borland.Vcl;
using Borland.Vcl.Units;
using TeeProcs.Units;
using TeCanvas.Units;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
namespace TeeProcs
{
	[Borland.Delphi.TUnitNameAttribute("TeeProcs")]
	public partial class TCustomTeePanel : TCustomPanelNoCaption
	{
		[Browsable(false)]
		public System.ComponentModel.Component GLComponent { get { System.ComponentModel.Component a = FGLComponent; return a; } set { FGLComponent = value; } }
		internal bool FApplyZOrder;
		/// <summary>
		/// When false, Invalidate does nothing. The constructor sets it true only as its last step,
		/// and PrintRect and SetInternalCanvas clear it for a while.
		/// </summary>
		internal bool FAutoRepaint;
		/// <summary>
		/// Its Visible flag backs BorderStyle (bsSingle when visible) and the streamed
		/// "BorderStyle" value read by ReadBorderStyle.
		/// </summary>
		internal TChartHiddenPen FBorder;
		/// <summary>
		/// Corner radius in pixels. Above zero, the window region is clipped to a rounded rectangle
		/// and the border is drawn with RoundRect.
		/// </summary>
		internal int FBorderRound;
		/// <summary>
		/// Reset to false before each mouse down, mouse move and double click. A listener that sets
		/// it stops delivery of that mouse event to the remaining listeners and makes DblClick
		/// abort.
		/// </summary>
		internal bool FCancelMouse;
		/// <summary>
		/// Rectangle returned by InternalCanvas.InitWindow in Draw. ReCalcWidthHeight uses its Left
		/// and Top as the lower limits for ChartRect.
		/// </summary>
		internal TRect FChartBounds;
		/// <summary>
		/// FChartWidth, FChartHeight and the two centre fields are derived from ChartRect in
		/// ReCalcWidthHeight. They are valid only after a Draw.
		/// </summary>
		internal int FChartWidth;
		internal int FChartHeight;
		internal int FChartXCenter;
		internal int FChartYCenter;
		/// <summary>
		/// The control's own VCL canvas, captured in the constructor. It becomes the reference
		/// canvas of every InternalCanvas and is the default target of Draw().
		/// </summary>
		internal Borland.Vcl.TCanvas FDelphiCanvas;
		internal int FHeight3D;
		/// <summary>
		/// Margins per side (Left, Top, Right, Bottom) in the units given by FMarginUnits, indexed
		/// 0 to 3 by GetMargin and SetMargin.
		/// </summary>
		internal TRect FMargins;
		internal TTeeUnits FMarginUnits;
		internal TTeePrintEvent FOnBeforePrint;
		internal Borland.Vcl.TCursor FOriginalCursor;
		internal bool FPrinting;
		/// <summary>
		/// Percentages of the printed page per side, converted to device pixels in ChartPrintRect.
		/// The default of 15 gives 15% of the page width or height.
		/// </summary>
		internal TRect FPrintMargins;
		/// <summary>
		/// When true, ChartPrintRect overwrites PrintMargins with CalcProportionalMargins before
		/// each print.
		/// </summary>
		internal bool FPrintProportional;
		/// <summary>
		/// Percentage taken off the chart size to form the logical window in CalcMetaBounds. With 0
		/// the window equals the chart size; with 30 it is 70% of it, so the same drawing fills the
		/// page at a larger scale.
		/// </summary>
		internal int FPrintResolution;
		internal bool FView3D;
		internal int FWidth3D;
		internal System.ComponentModel.Component FGLComponent;
		/// <summary>
		/// Receivers of BroadcastTeeEvent. Destroy frees it and sets it to null, which is why
		/// RemoveListener checks for null.
		/// </summary>
		internal TTeeEventListeners IEventListeners;
		/// <summary>
		/// Guard that keeps SetControlRounded from re-entering itself while it applies a window
		/// region.
		/// </summary>
		internal bool IRounding;
		/// <summary>
		/// When true, ReCalcWidthHeight leaves ChartRect exactly as set and only derives the size
		/// and centre from it.
		/// </summary>
		protected internal bool FCustomChartRect;
		/// <summary>
		/// Public and updated in place through a pointer in ReCalcWidthHeight.
		/// </summary>
		public TRect ChartRect;
		public TCanvas3D InternalCanvas;
		/// <summary>
		/// Bit masks tested against ComponentState to detect loading, destroying and design-time
		/// states.
		/// </summary>
		private const int csLoading = 1;
		private const int csDestroying = 8;
		private const int csDesigning = 16;
		[Browsable(false)]
		public bool ApplyZOrder { get { bool a = FApplyZOrder; return a; } set { FApplyZOrder = value; } }
		[Browsable(false)]
		public bool AutoRepaint { get { bool a = FAutoRepaint; return a; } set { FAutoRepaint = value; } }
		[Browsable(false)]
		public TChartHiddenPen Border { get { TChartHiddenPen a = FBorder; return a; } [param: In]
			set { SetBorder(value); } }
		[Browsable(false)]
		public int BorderRound { get { int a = FBorderRound; return a; } set { SetBorderRound(value); } }
		[Browsable(false)]
		public TBorderStyle BorderStyle { get { TBorderStyle a = GetBorderStyle(); return a; } set { SetTheBorderStyle(value); } }
		[Browsable(false)]
		public bool BufferedDisplay { get { bool a = GetBufferedDisplay(); return a; } set { SetBufferedDisplay(value); } }
		[Browsable(false)]
		public bool CancelMouse { get { bool a = FCancelMouse; return a; } set { FCancelMouse = value; } }
		[Browsable(false)]
		public TCanvas3D Canvas { get { TCanvas3D a = InternalCanvas; return a; } set { SetInternalCanvas(value); } }
		[Browsable(false)]
		public TRect ChartBounds { get { TRect a = FChartBounds; return a; } }
		[Browsable(false)]
		public int ChartHeight { get { int a = FChartHeight; return a; } }
		[Browsable(false)]
		public int ChartWidth { get { int a = FChartWidth; return a; } }
		[Browsable(false)]
		public int ChartXCenter { get { int a = FChartXCenter; return a; } }
		[Browsable(false)]
		public int ChartYCenter { get { int a = FChartYCenter; return a; } }
		[Browsable(false)]
		public bool CustomChartRect { get { bool a = FCustomChartRect; return a; } set { FCustomChartRect = value; } }
		[Browsable(false)]
		public Borland.Vcl.TCanvas DelphiCanvas { get { Borland.Vcl.TCanvas a = FDelphiCanvas; return a; } }
		[Browsable(false)]
		public int Height3D { get { int a = FHeight3D; return a; } set { FHeight3D = value; } }
		[Browsable(false)]
		public TZoomPanning IPanning { get { TZoomPanning a = FPanning; return a; } }
		[Browsable(false)]
		public TTeeEventListeners Listeners { get { TTeeEventListeners a = IEventListeners; return a; } }
		[Browsable(false)]
		public Borland.Vcl.TCursor OriginalCursor { get { Borland.Vcl.TCursor a = FOriginalCursor; return a; } set { FOriginalCursor = value; } }
		[Browsable(false)]
		public bool Printing { get { bool a = FPrinting; return a; } set { FPrinting = value; } }
		[Browsable(false)]
		public int Width3D { get { int a = FWidth3D; return a; } set { FWidth3D = value; } }
		[Browsable(false)]
		public int PrintResolution { get { int a = FPrintResolution; return a; } set { FPrintResolution = value; } }
		[Browsable(false)]
		public int MarginLeft { get { int a = GetMargin(0); return a; } set { SetMargin(0, value); } }
		[Browsable(false)]
		public int MarginTop { get { int a = GetMargin(1); return a; } set { SetMargin(1, value); } }
		[Browsable(false)]
		public int MarginRight { get { int a = GetMargin(2); return a; } set { SetMargin(2, value); } }
		[Browsable(false)]
		public int MarginBottom { get { int a = GetMargin(3); return a; } set { SetMargin(3, value); } }
		[Browsable(false)]
		public TTeeUnits MarginUnits { get { TTeeUnits a = FMarginUnits; return a; } [param: In]
			set { SetMarginUnits(value); } }
		[Browsable(false)]
		public bool Monochrome { get { bool a = GetMonochrome(); return a; } set { SetMonochrome(value); } }
		[Browsable(false)]
		public TRect PrintMargins { get { TRect a = FPrintMargins; return a; } set { FPrintMargins = value; } }
		[Browsable(false)]
		public bool PrintProportional { get { bool a = FPrintProportional; return a; } set { FPrintProportional = value; } }
		[Browsable(false)]
		public TTeeShadow Shadow { get { TTeeShadow a = FShadow; return a; } set { SetShadow(value); } }
		[Browsable(false)]
		public bool View3D { get { bool a = FView3D; return a; } set { SetView3D(value); } }
		[Browsable(false)]
		public TView3DOptions View3DOptions { get { TView3DOptions a = FView3DOptions; return a; } set { SetView3DOptions(value); } }
		/// <summary>
		/// Alias of View3DOptions that uses the same field and setter.
		/// </summary>
		[Browsable(false)]
		public TView3DOptions Aspect { get { TView3DOptions a = FView3DOptions; return a; } set { SetView3DOptions(value); } }
		/// <summary>
		/// This and the following redeclarations forward directly to the inherited members and add
		/// no behaviour of their own.
		/// </summary>
		[Browsable(false)]
		public new Borland.Vcl.TAlign Align { get { Borland.Vcl.TAlign a = base.Align; return a; } set { base.Align = value; } }
		[System.Runtime.CompilerServices.SpecialName]
		public new Borland.Vcl.TAnchors get_Anchors()
		{
			Borland.Vcl.TAnchors result = base.Anchors;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Anchors(Borland.Vcl.TAnchors Value)
		{
			base.Anchors = Value;
			return;
		}
		public new bool stored_Anchors()
		{
			bool result = base.stored_Anchors();
			return result;
		}
		[Browsable(false)]
		public new Borland.Vcl.TBevelCut BevelInner { get { Borland.Vcl.TBevelCut a = base.BevelInner; return a; } set { base.BevelInner = value; } }
		[Browsable(false)]
		public new Borland.Vcl.TBevelCut BevelOuter { get { Borland.Vcl.TBevelCut a = base.BevelOuter; return a; } set { base.BevelOuter = value; } }
		[Browsable(false)]
		public new Borland.Vcl.TBevelWidth BevelWidth { get { Borland.Vcl.TBevelWidth a = base.BevelWidth; return a; } set { base.BevelWidth = value; } }
		[Browsable(false)]
		public new Borland.Vcl.TBorderWidth BorderWidth { get { Borland.Vcl.TBorderWidth a = base.BorderWidth; return a; } set { base.BorderWidth = value; } }
		[System.Runtime.CompilerServices.SpecialName]
		public new Borland.Vcl.TColor get_Color()
		{
			Borland.Vcl.TColor result = base.Color;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Color(Borland.Vcl.TColor Value)
		{
			base.Color = Value;
			return;
		}
		public new bool stored_Color()
		{
			bool result = base.stored_Color();
			return result;
		}
		[Browsable(false)]
		public new Borland.Vcl.TCursor DragCursor { get { Borland.Vcl.TCursor a = base.DragCursor; return a; } set { base.DragCursor = value; } }
		[Browsable(false)]
		public new Borland.Vcl.TDragMode DragMode { get { Borland.Vcl.TDragMode a = base.DragMode; return a; } set { base.DragMode = value; } }
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Enabled()
		{
			bool result = base.Enabled;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Enabled(bool Value)
		{
			base.Enabled = Value;
			return;
		}
		public new bool stored_Enabled()
		{
			bool result = base.stored_Enabled();
			return result;
		}
		[Browsable(false)]
		public new bool ParentColor { get { bool a = base.ParentColor; return a; } set { base.ParentColor = value; } }
		[Browsable(false)]
		public new bool ParentShowHint { get { bool a = base.ParentShowHint; return a; } set { base.ParentShowHint = value; } }
		[Browsable(false)]
		public new Borland.Vcl.TPopupMenu PopupMenu { get { Borland.Vcl.TPopupMenu a = base.PopupMenu; return a; } set { base.PopupMenu = value; } }
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_ShowHint()
		{
			bool result = base.ShowHint;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_ShowHint(bool Value)
		{
			base.ShowHint = Value;
			return;
		}
		public new bool stored_ShowHint()
		{
			bool result = base.stored_ShowHint();
			return result;
		}
		[Browsable(false)]
		public new Borland.Vcl.TTabOrder TabOrder { get { Borland.Vcl.TTabOrder a = base.TabOrder; return a; } set { base.TabOrder = value; } }
		[Browsable(false)]
		public new bool TabStop { get { bool a = base.TabStop; return a; } set { base.TabStop = value; } }
		[System.Runtime.CompilerServices.SpecialName]
		public new bool get_Visible()
		{
			bool result = base.Visible;
			return result;
		}
		[System.Runtime.CompilerServices.SpecialName]
		public new void set_Visible(bool Value)
		{
			base.Visible = Value;
			return;
		}
		public new bool stored_Visible()
		{
			bool result = base.stored_Visible();
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TMouseEvent get_OnMouseDown()
		{
			Borland.Vcl.TMouseEvent result = base.OnMouseDown;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
		{
			base.OnMouseDown = Value;
			return;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
		{
			Borland.Vcl.TMouseMoveEvent result = base.OnMouseMove;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
		{
			base.OnMouseMove = Value;
			return;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TMouseEvent get_OnMouseUp()
		{
			Borland.Vcl.TMouseEvent result = base.OnMouseUp;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
		{
			base.OnMouseUp = Value;
			return;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnMouseEnter()
		{
			Borland.Vcl.TNotifyEvent result = base.OnMouseEnter;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnMouseEnter = Value;
			return;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new Borland.Vcl.TNotifyEvent get_OnMouseLeave()
		{
			Borland.Vcl.TNotifyEvent result = base.OnMouseLeave;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public new void set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
		{
			base.OnMouseLeave = Value;
			return;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TTeePrintEvent get_OnBeforePrint()
		{
			TTeePrintEvent result = FOnBeforePrint;
			return result;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnBeforePrint(TTeePrintEvent Value)
		{
			FOnBeforePrint = Value;
			return;
		}
		/// <summary>
		/// Holds a single handler. Adding replaces any previous handler, and removing clears the
		/// handler whatever delegate is passed.
		/// </summary>
		[Browsable(false)]
		public event TTeePrintEvent OnBeforePrint { [MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnBeforePrint(value); }
			remove { set_OnBeforePrint(null); } }
		/// <summary>
		/// Allocates the event object only when listeners exist, and frees it after the broadcast
		/// even if a listener throws.
		/// </summary>
		internal void BroadcastMouseEvent(TTeeMouseEventKind Kind, Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
		{
			if (Listeners.Count > 0)
			{
				TTeeMouseEvent a = new TTeeMouseEvent();
				try
				{
					a.Event = Kind;
					a.Button = Button;
					a.Shift = Shift;
					a.X = X;
					a.Y = Y;
					BroadcastTeeEvent(a);
				}
				finally
				{
					a.Free();
				}
			}
		}
		internal Borland.Vcl.TBorderStyle GetBorderStyle()
		{
			Borland.Vcl.TBorderStyle result;
			if (FBorder.Visible)
			{
				result = Borland.Vcl.TBorderStyle.bsSingle;
			}
			else
			{
				result = Borland.Vcl.TBorderStyle.bsNone;
			}
			return result ;
		}
		internal bool GetBufferedDisplay()
		{
			bool result = InternalCanvas.@UseBuffer;
			return result;
		}
		/// <summary>
		/// Any index other than 0, 1 or 2 falls through to Bottom.
		/// </summary>
		internal int GetMargin(int Index)
		{
			int result;
			switch (Index)
			{
				case 0: 
				{
					result = FMargins.Left;
					break;
				}
				case 1: 
				{
					result = FMargins.Top;
					break;
				}
				case 2: 
				{
					result = FMargins.Right;
					break;
				}
				default: 
				{
					result = FMargins.Bottom;
					break;
				}
			}
			return result ;
		}
		internal bool GetMonochrome()
		{
			bool result = InternalCanvas.@Monochrome;
			return result;
		}
		/// <summary>
		/// Turns buffering off around Draw so the image goes straight onto ACanvas, as bitmap,
		/// metafile and print output need. The previous setting is restored even on failure, and a
		/// repaint is then requested when the internal canvas is a TTeeCanvas3D.
		/// </summary>
		internal void NonBufferDraw(Borland.Vcl.TCanvas ACanvas, [In] TRect R)
		{
			bool bufferedDisplay;
			bufferedDisplay = BufferedDisplay;
			try
			{
				BufferedDisplay = false;
				Draw(ACanvas, R);
			}
			finally
			{
				BufferedDisplay = bufferedDisplay;
				if ((InternalCanvas as TTeeCanvas3D) != null)
				{
					Invalidate();
				}
			}
			return;
		}
		/// <summary>
		/// Reads the streamed "BorderStyle" identifier. Any identifier other than "bsSingle" hides
		/// the border.
		/// </summary>
		internal void ReadBorderStyle(Borland.Vcl.TReader Reader)
		{
			Border.@Visible = (string.CompareOrdinal(Reader.ReadIdent(), "bsSingle") == 0);
			return;
		}
		/// <summary>
		/// Copies the settings into the existing pen through Assign; the panel keeps its own
		/// instance.
		/// </summary>
		internal void SetBorder([In] TChartHiddenPen @Value)
		{
			Border.@Assign(@Value);
			return;
		}
		/// <summary>
		/// While the component is loading, the region is not applied here; Loaded applies it after
		/// streaming ends.
		/// </summary>
		internal void SetBorderRound(int @Value)
		{
			if (FBorderRound != @Value)
			{
				FBorderRound = @Value;
				if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & csLoading) == 0)
				{
					SetControlRounded();
				}
			}
			return;
		}
		internal void SetTheBorderStyle(Borland.Vcl.TBorderStyle @Value)
		{
			FBorder.@Visible = @Value == Borland.Vcl.TBorderStyle.bsSingle;
			return;
		}
		internal void SetBufferedDisplay(bool @Value)
		{
			InternalCanvas.@UseBuffer = @Value;
			return;
		}
		/// <summary>
		/// Needs a parent, because it uses the window Handle. With BorderRound = 10 on a 400x250
		/// panel, the region is the rectangle (0,0,400,250) with 10x10 rounded corners. With 0,
		/// IntPtr.Zero is passed, which removes any region.
		/// </summary>
		internal void SetControlRounded()
		{
			if ((IRounding == false) && (Parent != null))
			{
				IRounding = true;
				try
				{
					System.IntPtr Region;
					if (BorderRound > 0)
					{
						Region = Borland.Vcl.Units.Windows.@CreateRoundRectRgn(0, 0, Width, Height, BorderRound, BorderRound);
					}
					else
					{
						Region = System.IntPtr.Zero;
					}
					Borland.Vcl.Units.Windows.@SetWindowRgn(Handle, Region, true);
				}
				finally
				{
					IRounding = false;
				}
			}
			return;
		}
		/// <summary>
		/// Indexes outside 0 to 3 are ignored. SetIntegerProperty invalidates only when the value
		/// changes.
		/// </summary>
		internal void SetMargin(int Index, int @Value)
		{
			switch (Index)
			{
				case 0: 
				{
					SetIntegerProperty(ref FMargins.Left, @Value);
					break;
				}
				case 1: 
				{
					SetIntegerProperty(ref FMargins.Top, @Value);
					break;
				}
				case 2: 
				{
					SetIntegerProperty(ref FMargins.Right, @Value);
					break;
				}
				case 3: 
				{
					SetIntegerProperty(ref FMargins.Bottom, @Value);
					break;
				}
			}
			return;
		}
		/// <summary>
		/// Changing the units alters how margins are read on the next Draw, so a repaint is
		/// requested.
		/// </summary>
		internal void SetMarginUnits([In] TTeeUnits @Value)
		{
			if (FMarginUnits != @Value)
			{
				FMarginUnits = @Value;
				Invalidate();
			}
			return;
		}
		internal void SetMonochrome(bool @Value)
		{
			InternalCanvas.@Monochrome = @Value;
			return;
		}
		internal void SetShadow(TTeeShadow @Value)
		{
			FShadow.Assign((System.MarshalByRefObject)@Value);
			return;
		}
		/// <summary>
		/// Listeners are told after the field changes. BroadcastTeeEvent returns its argument,
		/// which lets the temporary event be freed in the same expression.
		/// </summary>
		internal void SetView3D(bool @Value)
		{
			if (FView3D != @Value)
			{
				SetBooleanProperty(ref FView3D, @Value);
				BroadcastTeeEvent(new TTeeView3DEvent()).Free();
			}
			return;
		}
		internal void SetView3DOptions(TView3DOptions @Value)
		{
			FView3DOptions.Assign((System.MarshalByRefObject)@Value);
			return;
		}
		/// <summary>
		/// For a TGraphic or TPicture destination, a bitmap snapshot of the whole panel on its
		/// Color background is assigned, then freed.
		/// </summary>
		protected internal override void AssignTo(System.MarshalByRefObject Dest)
		{
			if ((Dest as TGraphic) != null || (Dest as TPicture) != null)
			{
				TBitmap tmp;
				tmp = TeeCreateBitmap();
				try
				{
					(Dest as Borland.Vcl.IPersistent).Assign(tmp);
				}
				finally
				{
					tmp.Free();
				}
			}
			else
			{
				base.AssignTo(Dest);
			}
			return;
		}
		/// <summary>
		/// Sends nothing while the component is being destroyed. The event's Sender is set to this
		/// panel before delivery.
		/// </summary>
		protected internal TTeeEvent BroadcastTeeEvent(TTeeEvent Event)
		{
			int t;
			TTeeEvent result = Event;
			if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & csDestroying) == 0)
			{
				Event.@Sender = (System.MarshalByRefObject)this;
				for (t = 0; t < Listeners.@Count; t++)
				{
					ITeeEventListener l = Listeners[t];
					l.@TeeEvent(Event);
					// Only mouse events can be cut short. Other events always reach every
					// listener.
					if ((Event as TTeeMouseEvent) != null && CancelMouse)
					{
						break;
					}
				}
			}
			return result;
		}
		[MessageMethod(Controls.@CM_MOUSELEAVE)]
		public virtual void CMMouseLeave(ref TMessage Message)
		{
			Cursor = OriginalCursor;
			FPanning.@Active = false;
			base.CMMouseLeave(ref Message);
			return;
		}
		[MessageMethod(Controls.@CM_SYSCOLORCHANGE)]
		public virtual void CMSysColorChange(ref TMessage Message)
		{
			base.CMSysColorChange(ref Message);
			Invalidate();
			return;
		}
		/// <summary>
		/// When Color is clNone, an extra extended window style bit is added. The canvas's
		/// View3DOptions reference is cleared; Draw passes FView3DOptions to InitWindow on every
		/// call.
		/// </summary>
		protected internal override void CreateParams(ref Borland.Vcl.TCreateParams Params)
		{
			base.CreateParams(ref Params);
			if (Color == Borland.Vcl.Units.Graphics.@clNone)
			{
				Params.@ExStyle = Params.@ExStyle | 32;
			}
			InternalCanvas.@View3DOptions = null;
			return;
		}
		protected internal override void DefineProperties(TFiler Filer)
		{
			base.DefineProperties(Filer);
			// Registers a reader with no writer, so streams that contain BorderStyle still load,
			// but the value is never written back.
			Filer.DefineProperty("BorderStyle", new Borland.Vcl.TReaderProc(ReadBorderStyle), null, false);
			return;
		}
		protected internal override void DblClick()
		{
			// Handlers reached through the inherited DblClick may set CancelMouse. Abort then
			// raises the silent abort exception to stop further processing of the click.
			CancelMouse = false;
			base.DblClick();
			if (CancelMouse)
			{
				Borland.Vcl.Units.SysUtils.@Abort();
			}
			return;
		}
		/// <summary>
		/// Empty hook that descendants override to draw their content inside the bounds computed by
		/// Draw.
		/// </summary>
		protected internal virtual void InternalDraw([In] TRect UserRectangle)
		{
			return;
		}
		protected internal override void Loaded()
		{
			base.Loaded();
			// The cursor is captured only after streaming has set it, so CMMouseLeave restores the
			// designed cursor.
			OriginalCursor = Cursor;
			if (BorderRound > 0)
			{
				SetControlRounded();
			}
			return;
		}
		protected internal override void MouseDown(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
		{
			// Cleared before the inherited handler so that this press alone decides whether later
			// listeners are skipped.
			CancelMouse = false;
			base.MouseDown(Button, Shift, X, Y);
			BroadcastMouseEvent(TTeeMouseEventKind.@meDown, Button, Shift, X, Y);
			return;
		}
		protected internal override void MouseUp(Borland.Vcl.TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
		{
			base.MouseUp(Button, Shift, X, Y);
			BroadcastMouseEvent(TTeeMouseEventKind.@meUp, Button, Shift, X, Y);
			return;
		}
		protected internal override void MouseMove(Borland.Vcl.TShiftState Shift, int X, int Y)
		{
			CancelMouse = false;
			base.MouseMove(Shift, X, Y);
			// Nothing is sent at design time. The button is always reported as mbLeft, because a
			// move carries no button.
			if (Listeners.@Count > 0 && ((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & csDesigning) == 0)
			{
				BroadcastMouseEvent(TTeeMouseEventKind.@meMove, Borland.Vcl.TMouseButton.mbLeft, Shift, X, Y);
			}
			return;
		}
		protected internal override void Paint()
		{
			// Screen painting is skipped while printing. When the canvas can repaint its cached
			// bitmap, the full Draw is not repeated.
			if (FPrinting == false && InternalCanvas.@ReDrawBitmap() == false)
			{
				Draw();
			}
			return;
		}
		protected internal override void Resize()
		{
			// The rounded region depends on Width and Height, so it is rebuilt on every resize
			// except during loading.
			if (((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & csLoading) == 0 && BorderRound > 0)
			{
				SetControlRounded();
			}
			base.Resize();
			return;
		}
		/// <summary>
		/// The Set*Property helpers give one rule: assign and invalidate only when the new value
		/// differs, so setting an equal value causes no repaint.
		/// </summary>
		protected internal void SetBooleanProperty(ref bool Variable, bool @Value)
		{
			if (Variable != @Value)
			{
				Variable = @Value;
				Invalidate();
			}
			return;
		}
		protected internal void SetColorProperty(ref Borland.Vcl.TColor Variable, Borland.Vcl.TColor @Value)
		{
			if (Variable != @Value)
			{
				Variable = @Value;
				Invalidate();
			}
			return;
		}
		protected internal void SetDoubleProperty(ref double Variable, [In] double @Value)
		{
			if (Variable != @Value)
			{
				Variable = @Value;
				Invalidate();
			}
			return;
		}
		protected internal void SetIntegerProperty(ref int Variable, int @Value)
		{
			if (Variable != @Value)
			{
				Variable = @Value;
				Invalidate();
			}
			return;
		}
		protected internal void SetStringProperty(ref string Variable, [In] string @Value)
		{
			// Ordinal, case-sensitive comparison; "Abc" to "abc" counts as a change.
			if (string.CompareOrdinal(Variable, @Value) != 0)
			{
				Variable = @Value;
				Invalidate();
			}
			return;
		}
		[MessageMethod(Messages.@WM_ERASEBKGND)]
		public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
		{
			// The inherited erase runs only while the TeeEraseBack global is true. The message is
			// reported as handled with result 1 in every case.
			if (TeeProcs.Units.TeeProcs.@TeeEraseBack)
			{
				base.WMEraseBkgnd(ref Message);
			}
			Message.@Result = Borland.Vcl.THandleHelper.op_Implicit((byte)1);
			return;
		}
		public TCustomTeePanel(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			IEventListeners = new TTeeEventListeners();
			// Defaults: a 400x250 panel, margins Left 3, Top 4, Right 3, Bottom 4, and print
			// margins of 15% on each side.
			base.Width = 400;
			base.Height = 250;
			FApplyZOrder = true;
			FDelphiCanvas = base.Canvas;
			FView3D = true;
			FView3DOptions = new TView3DOptions(this);
			// The canvas must exist before anything can invalidate, since Invalidate and the
			// BufferedDisplay and Monochrome properties dereference it.
			InternalCanvas = new TTeeCanvas3D();
			InternalCanvas.@ReferenceCanvas = FDelphiCanvas;
			{
				Borland.Vcl.TRect tmpMargins = new Borland.Vcl.TRect();
				tmpMargins.@Left = 3;
				tmpMargins.@Top = 4;
				tmpMargins.@Bottom = 4;
				tmpMargins.@Right = 3;
				FMargins = tmpMargins;
			}
			FPrintProportional = true;
			FPrintResolution = 0;
			FPrintMargins.@Left = 15;
			FPrintMargins.@Right = 15;
			FPrintMargins.@Top = 15;
			FPrintMargins.@Bottom = 15;
			FOriginalCursor = Cursor;
			FPanning = new TZoomPanning();
			// Changes to the shadow or border call CanvasChanged, which repaints the panel.
			FShadow = new TTeeShadow(new Borland.Vcl.TNotifyEvent(CanvasChanged));
			FBorder = new TChartHiddenPen(new Borland.Vcl.TNotifyEvent(CanvasChanged));
			FBorder.@EndStyle = TPenEndStyle.@esFlat;
			FBorder.@DefaultEnd = TPenEndStyle.@esFlat;
			// TeeEraseBack is a global shared by every panel. Once one panel is created at design
			// time, it turns false for all panels created after it.
			if (TeeProcs.Units.TeeProcs.@TeeEraseBack)
			{
				TeeProcs.Units.TeeProcs.@TeeEraseBack = !(((int)Borland.Vcl.TComponentHelper.get_ComponentState(this) & csDesigning) != 0);
			}
			// Set last, so any Invalidate triggered during construction does nothing.
			AutoRepaint = true;
		}
		/// <summary>
		/// Runs once, guarded by Disposed_. The canvas and listener list are freed through
		/// FreeAndNil via object temporaries, so both fields end up null for the null checks in
		/// Invalidate and RemoveListener.
		/// </summary>
		public override void Destroy()
		{
			System.Object tmpCanvas;
			if (!Disposed_)
			{
				tmpCanvas = InternalCanvas;
				Borland.Vcl.Units.SysUtils.@FreeAndNil(ref tmpCanvas);
				InternalCanvas = tmpCanvas as TCanvas3D;
				FBorder.Free();
				FShadow.Free();
				FView3DOptions.Free();
				FPanning.Free();
				System.Object tmpListeners;
				tmpListeners = IEventListeners;
				Borland.Vcl.Units.SysUtils.@FreeAndNil(ref tmpListeners);
				IEventListeners = tmpListeners as TTeeEventListeners;
				base.Destroy();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Copies appearance and print settings from another panel. FView3D is copied straight into
		/// the field, so no TTeeView3DEvent is broadcast and no repaint is triggered by it. Any
		/// other kind of source goes to the inherited Assign.
		/// </summary>
		public override void Assign(System.MarshalByRefObject Source)
		{
			if ((Source as TCustomTeePanel) != null)
			{
				TCustomTeePanel t;
				t = (Source as TCustomTeePanel);
				Border = t.Border;
				BorderRound = t.BorderRound;
				BufferedDisplay = t.BufferedDisplay;
				PrintMargins = t.PrintMargins;
				FPrintProportional = t.FPrintProportional;
				FPrintResolution = t.FPrintResolution;
				FMargins = t.FMargins;
				FMarginUnits = t.FMarginUnits;
				Monochrome = t.Monochrome;
				Shadow = t.Shadow;
				FView3D = t.FView3D;
				View3DOptions = t.FView3DOptions;
				Color = t.Color;
			}
			else
			{
				base.Assign(Source);
			}
		}
		/// <summary>
		/// For percent units, integer arithmetic is used: 3% of a 400-pixel range gives 3*400/100 =
		/// 12. Otherwise the value is already in pixels.
		/// </summary>
		private static int ToMarginPixels(TCustomTeePanel Self, int Value, int Range)
		{
			int result;
			if (Self.MarginUnits == TTeeUnits.muPercent)
			{
				result = (Value * Range / 100);
			}
			else
			{
				result = Value;
			}
			return result ;
		}
		/// <summary>
		/// Saves the old mapping mode in State so PrintPartialCanvas can restore it. It then maps a
		/// logical window of WinWidth x WinHeight onto a viewport of ViewWidth x ViewHeight, both
		/// starting at the origin.
		/// </summary>
		private static void SetPrintMapping(ref PrintScaleState State)
		{
			System.IntPtr DC;
			DC = State.PrintCanvas.@Handle;
			State.OldMapMode = Borland.Vcl.Units.Windows.@GetMapMode(DC);
			Borland.Vcl.Units.Windows.@SetMapMode(DC, 8);
			Borland.Vcl.Units.Windows.@SetWindowOrgEx(DC, 0, 0, System.IntPtr.Zero);
			Borland.Vcl.Units.Windows.@SetWindowExtEx(DC, State.WinWidth, State.WinHeight, System.IntPtr.Zero);
			Borland.Vcl.Units.Windows.@SetViewportExtEx(DC, State.ViewWidth, State.ViewHeight, System.IntPtr.Zero);
			Borland.Vcl.Units.Windows.@SetViewportOrgEx(DC, 0, 0, System.IntPtr.Zero);
		}
		/// <summary>
		/// Gives the margin percentage for each of the two sides along Size2, so the chart keeps
		/// ARatio while its span along Size1 is 70% of Size1. Example with pw 1000, ph 1400, ratio
		/// 0.625 and pyr 1: (1000 - 300) * 0.625 = 437.5, and 100 * (1400 - 437.5) / 1400 = 68.75,
		/// which rounds to 69; 69 / 2 gives 34% on each side.
		/// </summary>
		private static int CalcMarginSize(ref PrinterState State, int Size1, int Size2, [In] double ARatio)
		{
			double pyr;
			if (State.tmpPrinterOk)
			{
				// Without a working printer, the ratio of the two device capabilities is replaced
				// by 1.
				pyr = ((double)TeeProcs.Units.TeeProcs.@TeeGetDeviceCaps(Borland.Vcl.Units.Printers.@Printer().@Handle, 88)) / ((double)TeeProcs.Units.TeeProcs.@TeeGetDeviceCaps(Borland.Vcl.Units.Printers.@Printer().@Handle, 90));
			}
			else
			{
				pyr = 1;
			}
			double im60;
			im60 = (30 * ((double)Size1) * 0.01);
			int result = (int)((long)System.Math.Round(100 * (Size2 - ((Size1 - im60) * ARatio * pyr)) / ((double)Size2)) / 2);
			return result;
		}
		private static int InchToPixels(ref LogArray Log, bool Horizontal, [In] double Inch)
		{
			// Horizontal selects tmpLog[1], which ChartPrintRect fills from device capability 88;
			// vertical selects tmpLog[0].
			int result = (int)(long)System.Math.Round(Inch * Log.tmpLog[Horizontal ? 1 : 0]);
			return result;
		}
		/// <summary>
		/// Converts the printer rectangle R into the chart's logical units and returns the window
		/// and viewport extents for SetPrintMapping. Example: R (100,100,1100,800) gives a 1000x700
		/// viewport. With a 400x250 chart and PrintResolution 0, R becomes (40,36,440,286), since
		/// MulDiv rounds to nearest.
		/// </summary>
		public void CalcMetaBounds(ref TRect R, [In] TRect AChartRect, ref int WinWidth, ref int WinHeight, ref int ViewWidth, ref int ViewHeight)
		{
			int w;
			int h;
			TRect tmpR = R;
			ViewWidth = tmpR.@Right - tmpR.@Left;
			ViewHeight = tmpR.@Bottom - tmpR.@Top;
			TRect tmpChart = AChartRect;
			w = tmpChart.@Right - tmpChart.@Left;
			h = tmpChart.@Bottom - tmpChart.@Top;
			WinWidth = w - Borland.Vcl.Units.Windows.@MulDiv(w, PrintResolution, 100);
			WinHeight = h - Borland.Vcl.Units.Windows.@MulDiv(h, PrintResolution, 100);
			R.@Left = Borland.Vcl.Units.Windows.@MulDiv(R.@Left, WinWidth, ViewWidth);
			R.@Right = Borland.Vcl.Units.Windows.@MulDiv(R.@Right, WinWidth, ViewWidth);
			R.@Top = Borland.Vcl.Units.Windows.@MulDiv(R.@Top, WinHeight, ViewHeight);
			R.@Bottom = Borland.Vcl.Units.Windows.@MulDiv(R.@Bottom, WinHeight, ViewHeight);
			return;
		}
		/// <summary>
		/// When the printer raises EPrinter, the screen size stands in for the page and the
		/// printer-ratio correction is skipped.
		/// </summary>
		public TRect CalcProportionalMargins()
		{
			TRect result = default(TRect);
			TRect R;
			R = GetRectangle();
			int w;
			int h;
			w = R.@Right - R.@Left;
			h = R.@Bottom - R.@Top;
			PrinterState state = default(PrinterState);
			state.tmpPrinterOk = true;
			int pw;
			int ph;
			try
			{
				pw = Borland.Vcl.Units.Printers.@Printer().@PageWidth;
				ph = Borland.Vcl.Units.Printers.@Printer().@PageHeight;
			}
			catch (Borland.Vcl.EPrinter)
			{
				state.tmpPrinterOk = false;
				pw = Borland.Vcl.Units.Forms.@Screen.Width;
				ph = Borland.Vcl.Units.Forms.@Screen.Height;
			}
			int MarginPercent;
			// For a panel wider than tall, Left and Right stay at 15% and Top and Bottom are
			// computed; otherwise the roles are swapped.
			if (w > h)
			{
				MarginPercent = CalcMarginSize(ref state, pw, ph, ((double)h) / ((double)w));
				{
					TRect tmpMargins = new TRect();
					tmpMargins.@Left = 15;
					tmpMargins.@Top = MarginPercent;
					tmpMargins.@Bottom = MarginPercent;
					tmpMargins.@Right = 15;
					result = tmpMargins;
				}
			}
			else
			{
				MarginPercent = CalcMarginSize(ref state, ph, pw, ((double)w) / ((double)h));
				{
					TRect tmpMargins = new TRect();
					tmpMargins.@Left = MarginPercent;
					tmpMargins.@Top = 15;
					tmpMargins.@Bottom = 15;
					tmpMargins.@Right = MarginPercent;
					result = tmpMargins;
				}
			}
			return result;
		}
		/// <summary>
		/// On screen without full rotation, the result is true. While printing or metafiling, it is
		/// true only when the matching global (TeeClipWhenPrinting or TeeClipWhenMetafiling) allows
		/// clipping. A canvas with full rotation never clips.
		/// </summary>
		public bool CanClip()
		{
			bool result;
			result = !(Canvas.@SupportsFullRotation || ((Printing || Canvas.@Metafiling) && (!Printing || !TeeProcs.Units.TeeProcs.@TeeClipWhenPrinting) && (!Canvas.@Metafiling || !TeeProcs.Units.TeeProcs.@TeeClipWhenMetafiling)));
			return result;
		}
		public virtual void CanvasChanged(System.Object Sender)
		{
			Invalidate();
		}
		public TRect ChartPrintRect()
		{
			LogArray log = default(LogArray);
			log.tmpLog = new int[2];
			if (FPrintProportional)
			{
				PrintMargins = CalcProportionalMargins();
			}
			log.tmpLog[1] = TeeProcs.Units.TeeProcs.@TeeGetDeviceCaps(Borland.Vcl.Units.Printers.@Printer().@Handle, 88);
			log.tmpLog[0] = TeeProcs.Units.TeeProcs.@TeeGetDeviceCaps(Borland.Vcl.Units.Printers.@Printer().@Handle, 90);
			double per;
			// Here per * log value reduces to 1% of the page width, so each margin becomes a
			// percentage of the page. Example: page width 4800 and margin 15 give Left 720 and
			// Right 4800 - 720 = 4080.
			per = ((double)0.01 * ((double)Borland.Vcl.Units.Printers.@Printer().@PageWidth)) / (1 * (((double)log.tmpLog[1])));
			TRect R = new TRect();
			R.@Left = InchToPixels(ref log, true, 1 * ((double)PrintMargins.@Left) * per);
			R.@Right = Borland.Vcl.Units.Printers.@Printer().@PageWidth - (InchToPixels(ref log, true, 1 * ((double)PrintMargins.@Right) * per));
			per = ((double)0.01 * ((double)Borland.Vcl.Units.Printers.@Printer().@PageHeight)) / (1 * (((double)log.tmpLog[0])));
			R.@Top = InchToPixels(ref log, false, 1 * ((double)PrintMargins.@Top) * per);
			R.@Bottom = Borland.Vcl.Units.Printers.@Printer().@PageHeight - (InchToPixels(ref log, false, 1 * ((double)PrintMargins.@Bottom) * per));
			return R;
		}
		public void CopyToClipboardBitmap()
		{
			CopyToClipboardBitmap(GetRectangle());
		}
		public void CopyToClipboardBitmap([In] TRect R)
		{
			TBitmap tmp;
			tmp = TeeCreateBitmap(TColors.@White, R, Borland.Vcl.TPixelFormat.pfDevice);
			try
			{
				Borland.Vcl.Units.Clipbrd.@Clipboard().Assign((System.MarshalByRefObject)tmp);
			}
			finally
			{
				tmp.Free();
			}
		}
		public void CopyToClipboardMetafile(bool Enhanced)
		{
			CopyToClipboardMetafile(Enhanced, GetRectangle());
		}
		public void CopyToClipboardMetafile(bool Enhanced, [In] TRect R)
		{
			TMetafile tmp;
			tmp = TeeCreateMetafile(Enhanced, R);
			try
			{
				Borland.Vcl.Units.Clipbrd.@Clipboard().Assign((System.MarshalByRefObject)tmp);
			}
			finally
			{
				tmp.Free();
			}
		}
		/// <summary>
		/// With a full-rotation canvas, the pixel format is forced to 24-bit whatever APixelFormat
		/// asks. The bitmap is cleared to ABackColor only when that colour is not white.
		/// </summary>
		public TBitmap TeeCreateBitmap(Borland.Vcl.TColor ABackColor, [In] TRect Rect, TPixelFormat APixelFormat = TPixelFormat.pfDevice)
		{
			TBitmap result;
			result = new TBitmap();
			result.@IgnorePalette = (result.@PixelFormat == Borland.Vcl.TPixelFormat.pf24bit);
			if (InternalCanvas.@SupportsFullRotation)
			{
				result.@PixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
			}
			else
			{
				result.@PixelFormat = APixelFormat;
			}
			TeCanvas.Units.TeCanvas.@TeeSetBitmapSize(result, Rect.@Right - Rect.@Left, Rect.@Bottom - Rect.@Top);
			if (ABackColor != TColors.@White)
			{
				result.@Canvas.@Brush.@Color = ABackColor;
				result.@Canvas.FillRect(Rect);
			}
			NonBufferDraw(result.@Canvas, Rect);
			return result;
		}
		public TBitmap TeeCreateBitmap()
		{
			TBitmap result;
			// Uses the panel's own Color as background over its full rectangle.
			result = TeeCreateBitmap(Color, GetRectangle());
			return result;
		}
		public virtual void Draw(Borland.Vcl.TCanvas UserCanvas, [In] TRect UserRect)
		{
			// The order matters: the bounds from InitWindow are needed before margins apply,
			// margins before ReCalcWidthHeight derives the chart size, and drawing before
			// ShowImage moves the result to UserCanvas.
			FChartBounds = InternalCanvas.@InitWindow(UserCanvas, FView3DOptions, Color, FView3D, UserRect);
			ApplyMargins(this);
			ReCalcWidthHeight();
			InternalDraw(FChartBounds);
			InternalCanvas.@ShowImage(UserCanvas, FDelphiCanvas, UserRect);
			return;
		}
		public void Draw()
		{
			// Screen drawing targets the control's own canvas over its client area.
			Draw(FDelphiCanvas, GetClientRect());
			return;
		}
		/// <summary>
		/// Draws the border and bevels on the front plane. Example with Border.Width 4 and no small
		/// dots: o = 3, so Left and Top move in by 2 and Right and Bottom by 1; after the
		/// rectangle, o becomes 2 and the rect shrinks by 2 on all sides for the bevels.
		/// </summary>
		public virtual void DrawPanelBevels(TRect Rect)
		{
			Canvas.FrontPlaneBegin();
			Canvas.@Brush.@Style = Borland.Vcl.TBrushStyle.bsClear;
			int o;
			Borland.Vcl.TPen P;
			if (Border.@Visible)
			{
				if (Border.@SmallDots)
				{
					o = 1;
				}
				else
				{
					o = Border.@Width - 1;
					if (o > 0)
					{
						int wid;
						wid = o / 2;
						if ((o % 2) == 1)
						{
							++wid;
						}
						Rect.@Left = Rect.@Left + wid;
						Rect.@Top = Rect.@Top + wid;
						o = o / 2;
						Rect.@Right = Rect.@Right - o;
						Rect.@Bottom = Rect.@Bottom - o;
					}
				}
				Canvas.AssignVisiblePenColor(Border, Border.@Color);
				if (BorderRound > 0)
				{
					// RoundRect's outline extends one pixel further right and down, so the
					// rectangle is pulled in by one first.
					--Rect.@Right;
					--Rect.@Bottom;
					Canvas.RoundRect(Rect, BorderRound, BorderRound);
				}
				else
				{
					TRect tmpR;
					tmpR = Rect;
					Canvas.Rectangle(tmpR.@Left, tmpR.@Top, tmpR.@Right, tmpR.@Bottom);
					if (Border.@SmallDots == false)
					{
						++o;
					}
				}
				Borland.Vcl.Units.Windows.InflateRect(ref Rect, -o, -o);
			}
			// Bevels always appear on screen. When printing, they appear only if the PrintTeePanel
			// global is set.
			if ((!Printing) || TeeProcs.Units.TeeProcs.@PrintTeePanel)
			{
				P = Canvas.@Pen;
				P.@Style = Borland.Vcl.TPenStyle.psSolid;
				P.@Width = 1;
				P.@Mode = Borland.Vcl.TPenMode.pmCopy;
				TeeProcs.Units.TeeProcs.@DrawBevel(Canvas, BevelOuter, ref Rect, (int)BevelWidth, BorderRound);
				if (BorderWidth > 0)
				{
					Canvas.Frame3D(ref Rect, Color, Color, (int)BorderWidth);
				}
				TeeProcs.Units.TeeProcs.@DrawBevel(Canvas, BevelInner, ref Rect, (int)BevelWidth, BorderRound);
			}
			Canvas.FrontPlaneEnd();
		}
		public void DrawToMetaCanvas(TCanvas ACanvas, [In] TRect Rect)
		{
			// Metafiling stays true only during this draw, which changes CanClip's answer. It is
			// reset even when drawing fails.
			InternalCanvas.@Metafiling = true;
			try
			{
				NonBufferDraw(ACanvas, Rect);
			}
			finally
			{
				InternalCanvas.@Metafiling = false;
			}
		}
		public virtual Borland.Vcl.TColor GetBackColor()
		{
			Borland.Vcl.TColor result;
			result = Color;
			return result;
		}
		public Borland.Vcl.TPoint GetCursorPos()
		{
			Borland.Vcl.TPoint result;
			// The mouse position converted to this control's client coordinates.
			result = ScreenToClient(Borland.Vcl.Units.Controls.@Mouse.@CursorPos);
			return result;
		}
		public virtual TRect GetRectangle()
		{
			int w;
			int h;
			TRect result;
			// Without a parent there may be no client area, so the rectangle is built from Width
			// and Height.
			if (Parent != null)
			{
				result = GetClientRect();
			}
			else
			{
				w = Width;
				h = Height;
				TRect tmpR = new TRect();
				tmpR.@Left = 0;
				tmpR.@Top = 0;
				tmpR.@Bottom = h;
				tmpR.@Right = w;
				result = tmpR;
			}
			return result;
		}
		public override void Invalidate()
		{
			if (AutoRepaint)
			{
				// The canvas is invalidated too, so its cached image is not reused by Paint. The
				// null check covers destruction.
				if (InternalCanvas != null)
				{
					InternalCanvas.Invalidate();
				}
				base.Invalidate();
			}
			return;
		}
		public bool IsScreenHighColor()
		{
			TCanvas3D t;
			bool result;
			t = InternalCanvas;
			// True for full-rotation canvases, or when the product of two device capabilities of
			// the canvas handle is at least 15.
			result = (t.@SupportsFullRotation || (TeeProcs.Units.TeeProcs.@TeeGetDeviceCaps(t.@Handle, 12) * TeeProcs.Units.TeeProcs.@TeeGetDeviceCaps(t.@Handle, 14) >= 15));
			return result;
		}
		public void Print()
		{
			PrintRect(ChartPrintRect());
		}
		public void PrintLandscape()
		{
			PrintOrientation(Borland.Vcl.TPrinterOrientation.poLandscape);
		}
		public void PrintOrientation(TPrinterOrientation AOrientation)
		{
			TPrinterOrientation o;
			o = Borland.Vcl.Units.Printers.@Printer().@Orientation;
			// The previous orientation is restored even if printing fails.
			Borland.Vcl.Units.Printers.@Printer().@Orientation = AOrientation;
			try
			{
				Print();
			}
			finally
			{
				Borland.Vcl.Units.Printers.@Printer().@Orientation = o;
			}
		}
		public void PrintPartial([In] TRect PrinterRect)
		{
			PrintPartialCanvas(Borland.Vcl.Units.Printers.@Printer().@Canvas, PrinterRect);
		}
		public void PrintPartialCanvas(TCanvas PrintCanvas, [In] TRect PrinterRect)
		{
			PrintScaleState state = default(PrintScaleState);
			state.PrintCanvas = PrintCanvas;
			TRect R;
			// Order: orient the rectangle, map it to chart units, set the device mapping, then
			// draw with FPrinting true so Paint skips screen drawing. OnBeforePrint receives R in
			// logical units by reference, so it may change the area drawn.
			R = TeCanvas.Units.TeCanvas.@OrientRectangle(PrinterRect);
			CalcMetaBounds(ref R, GetRectangle(), ref state.WinWidth, ref state.WinHeight, ref state.ViewWidth, ref state.ViewHeight);
			SetPrintMapping(ref state);
			FPrinting = true;
			try
			{
				if (CanClip())
				{
					TeCanvas.Units.TeCanvas.@ClipCanvas(state.PrintCanvas, R);
				}
				if (FOnBeforePrint != null)
				{
					FOnBeforePrint(this, state.PrintCanvas, ref R);
				}
				DrawToMetaCanvas(state.PrintCanvas, R);
				TeCanvas.Units.TeCanvas.@UnClipCanvas(state.PrintCanvas);
			}
			finally
			{
				FPrinting = false;
			}
			Borland.Vcl.Units.Windows.@SetMapMode(state.PrintCanvas.@Handle, state.OldMapMode);
			return;
		}
		public void PrintPortrait()
		{
			PrintOrientation(Borland.Vcl.TPrinterOrientation.poPortrait);
		}
		public void PrintRect([In] TRect R)
		{
			bool an;
			an = AutoRepaint;
			// AutoRepaint is off so changes made while printing cause no screen repaint. The
			// finally block restores it and repaints once.
			AutoRepaint = false;
			try
			{
				if (!string.IsNullOrEmpty(Name))
				{
					Borland.Vcl.Units.Printers.@Printer().@Title = Name;
				}
				Borland.Vcl.Units.Printers.@Printer().BeginDoc();
				try
				{
					PrintPartial(R);
					Borland.Vcl.Units.Printers.@Printer().EndDoc();
				}
				catch (System.Exception)
				{
					Borland.Vcl.Units.Printers.@Printer().Abort();
					if (Borland.Vcl.Units.Printers.@Printer().@Printing)
					{
						Borland.Vcl.Units.Printers.@Printer().EndDoc();
					}
					throw;
				}
			}
			finally
			{
				AutoRepaint = an;
				Invalidate();
			}
		}
		public void RemoveListener(ITeeEventListener Sender)
		{
			// The list is null after Destroy, so late removals are ignored.
			if (IEventListeners != null)
			{
				IEventListeners.Remove(Sender);
			}
			return;
		}
		public void SaveToBitmapFile([In] string FileName)
		{
			SaveToBitmapFile(FileName, GetRectangle());
		}
		public void SaveToBitmapFile([In] string FileName, [In] TRect R)
		{
			TBitmap tmp;
			// Saved with a white background and the device pixel format, unlike TeeCreateBitmap()
			// which uses the panel Color.
			tmp = TeeCreateBitmap(TColors.@White, R, Borland.Vcl.TPixelFormat.pfDevice);
			try
			{
				tmp.SaveToFile(FileName);
			}
			finally
			{
				tmp.Free();
			}
		}
		public void SaveToMetafile([In] string FileName)
		{
			SaveToMetafileRect(false, FileName, GetRectangle());
		}
		public void SaveToMetafileEnh([In] string FileName)
		{
			SaveToMetafileRect(true, FileName, GetRectangle());
		}
		public void SaveToMetafileRect(bool Enhanced, [In] string FileName, [In] TRect Rect)
		{
			TMetafile tmp;
			TFileStream Stream;
			tmp = TeeCreateMetafile(Enhanced, Rect);
			try
			{
				// The stream is freed before the metafile, inside nested finally blocks, so both
				// are released on a write failure.
				Stream = new TFileStream(FileName, 0xffff);
				try
				{
					tmp.SaveToStream(Stream);
				}
				finally
				{
					Stream.Free();
				}
			}
			finally
			{
				tmp.Free();
			}
			return;
		}
		public void SetBrushCanvas(Borland.Vcl.TColor AColor, TChartBrush ABrush, Borland.Vcl.TColor ABackColor)
		{
			// A patterned brush in the same colour as its background would be invisible, so the
			// colour flips to the contrast. Example: black on black becomes white; red on red
			// becomes black.
			if ((ABrush.@Style != Borland.Vcl.TBrushStyle.@bsSolid) && (AColor == ABackColor))
			{
				if (ABackColor == TColors.@Black)
				{
					AColor = TColors.@White;
				}
				else
				{
					AColor = TColors.@Black;
				}
			}
			Canvas.AssignBrush(ABrush, AColor, ABackColor);
		}
		public void SetInternalCanvas(TCanvas3D NewCanvas)
		{
			// Null is ignored. The old canvas's settings are copied into the new one with
			// AutoRepaint off, so the copy triggers no repaint. The old canvas is then freed, and
			// the panel owns NewCanvas from then on.
			if (NewCanvas != null)
			{
				NewCanvas.@ReferenceCanvas = FDelphiCanvas;
				if (InternalCanvas != null)
				{
					bool ar;
					ar = AutoRepaint;
					AutoRepaint = false;
					NewCanvas.Assign((System.MarshalByRefObject)InternalCanvas);
					AutoRepaint = ar;
					InternalCanvas.Free();
				}
				InternalCanvas = NewCanvas;
				if (AutoRepaint)
				{
					Invalidate();
				}
			}
			return;
		}
		/// <summary>
		/// Example: with FChartBounds (0,0,400,250), a 400x250 panel and ChartRect (0,0,0,0), Right
		/// becomes 0 + Width = 400 and Bottom 250. The centre is then (200,125). A Right below Left
		/// is forced to a width of 1.
		/// </summary>
		public unsafe void ReCalcWidthHeight()
		{
			fixed (TRect* tmpR = &ChartRect){
				if (CustomChartRect == false)
				{
					if (tmpR->@Left < FChartBounds.@Left)
					{
						tmpR->@Left = FChartBounds.@Left;
					}
					if (tmpR->@Top < FChartBounds.@Top)
					{
						tmpR->@Top = FChartBounds.@Top;
					}
					if (tmpR->@Right < tmpR->@Left)
					{
						tmpR->@Right = tmpR->@Left + 1;
					}
					else
					{
						if (tmpR->@Right == tmpR->@Left)
						{
							tmpR->@Right = tmpR->@Left + Width;
						}
					}
					if (tmpR->@Bottom < tmpR->@Top)
					{
						tmpR->@Bottom = tmpR->@Top + 1;
					}
					else
					{
						if (tmpR->@Bottom == tmpR->@Top)
						{
							tmpR->@Bottom = tmpR->@Top + Height;
						}
					}
				}
				FChartWidth = tmpR->@Right - tmpR->@Left;
				FChartHeight = tmpR->@Bottom - tmpR->@Top;
				TRect tmpChart = ChartRect;
				FChartXCenter = (tmpChart.@Left + tmpChart.@Right) / 2;
				FChartYCenter = (tmpChart.@Top + tmpChart.@Bottom) / 2;
				return;
			}
		}
		public TMetafile TeeCreateMetafile(bool Enhanced, [In] TRect Rect)
		{
			TMetafile result;
			result = new TMetafile();
			// A metafile is never smaller than 1x1, even for an empty rectangle.
			result.@Width = Borland.Vcl.Units.Math.@Max(1, Rect.@Right - Rect.@Left);
			result.@Height = Borland.Vcl.Units.Math.@Max(1, Rect.@Bottom - Rect.@Top);
			result.@Enhanced = Enhanced;
			TMetafileCanvas tmp;
			tmp = new TMetafileCanvas(result, System.IntPtr.Zero);
			try
			{
				DrawToMetaCanvas(tmp, Rect);
			}
			finally
			{
				// The recording is complete only once the metafile canvas is freed, which happens
				// before the metafile is returned.
				tmp.Free();
			}
			return result;
		}
		static TCustomTeePanel()
		{
			// Runs the TeeProcs unit's static initialisation before this class is used, so globals
			// such as TeeEraseBack hold their values when the constructor reads them.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeProcs.Units.TeeProcs).TypeHandle);
		}
	}
}

/*
 * Provides a panel for free-form 3D drawing on top of the TeeChart panel base class. On each
 * paint, InternalDraw fixes the 3D depth at 100, sets up the canvas projection and draws the panel
 * background. It then passes the user rectangle to the single OnPaint handler held in FOnPaint,
 * draws the zoom rectangle if zoom is active, and fires OnAfterDraw. Most of the other members
 * re-declare an inherited property, event or accessor with new and forward straight to the base,
 * so that designers see them as browsable with the stated defaults. The get_/set_ event accessors
 * and the add/remove blocks are marked Synchronized, so they lock on the panel instance.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;

namespace TeeDraw3D
{
	/// <summary>
	/// The unit-name attribute ties this class to the TeeDraw3D unit, whose unit type the static
	/// constructor below initializes.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("TeeDraw3D")]
	public class TDraw3D : TeeProcs.TCustomTeePanelExtended
	{
		/// <summary>
		/// Makes sure the unit type's static initialization has happened before any TDraw3D member
		/// runs.
		/// </summary>
		static TDraw3D()
		{
			// RunClassConstructor runs the type initializer of Units.TeeDraw3D if it has not run
			// yet, and does nothing if it already has.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeDraw3D.Units.TeeDraw3D).TypeHandle);
		}

		/// <summary>
		/// Only hands the owner to the base constructor. All initial state comes from the base, and
		/// FOnPaint starts out null, so InternalDraw skips the paint callback until a handler is
		/// set.
		/// </summary>
		public TDraw3D(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Holds at most one paint handler, not a multicast list. set_OnPaint writes it and
		/// InternalDraw reads it once per draw, calling it only when it is not null.
		/// </summary>
		internal TDraw3DPaintEvent FOnPaint;

		/// <summary>
		/// Drives one full repaint into UserRectangle. The steps are: suppress repaints, draw the
		/// panel (before or after projection), recompute size, force Width3D, project, reset canvas
		/// state, call OnPaint, draw the zoom frame, reset again, call OnAfterDraw, then restore
		/// repainting. Canvas state is reset both before the user paint and before the after-draw
		/// event, so each callback starts from the same pen and brush state.
		/// </summary>
		protected internal override void InternalDraw([In] TRect UserRectangle)
		{
			// The caller's AutoRepaint value is kept here so that property changes made during the
			// draw, including inside the handlers, do not trigger nested repaints. The value is
			// put back at the end.
			bool Old = AutoRepaint;
			AutoRepaint = false;

			// R keeps the rectangle passed in, so the hardware branch below can assign it to
			// ChartRect after the base calls may have changed ChartRect.
			TRect R = UserRectangle;

			// draw the panel software dependant
			if (!(InternalCanvas.SupportsFullRotation)) PanelPaint(R);
			// Recomputes the panel's width and height before the projection, so Projection
			// receives current bounds.
			ReCalcWidthHeight();

			// The depth is set to 100 on every draw. Any Width3D value assigned between draws is
			// overwritten here before the projection uses it.
			Width3D = 100;
			// The projection uses the fixed depth together with ChartBounds and ChartRect. On a
			// canvas without full rotation, the background has already been painted flat by this
			// point.
			InternalCanvas.Projection(Width3D, ChartBounds, ChartRect);

			// A canvas that supports full rotation paints the background after the projection, so
			// the background is drawn within the projected view rather than as a flat bitmap
			// beforehand.
			if (InternalCanvas.SupportsFullRotation)
			{
				// draw the panel hardware dependant
				TRect OldRect = ChartRect;
				// ChartRect is swapped for the user rectangle only while PanelPaint runs, then
				// restored. That way the background fills R, while later steps see the ChartRect
				// computed by the projection.
				ChartRect = R;
				PanelPaint(UserRectangle);
				ChartRect = OldRect;
			}

			// Clears whatever PanelPaint left on the canvas, so the OnPaint handler starts from a
			// known state.
			Canvas.ResetState();

			// When no handler is assigned, nothing user-specific is drawn; the panel shows only
			// its background and the zoom frame.
			if (FOnPaint != null)
			{
				// The handler receives the same rectangle this method was given, not ChartRect.
				FOnPaint(this, UserRectangle);
			}

			// The zoom rectangle is drawn after the user drawing, so it stays visible on top of
			// it.
			if (Zoom.Active) DrawZoomRectangle();

			// A second reset keeps changes the OnPaint handler made to the canvas from reaching
			// the after-draw handlers.
			Canvas.ResetState();

			// OnAfterDraw is read from the base field FOnAfterDraw, which the OnAfterDraw event
			// and set_OnAfterDraw below both write.
			if (FOnAfterDraw != null)
			{
				FOnAfterDraw(this);
			}

			// Restores the value saved at the start. This happens only after both callbacks have
			// returned, so a repaint they request is not started during the draw.
			AutoRepaint = Old;
		}

		// -------- New Properties

		[System.ComponentModel.Browsable(true)]
		public new TeeProcs.TBackImage BackImage
		{
			// Like every property re-declared in this class, BackImage only forwards to the base
			// member; new combined with Browsable(true) is what makes it show in property lists.
			get
			{
				TeeProcs.TBackImage result = base.BackImage;
				return result;
			}
			[param: In]	set
			{
				base.BackImage = value;
			}
		}

		/// <summary>
		/// DefaultValue tells component designers which value counts as unchanged. A designer does
		/// not write out a value equal to it, and resetting the property in a designer restores it.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TeeProcs.TTeeBackImageMode BackImageMode
		{
			get
			{
				TeeProcs.TTeeBackImageMode result = base.BackImageMode;
				return result;
			}
			[param: In]	set
			{
				base.BackImageMode = value;
			}
		}

		/// <summary>
		/// Border forwards to the base pen object, so changes made through either reference act on
		/// the same border.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TChartHiddenPen Border
		{
			get
			{
				TeCanvas.TChartHiddenPen result = base.Border;
				return result;
			}
			[param: In]	set
			{
				base.Border = value;
			}
		}

		/// <summary>
		/// BorderRound defaults to 0 in designers. Any rounding or range checks on the value happen
		/// in the base setter.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public new int BorderRound
		{
			get
			{
				int result = base.BorderRound;
				return result;
			}
			set
			{
				base.BorderRound = value;
			}
		}

		/// <summary>
		/// Gradient returns the base gradient object, so setting its members through this property
		/// changes the panel's gradient directly.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TTeeGradient Gradient
		{
			get
			{
				TeCanvas.TTeeGradient result = base.Gradient;
				return result;
			}
			set
			{
				base.Gradient = value;
			}
		}

		/// <summary>
		/// Returns whatever the base holds for OnAfterDraw. InternalDraw calls that handler after
		/// the zoom rectangle.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnAfterDraw()
		{
			TNotifyEvent result = base.get_OnAfterDraw();
			return result;
		}

		/// <summary>
		/// Replaces the base's after-draw handler through its setter; InternalDraw sees the change
		/// on its next run.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnAfterDraw(TNotifyEvent Value)
		{
			base.set_OnAfterDraw(Value);
		} 
		/// <summary>
		/// The add and remove blocks defer to the base event, so OnAfterDraw follows the base's
		/// rules for combining and removing handlers, unlike OnPaint below.
		/// </summary>
		public event TNotifyEvent OnAfterDraw
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                base.OnAfterDraw += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                base.OnAfterDraw -= value;
            }
		} 

		/// <summary>
		/// BufferedDisplay forwards to the base; the value itself is stored and acted on there.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool BufferedDisplay
		{
			get
			{
				bool result = base.BufferedDisplay;
				return result;
			}
			set
			{
				base.BufferedDisplay = value;
			}
		}

		/// <summary>
		/// The four margins forward to the base and are read during drawing through the base.
		/// Designers treat 3 on the left and right and 4 on the top and bottom as unchanged.
		/// </summary>
		[System.ComponentModel.DefaultValue(3)]
		[System.ComponentModel.Browsable(true)]
		public new int MarginLeft
		{
			get
			{
				int result = base.MarginLeft;
				return result;
			}
			set
			{
				base.MarginLeft = value;
			}
		}

		[System.ComponentModel.DefaultValue(4)]
		[System.ComponentModel.Browsable(true)]
		public new int MarginTop
		{
			get
			{
				int result = base.MarginTop;
				return result;
			}
			set
			{
				base.MarginTop = value;
			}
		}

		[System.ComponentModel.DefaultValue(3)]
		[System.ComponentModel.Browsable(true)]
		public new int MarginRight
		{
			get
			{
				int result = base.MarginRight;
				return result;
			}
			set
			{
				base.MarginRight = value;
			}
		}

		[System.ComponentModel.DefaultValue(4)]
		[System.ComponentModel.Browsable(true)]
		public new int MarginBottom
		{
			get
			{
				int result = base.MarginBottom;
				return result;
			}
			set
			{
				base.MarginBottom = value;
			}
		}

		/// <summary>
		/// MarginUnits is forwarded too; how the base interprets the four margin values depends on
		/// it.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new TeeProcs.TTeeUnits MarginUnits
		{
			get
			{
				TeeProcs.TTeeUnits result = base.MarginUnits;
				return result;
			}
			[param: In]	set
			{
				base.MarginUnits = value;
			}
		}

		/// <summary>
		/// Monochrome, PrintProportional and PrintResolution below forward unchanged to the base,
		/// which uses them when painting and printing.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool Monochrome
		{
			get
			{
				bool result = base.Monochrome;
				return result;
			}
			set
			{
				base.Monochrome = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool PrintProportional
		{
			get
			{
				bool result = base.PrintProportional;
				return result;
			}
			set
			{
				base.PrintProportional = value;
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public new int PrintResolution
		{
			get
			{
				int result = base.PrintResolution;
				return result;
			}
			set
			{
				base.PrintResolution = value;
			}
		}

		/// <summary>
		/// Shadow, like Gradient and Border, returns the base's own object, not a separate
		/// instance.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TTeeShadow Shadow
		{
			get
			{
				TeCanvas.TTeeShadow result = base.Shadow;
				return result;
			}
			set
			{
				base.Shadow = value;
			}
		}

		/// <summary>
		/// View3D and View3DOptions forward to the base settings that the projection in
		/// InternalDraw works with.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool View3D
		{
			get
			{
				bool result = base.View3D;
				return result;
			}
			set
			{
				base.View3D = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TeCanvas.TView3DOptions View3DOptions
		{
			get
			{
				TeCanvas.TView3DOptions result = base.View3DOptions;
				return result;
			}
			set
			{
				base.View3DOptions = value;
			}
		}

		// -------- property events

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TDraw3DPaintEvent get_OnPaint()
		{
			// Returns the stored handler, or null when none is set.
			TDraw3DPaintEvent result = FOnPaint;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPaint(TDraw3DPaintEvent Value)
		{
			// Overwrites the single slot, so assigning a new handler discards the previous one.
			FOnPaint = Value;
		} 
		/// <summary>
		/// OnPaint is declared with explicit accessors over the single FOnPaint field instead of a
		/// multicast field.
		/// </summary>
		public event TDraw3DPaintEvent OnPaint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                // Adding a handler replaces any handler already set. Subscribing twice with
                // different methods leaves only the second one, which InternalDraw then calls once
                // per draw.
                set_OnPaint(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                // Removal clears the slot only when the given delegate equals the stored one.
                // Removing any other delegate leaves the current handler in place.
                if (FOnPaint == value) set_OnPaint(null);
            }
		} 

		// --------  Inherited properties (re-defined to express as "published")

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TAlign Align
		{
			// Align and the bevel properties that follow forward to the base control; the stated
			// defaults affect only designer serialization.
			get
			{
				TAlign result = base.Align;
				return result;
			}
			set
			{
				base.Align = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TBevelCut BevelInner
		{
			get
			{
				TBevelCut result = base.BevelInner;
				return result;
			}
			set
			{
				base.BevelInner = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)2)]
		[System.ComponentModel.Browsable(true)]
		public new TBevelCut BevelOuter
		{
			get
			{
				TBevelCut result = base.BevelOuter;
				return result;
			}
			set
			{
				base.BevelOuter = value;
			}
		}

		[System.ComponentModel.DefaultValue(1)]
		[System.ComponentModel.Browsable(true)]
		public new TBevelWidth BevelWidth
		{
			get
			{
				TBevelWidth result = base.BevelWidth;
				return result;
			}
			set
			{
				base.BevelWidth = value;
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public new TBorderWidth BorderWidth
		{
			get
			{
				TBorderWidth result = base.BorderWidth;
				return result;
			}
			set
			{
				base.BorderWidth = value;
			}
		}

		/// <summary>
		/// Color has no DefaultValue attribute. Whether it is written out is decided by the paired
		/// stored_Color method, which returns the base's answer.
		/// </summary>
		public new TColor Color
        {
            get 
            {
                TColor result = base.Color;
				return result;
            }
            set 
            {
                base.Color = value;
            }
        }

        /// <summary>
        /// Passes the base's answer through unchanged; this class adds no rule of its own for
        /// storing Color.
        /// </summary>
        public new bool stored_Color()
		{
			bool result = base.stored_Color();
			return result;
		} 
		/// <summary>
		/// DragCursor, DragMode, ParentColor, ParentShowHint and PopupMenu below each forward to
		/// the base with no added checks.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)(-12))]
		[System.ComponentModel.Browsable(true)]
		public new TCursor DragCursor
		{
			get
			{
				TCursor result = base.DragCursor;
				return result;
			}
			set
			{
				base.DragCursor = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TDragMode DragMode
		{
			get
			{
				TDragMode result = base.DragMode;
				return result;
			}
			set
			{
				base.DragMode = value;
			}
		}

		/// <summary>
		/// Enabled, like Color, relies on stored_Enabled rather than a DefaultValue attribute to
		/// decide whether it is written out.
		/// </summary>
		public new bool Enabled
        {
            get 
            {
                bool result = base.Enabled;
				return result;
            }
            set 
            {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Forwards to the base storage rule for Enabled.
        /// </summary>
        public new bool stored_Enabled()
		{
			bool result = base.stored_Enabled();
			return result;
		} 
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentColor
		{
			get
			{
				bool result = base.ParentColor;
				return result;
			}
			set
			{
				base.ParentColor = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new bool ParentShowHint
		{
			get
			{
				bool result = base.ParentShowHint;
				return result;
			}
			set
			{
				base.ParentShowHint = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		public new TPopupMenu PopupMenu
		{
			get
			{
				TPopupMenu result = base.PopupMenu;
				return result;
			}
			set
			{
				base.PopupMenu = value;
			}
		}

		/// <summary>
		/// ShowHint pairs with stored_ShowHint in the same way as Color and Enabled.
		/// </summary>
		public new bool ShowHint
        {
            get 
            {
                bool result = base.ShowHint;
				return result;
            }
            set 
            {
                base.ShowHint = value;
            }
        }

        /// <summary>
        /// Forwards to the base storage rule for ShowHint.
        /// </summary>
        public new bool stored_ShowHint()
		{
			bool result = base.stored_ShowHint();
			return result;
		} 
		/// <summary>
		/// TabOrder, TabStop, Visible, Anchors, AutoSize, Constraints, DragKind and Locked that
		/// follow are likewise forwarded to the base control.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public new TTabOrder TabOrder
		{
			get
			{
				TTabOrder result = base.TabOrder;
				return result;
			}
			set
			{
				base.TabOrder = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public new bool TabStop
		{
			get
			{
				bool result = base.TabStop;
				return result;
			}
			set
			{
				base.TabStop = value;
			}
		}

		/// <summary>
		/// Visible uses stored_Visible to decide whether it is written out.
		/// </summary>
		public new bool Visible
        {
            get 
            {
                bool result = base.Visible;
				return result;
            }
            set 
            {
                base.Visible = value;
            }
        }

        /// <summary>
        /// Forwards to the base storage rule for Visible.
        /// </summary>
        public new bool stored_Visible()
		{
			bool result = base.stored_Visible();
			return result;
		} 
		/// <summary>
		/// Anchors uses stored_Anchors to decide whether it is written out.
		/// </summary>
		public new TAnchors Anchors
        {
            get 
            {
                TAnchors result = base.Anchors;
				return result;
            }
            set 
            {
                base.Anchors = value;
            }
        }

        /// <summary>
        /// Forwards to the base storage rule for Anchors.
        /// </summary>
        public new bool stored_Anchors()
		{
			bool result = base.stored_Anchors();
			return result;
		} 
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool AutoSize
		{
			get
			{
				bool result = base.AutoSize;
				return result;
			}
			set
			{
				base.AutoSize = value;
			}
		}

		/// <summary>
		/// Constraints returns the base's constraints object, so editing its members changes the
		/// control's sizing limits directly.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public new TSizeConstraints Constraints
		{
			get
			{
				TSizeConstraints result = base.Constraints;
				return result;
			}
			[param: In]	set
			{
				base.Constraints = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new TDragKind DragKind
		{
			get
			{
				TDragKind result = base.DragKind;
				return result;
			}
			set
			{
				base.DragKind = value;
			}
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public new bool Locked
		{
			get
			{
				bool result = base.Locked;
				return result;
			}
			set
			{
				base.Locked = value;
			}
		}

		// -------- Inherited events

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnClick()
		{
			// The event accessors from here on read or write the base member of the same name.
			// Because of the Synchronized attribute, each call holds the instance lock while it
			// runs.
			TNotifyEvent result = base.OnClick;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnClick(TNotifyEvent Value)
		{
			base.OnClick = Value;
		} 
		/// <summary>
		/// Forwards the base's decision on whether OnClick is written out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			bool result = base.stored_OnClick();
			return result;
		}
 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TContextPopupEvent get_OnContextPopup()
		{
			TContextPopupEvent result = base.OnContextPopup;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnContextPopup(TContextPopupEvent Value)
		{
			base.OnContextPopup = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnDblClick()
		{
			TNotifyEvent result = base.OnDblClick;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDblClick(TNotifyEvent Value)
		{
			base.OnDblClick = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDragDropEvent get_OnDragDrop()
		{
			TDragDropEvent result = base.OnDragDrop;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDragDrop(TDragDropEvent Value)
		{
			base.OnDragDrop = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDragOverEvent get_OnDragOver()
		{
			TDragOverEvent result = base.OnDragOver;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDragOver(TDragOverEvent Value)
		{
			base.OnDragOver = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDrag()
		{
			TEndDragEvent result = base.OnEndDrag;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEndDrag(TEndDragEvent Value)
		{
			base.OnEndDrag = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnEnter()
		{
			TNotifyEvent result = base.OnEnter;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEnter(TNotifyEvent Value)
		{
			base.OnEnter = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnExit()
		{
			TNotifyEvent result = base.OnExit;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnExit(TNotifyEvent Value)
		{
			base.OnExit = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyDown()
		{
			TKeyEvent result = base.OnKeyDown;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyDown(TKeyEvent Value)
		{
			base.OnKeyDown = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyPressEvent get_OnKeyPress()
		{
			TKeyPressEvent result = base.OnKeyPress;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyPress(TKeyPressEvent Value)
		{
			base.OnKeyPress = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TKeyEvent get_OnKeyUp()
		{
			TKeyEvent result = base.OnKeyUp;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnKeyUp(TKeyEvent Value)
		{
			base.OnKeyUp = Value;
		} 
		/// <summary>
		/// Mouse down, move and up, and mouse enter and leave, go through the base's get_/set_
		/// methods. Each also has an event wrapper, so handlers can be set either through the
		/// method or with += and -=.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseDown()
		{
			TMouseEvent result = base.get_OnMouseDown();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseDown(TMouseEvent Value)
		{
			base.set_OnMouseDown(Value);
		} 
		/// <summary>
		/// Adds and removes handlers on the base event and keeps the base's combining rules.
		/// </summary>
		public event TMouseEvent OnMouseDown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                base.OnMouseDown += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                base.OnMouseDown -= value;
            }
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseMoveEvent get_OnMouseMove()
		{
			TMouseMoveEvent result = base.get_OnMouseMove();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseMove(TMouseMoveEvent Value)
		{
			base.set_OnMouseMove(Value);
		} 
		/// <summary>
		/// Forwards OnMouseMove subscriptions to the base event.
		/// </summary>
		public event TMouseMoveEvent OnMouseMove
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                base.OnMouseMove += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                base.OnMouseMove -= value;
            }
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseEvent get_OnMouseUp()
		{
			TMouseEvent result = base.get_OnMouseUp();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseUp(TMouseEvent Value)
		{
			base.set_OnMouseUp(Value);
		} 
		/// <summary>
		/// Forwards OnMouseUp subscriptions to the base event.
		/// </summary>
		public event TMouseEvent OnMouseUp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                base.OnMouseUp += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                base.OnMouseUp -= value;
            }
		} 
		/// <summary>
		/// Resize and the mouse wheel accessors below read and write the base members directly,
		/// with no event wrapper of their own.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnResize()
		{
			TNotifyEvent result = base.OnResize;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnResize(TNotifyEvent Value)
		{
			base.OnResize = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseWheelEvent get_OnMouseWheel()
		{
			TMouseWheelEvent result = base.OnMouseWheel;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheel(TMouseWheelEvent Value)
		{
			base.OnMouseWheel = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseWheelUpDownEvent get_OnMouseWheelDown()
		{
			TMouseWheelUpDownEvent result = base.OnMouseWheelDown;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheelDown(TMouseWheelUpDownEvent Value)
		{
			base.OnMouseWheelDown = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TMouseWheelUpDownEvent get_OnMouseWheelUp()
		{
			TMouseWheelUpDownEvent result = base.OnMouseWheelUp;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseWheelUp(TMouseWheelUpDownEvent Value)
		{
			base.OnMouseWheelUp = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TStartDragEvent get_OnStartDrag()
		{
			TStartDragEvent result = base.OnStartDrag;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnStartDrag(TStartDragEvent Value)
		{
			base.OnStartDrag = Value;
		} 
		/// <summary>
		/// The resize-constraint and docking accessors that follow also only forward to the base
		/// members of the same name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TCanResizeEvent get_OnCanResize()
		{
			TCanResizeEvent result = base.OnCanResize;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnCanResize(TCanResizeEvent Value)
		{
			base.OnCanResize = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TConstrainedResizeEvent get_OnConstrainedResize()
		{
			TConstrainedResizeEvent result = base.OnConstrainedResize;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnConstrainedResize(TConstrainedResizeEvent Value)
		{
			base.OnConstrainedResize = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDockDropEvent get_OnDockDrop()
		{
			TDockDropEvent result = base.OnDockDrop;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDockDrop(TDockDropEvent Value)
		{
			base.OnDockDrop = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TDockOverEvent get_OnDockOver()
		{
			TDockOverEvent result = base.OnDockOver;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnDockOver(TDockOverEvent Value)
		{
			base.OnDockOver = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TEndDragEvent get_OnEndDock()
		{
			TEndDragEvent result = base.OnEndDock;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnEndDock(TEndDragEvent Value)
		{
			base.OnEndDock = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TGetSiteInfoEvent get_OnGetSiteInfo()
		{
			TGetSiteInfoEvent result = base.OnGetSiteInfo;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnGetSiteInfo(TGetSiteInfoEvent Value)
		{
			base.OnGetSiteInfo = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TStartDockEvent get_OnStartDock()
		{
			TStartDockEvent result = base.OnStartDock;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnStartDock(TStartDockEvent Value)
		{
			base.OnStartDock = Value;
		} 
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TUnDockEvent get_OnUnDock()
		{
			TUnDockEvent result = base.OnUnDock;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnUnDock(TUnDockEvent Value)
		{
			base.OnUnDock = Value;
		} 
		/// <summary>
		/// The mouse-enter accessors call the base get/set methods, matching the mouse-down pattern
		/// above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseEnter()
		{
			TNotifyEvent result = base.get_OnMouseEnter();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseEnter(TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		} 
		/// <summary>
		/// Subscriptions go to the base event, so handlers added through the setter and through +=
		/// share one base member.
		/// </summary>
		public event TNotifyEvent OnMouseEnter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                base.OnMouseEnter += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                base.OnMouseEnter -= value;
            }
		} 
		/// <summary>
		/// The mouse-leave accessors mirror the mouse-enter pair and forward to the base methods.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new TNotifyEvent get_OnMouseLeave()
		{
			TNotifyEvent result = base.get_OnMouseLeave();
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new void set_OnMouseLeave(TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		} 
		/// <summary>
		/// Forwards OnMouseLeave subscriptions to the base event.
		/// </summary>
		public event TNotifyEvent OnMouseLeave
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add 
            {
                base.OnMouseLeave += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove 
            {
                // Removing a handler that was never added has the same effect as removing it on
                // the base event directly.
                base.OnMouseLeave -= value;
            }
		} 
	}
}

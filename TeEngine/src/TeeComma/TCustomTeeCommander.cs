/*
 * Provides a toolbar panel that holds buttons, separator bevels and labels and attaches to a
 * TCustomTeePanel. It lays its owned child controls out in a row or, when Vertical, in a column.
 * While attached, it registers for free notification and as an event listener on the panel. Mouse
 * events from the panel are routed to overridable hooks, and their combined result decides whether
 * the panel cancels its own mouse handling. Owned controls are enabled only while a panel is
 * attached. An optional gradient is painted inside the bevel borders.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
namespace TeeComma
{
	using TeCanvas;
	using TeEngine;
	using TeeProcs;
	[Borland.Delphi.TUnitNameAttribute("TeeComma")]
	public class TCustomTeeCommander : TCustomPanelNoCaption, ITeeEventListener
	{
		/// <summary>
		/// Holds the button from the most recent meDown event so DoMouseDown overrides can read it;
		/// the constructor starts it at mbLeft.
		/// </summary>
		internal TMouseButton FMouseButton;
		/// <summary>
		/// Set only through SetPanel (the Panel property) so registration with the old and new
		/// panel stays balanced.
		/// </summary>
		internal TCustomTeePanel FPanel;
		/// <summary>
		/// Read by ReAlignTeeControls and CreateButton to choose which axis APos runs along.
		/// </summary>
		internal bool FVertical;
		/// <summary>
		/// Passed to the gradient as its change callback, so any gradient edit repaints the
		/// commander.
		/// </summary>
		internal void CanvasChanged(System.Object Sender)
		{
			Invalidate();
		}
		
		/// <summary>
		/// Lazy creation means any read of the Gradient property allocates one; Paint reads the
		/// field directly so an unused gradient is never created just to draw.
		/// </summary>
		internal TTeeGradient GetGradient()
		{
			if (FGradient == null) {
				FGradient = new TTeeGradient(new TNotifyEvent(CanvasChanged));
			}
			TTeeGradient result = FGradient;
			return result;
		}
		
		/// <summary>
		/// Places each child owned by this at running offset P along the main axis and 4 on the
		/// cross axis, assigning before advancing: bevels add 6, everything else 29. Example,
		/// horizontal button, button, bevel, button: Left 4, 33, 62, then 68. Children owned by
		/// another component are skipped and keep their position.
		/// </summary>
		internal void ReAlignTeeControls()
		{
			int I = 0;
			TControl AControl = null;
			int P = 4;
			int stop1 = ControlCount - 1;
			for (I = 0; I <= stop1; I++) {
				if (object.Equals(TComponentHelper.get_Owner(get_Controls(I)), this)) {
					AControl = get_Controls(I);
					if (FVertical) {
						AControl.Left = 4;
						AControl.Top = P;
					}
					else {
						AControl.Left = P;
						AControl.Top = 4;
					}
					// Bevels are reshaped to span the cross axis minus 4 pixels at each end, e.g.
					// Height 33 gives a 2x25 left line.
					if (get_Controls(I) is TBevel) {
						P += 6;
						TBevel ABevel = (TBevel)get_Controls(I);
						if (FVertical) {
							ABevel.Shape = Borland.Vcl.TBevelShape.bsTopLine;
							ABevel.Width = Width - 8;
							ABevel.Height = 2;
						}
						else {
							ABevel.Shape = Borland.Vcl.TBevelShape.bsLeftLine;
							ABevel.Width = 2;
							ABevel.Height = Height - 8;
						}
					}
					else P += 29;
				}
			}
		}
		
		/// <summary>
		/// A non-null value is copied with Assign into this commander's own gradient, creating it
		/// if needed, so the caller keeps ownership of Value. Null frees the gradient, so Paint
		/// skips drawing until the Gradient property is read again and makes a new one.
		/// </summary>
		internal void SetGradient(TTeeGradient Value)
		{
			if (Value != null) {
				Gradient.Assign(Value);
			}
			else {
				// FreeAndNil needs a ref object variable, so the field goes through a local; the
				// local comes back null and that null is stored.
				System.Object OldGradient = FGradient;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldGradient);
				FGradient = OldGradient as TTeeGradient;
			}
		}
		
		/// <summary>
		/// Does nothing if the value is unchanged. An aligned commander is switched to alLeft for
		/// vertical or alTop for horizontal; with alNone its placement is left alone. Children are
		/// laid out again either way.
		/// </summary>
		internal void SetVertical(bool Value)
		{
			if (FVertical != Value) {
				FVertical = Value;
				if (Align != Borland.Vcl.TAlign.alNone) {
					if (FVertical) {
						Align = Borland.Vcl.TAlign.alLeft;
					}
					else {
						Align = Borland.Vcl.TAlign.alTop;
					}
				}
				ReAlignTeeControls();
			}
		}

		/// <summary>
		/// Empty hooks for descendants; TeeEvent calls them for the panel's down, move and up
		/// events.
		/// </summary>
		protected internal virtual void DoMouseDown(int X, int Y)
		{
			
		}
		
		protected internal virtual void DoMouseMove(int X, int Y, [In] Borland.Vcl.TShiftState Shift)
		{
			
		}
		
		protected internal virtual void DoMouseUp()
		{
			
		}
		
		/// <summary>
		/// TeeEvent negates this into the panel's CancelMouse, so the default true lets the panel
		/// go on handling the mouse.
		/// </summary>
		protected internal virtual bool DoPanelMouse()
		{
			bool result = true;
			return result;
		}
		
		/// <summary>
		/// Each pass scans all children, counts the owned ones and frees the last one found, then
		/// rescans because freeing changes the Controls indices. The loop stops on the first pass
		/// that finds none, so the pass after the final free is the exit. RemovingControl runs
		/// before each Free.
		/// </summary>
		protected internal void FreeOwnedControls()
		{
			int I = 0;
			int Index = 0;
			int Count = 0;
			do  {
				Count = 0;
				Index = -1;
				int stop2 = ControlCount - 1;
				for (I = 0; I <= stop2; I++) {
					if (object.Equals(TComponentHelper.get_Owner(get_Controls(I)), this)) {
						Count ++;
						Index = I;
					}
				}
				if (Index != -1) {
					RemovingControl(get_Controls(Index));
					get_Controls(Index).Free();
				}
			} while (!(Count == 0));
		}

		/// <summary>
		/// After streaming, a commander with no panel takes its parent if that is a
		/// TCustomTeePanel. Otherwise it takes the first TCustomTeePanel in the parent's Components
		/// list, which holds components owned by the parent rather than its child controls. Owned
		/// controls are then enabled only if a panel was found.
		/// </summary>
		protected internal override void Loaded()
		{
			base.Loaded();
			if (FPanel == null && Parent != null) {
				if (Parent is TCustomTeePanel) {
					Panel = Parent as TCustomTeePanel;
				}
				else {
					int I = 0;
					TWinControl WC = Parent;
					int stop3 = TComponentHelper.get_ComponentCount(WC) - 1;
					for (I = 0; I <= stop3; I++) {
						if (TComponentHelper.get_Components(WC, I) is TCustomTeePanel) {
							Panel = TComponentHelper.get_Components(WC, I) as TCustomTeePanel;
							break;
						}
					}
				}
			}
			ShowHideControls(FPanel != null);
		}

		/// <summary>
		/// Setting Panel to null goes through SetPanel, which unregisters and disables the
		/// controls. SetPanel's FreeNotification call is what makes this notification arrive when
		/// the panel is freed.
		/// </summary>
		protected internal override void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			base.Notification(AComponent, Operation);
			if (Operation == Borland.Vcl.TOperation.opRemove && FPanel != null && object.Equals(AComponent, FPanel))
				Panel = null;
		}
		
		/// <summary>
		/// Draws only an existing, visible gradient. The client rect is shrunk by BevelWidth per
		/// side for each bevel that is not bvNone, e.g. a 400x33 client with both bevels at width 1
		/// gives (2,2,398,31). A temporary TTeeCanvas3D wraps the VCL Canvas and is freed even if
		/// drawing throws.
		/// </summary>
		protected internal override void Paint()
		{
			base.Paint();
			if (FGradient != null && FGradient.Visible) {
				CommaRectState State = new CommaRectState();
				
				State.tmpRect = this.GetClientRect();
				InflateForBevel(this, ref State, BevelInner);
				InflateForBevel(this, ref State, BevelOuter);
				TTeeCanvas ACanvas = new TTeeCanvas3D(); 
				try {
					ACanvas.ReferenceCanvas = Canvas;
					FGradient.Draw(ACanvas, State.tmpRect, 0);
				}
				finally {
					ACanvas.Free();
				}
			}
		}
		
		/// <summary>
		/// Hook called by FreeOwnedControls just before each owned child is freed.
		/// </summary>
		protected internal virtual void RemovingControl(Borland.Vcl.TControl AControl)
		{
			
		}
		
		/// <summary>
		/// Unregisters from the old panel before replacing it, so the old panel can no longer
		/// notify or send events here. With the new panel, free notification is always requested,
		/// but the listener is added only if the panel has a Listeners list. Enabling is skipped
		/// while the component is being destroyed.
		/// </summary>
		protected internal virtual void SetPanel([In] TCustomTeePanel Value)
		{
			if (FPanel != null) {
				FPanel.RemoveFreeNotification(this);
				FPanel.RemoveListener(this);
			}
			
			FPanel = Value;
			
			if (FPanel != null) {
				FPanel.FreeNotification(this);
				if (FPanel.Listeners != null)
					FPanel.Listeners.Add(this);
			}
			
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
				ShowHideControls(FPanel != null);
		}

		/// <summary>
		/// Enables or disables only the children owned by this; nothing is touched while the
		/// component is being destroyed.
		/// </summary>
		protected internal virtual void ShowHideControls(bool Value)
		{
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
			{
				int I = 0;
				int stop4 = ControlCount - 1;
				for (I = 0; I <= stop4; I++) {
					if (object.Equals(TComponentHelper.get_Owner(get_Controls(I)), this)) {
						get_Controls(I).Enabled = Value;
					}
				}
			}
		}

		/// <summary>
		/// For mouse events, meDown stores the button before calling DoMouseDown so the override
		/// sees it. CancelMouse is set after every mouse event, including kinds the switch ignores.
		/// The early return keeps mouse events out of the view-change branch. A TTeeView3DEvent
		/// re-applies enabled state from whether a panel is attached.
		/// </summary>
		protected internal void TeeEvent(TTeeEvent Event)
		{
			if (Event is TTeeMouseEvent) {
				TTeeMouseEvent TMouse = Event as TTeeMouseEvent;
				switch (TMouse.Event)
				{
					case TTeeMouseEventKind.meDown: 
						FMouseButton = TMouse.Button;
						DoMouseDown(TMouse.X, TMouse.Y);
						break;
					
					case TTeeMouseEventKind.meMove: 
						DoMouseMove(TMouse.X, TMouse.Y, TMouse.Shift);
						break;
					
					case TTeeMouseEventKind.meUp: 
						DoMouseUp();
						break;
					}
				TMouse.Sender.CancelMouse = !DoPanelMouse();
				return ;
			}
			
			if (Event is TTeeView3DEvent) {
				ShowHideControls(Panel != null);
			}
		}
		/// <summary>
		/// Explicit interface implementation that forwards the panel's listener calls to the
		/// protected handler.
		/// </summary>
		void ITeeEventListener.TeeEvent(TTeeEvent Event)
		{
			TeeEvent(Event);
		}
		
		/// <summary>
		/// Returns the Chart message when the panel is a TCustomAxisPanel and the Panel message
		/// otherwise, including when no panel is attached, since null fails the type test.
		/// </summary>
		protected internal string TeePanelClass()
		{
			string result = "";
			if (FPanel is TCustomAxisPanel) {
				result = TeeProCo.Units.TeeProCo.TeeCommanMsg_Chart;
			}
			else {
				result = TeeProCo.Units.TeeProCo.TeeCommanMsg_Panel;
			}
			return result;
		}
		
		/// <summary>
		/// Panel = null runs SetPanel, which has nothing to unregister yet. Default size is 400x33.
		/// Align becomes alTop only when placed at design time while the owner is not loading from
		/// a stream.
		/// </summary>
		public TCustomTeeCommander(System.ComponentModel.Component AOwner)
            : base(AOwner)
		{
			Panel = null;
			Height = 33;
			Width = 400;
			FMouseButton = TMouseButton.mbLeft;
			ShowHint = true;
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && (TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(this)) & TComponentState.csLoading) == 0)
				Align = Borland.Vcl.TAlign.alTop;
		}

		/// <summary>
		/// The Disposed_ flag makes repeated calls do nothing. Owned children are freed first, so
		/// RemovingControl overrides run while the panel is still attached. Panel = null then
		/// unregisters from the panel before the base destructor runs.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_) {
				FreeOwnedControls();
				FGradient.Free();
				Panel = null;
				base.Destroy();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Always creates a vertical line of height Height-4 at Top 2 and Left APos, whatever the
		/// orientation. ReAlignTeeControls later reorients and resizes it, since it is owned by
		/// this.
		/// </summary>
		public void CreateBevel(int APos)
		{
			TBevel B = new TBevel(this);
			B.Shape = Borland.Vcl.TBevelShape.bsLeftLine;
			B.Width = 2;
			B.Height = Height - 4;
			B.Top = 2;
			B.Left = APos;
			B.Parent = this;
		}
		
		/// <summary>
		/// The glyph is loaded only for a non-empty resource name; an empty name still passes a
		/// blank, non-null bitmap. The temporary bitmap can be freed here because the other
		/// overload copies it into the glyph with Assign.
		/// </summary>
		public TSpeedButton CreateButton(int APos, TNotifyEvent AProc, [In] string AHint, [In] string AResName, [Optional, DefaultParameterValue(0)] int AGroupIndex)
		{
			TBitmap ABitmap = new TBitmap();
			try {
				if (!string.IsNullOrEmpty(AResName))
					TeeProcs.Units.TeeProcs.TeeLoadBitmap(ABitmap, AResName, "");
				return CreateButton(APos, AProc, AHint, ABitmap, AGroupIndex);
			}
			finally {
				ABitmap.Free();
			}
		}
		
		/// <summary>
		/// Makes a 25x25 flat button at APos on the main axis and 4 on the cross axis, matching
		/// ReAlignTeeControls' 4 + 25 spacing. NumGlyphs 2 tells the VCL that the glyph bitmap
		/// holds two images side by side.
		/// </summary>
		public TSpeedButton CreateButton(int APos, TNotifyEvent AProc, [In] string AHint, TBitmap ABitmap, [Optional, DefaultParameterValue(0)] int AGroupIndex)
		{
			TSpeedButton result = new TSpeedButton(this);
			result.OnClick = AProc;
			if (FVertical) {
				result.SetBounds(4, APos, 25, 25);
			}
			else {
				result.SetBounds(APos, 4, 25, 25);
			}
			result.Down = true;
			result.Flat = true;
			result.ParentShowHint = true;
			result.Hint = AHint;
			result.Parent = this;
			result.GroupIndex = AGroupIndex;
			if (ABitmap != null) {
				result.Glyph.Assign(ABitmap);
				result.NumGlyphs = (Borland.Vcl.TNumGlyphs)2;
			}
			return result;
		}
		
		/// <summary>
		/// Top is fixed at 12 and APos always sets Left, whatever the orientation. Being owned by
		/// this, the label is also repositioned by ReAlignTeeControls with a 29-pixel step.
		/// Transparent lets the gradient show behind it.
		/// </summary>
		public TLabel CreateLabel(int APos, TColor AColor)
		{
			TLabel result = new TLabel(this);
			result.Left = APos;
			result.Top = 12;
			result.Font.Name = TeCanvas.Units.TeCanvas.GetDefaultFontName;
			result.Font.Color = AColor;
			result.Font.Size = TeCanvas.Units.TeCanvas.GetDefaultFontSize;
			result.Caption = "";
			result.Parent = this;
			result.Transparent = true;
			return result;
		}

        /// <summary>
        /// Reading this property creates the gradient if it does not exist.
        /// </summary>
        [Browsable(true)]
		public TTeeGradient Gradient
		{
			get { return GetGradient(); }
			set { SetGradient(value); }
		}

        [Browsable(true)]
		public TCustomTeePanel Panel
		{
			get { return FPanel; }
			[param: In]
			set { SetPanel(value); }
		}

        /// <summary>
        /// Setting this property runs SetVertical, which may change Align and relays out children.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool Vertical
        {
            get { return FVertical; }
            set { SetVertical(value); }
        }

        /// <summary>
        /// Assigning Align here does not relay out children; only SetVertical does.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Borland.Vcl.TAlign Align
        {
            get { return base.Align; }
            set { base.Align = value; }
        }

        /// <summary>
        /// These redeclarations pass straight through to the base panel and publish it with the
        /// given design-time defaults.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Borland.Vcl.TBevelCut BevelInner
        {
            get { return base.BevelInner; }
            set { base.BevelInner = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)2)]
        public new Borland.Vcl.TBevelCut BevelOuter
        {
            get { return base.BevelOuter; }
            set { base.BevelOuter = value; }
        }

        [Browsable(true)]
        [DefaultValue(1)]
        public new Borland.Vcl.TBevelWidth BevelWidth
        {
            get { return base.BevelWidth; }
            set { base.BevelWidth = value; }
        }

        [Browsable(true)]
        [DefaultValue(0)]
        public new Borland.Vcl.TBorderWidth BorderWidth
        {
            get { return base.BorderWidth; }
            set { base.BorderWidth = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Borland.Vcl.TBorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// Accessor pairs pass values to the base unchanged; each stored_ method returns the base's
        /// own answer.
        /// </summary>
        public new Borland.Vcl.TColor get_Color()
        {
            Borland.Vcl.TColor result = base.Color;
            return result;
        }
        public new void set_Color(Borland.Vcl.TColor Value)
        {
            base.Color = Value;
        }
        public new bool stored_Color()
        {
            bool result = base.stored_Color();
            return result;
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Borland.Vcl.TDragMode DragMode
        {
            get { return base.DragMode; }
            set { base.DragMode = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-12))]
        public new Borland.Vcl.TCursor DragCursor
        {
            get { return base.DragCursor; }
            set { base.DragCursor = value; }
        }

        public new bool get_Enabled()
        {
            bool result = base.Enabled;
            return result;
        }
        public new void set_Enabled(bool Value)
        {
            base.Enabled = Value;
        }
        public new bool stored_Enabled()
        {
            bool result = base.stored_Enabled();
            return result;
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool ParentColor
        {
            get { return base.ParentColor; }
            set { base.ParentColor = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentShowHint
        {
            get { return base.ParentShowHint; }
            set { base.ParentShowHint = value; }
        }

        [Browsable(true)]
        public new Borland.Vcl.TPopupMenu PopupMenu
        {
            get { return base.PopupMenu; }
            set { base.PopupMenu = value; }
        }

        public new bool get_ShowHint()
        {
            bool result = base.ShowHint;
            return result;
        }
        public new void set_ShowHint(bool Value)
        {
            base.ShowHint = Value;
        }
        public new bool stored_ShowHint()
        {
            bool result = base.stored_ShowHint();
            return result;
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new Borland.Vcl.TTabOrder TabOrder
        {
            get { return base.TabOrder; }
            set { base.TabOrder = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool TabStop
        {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }

        public new bool get_Visible()
        {
            bool result = base.Visible;
            return result;
        }
        public new void set_Visible(bool Value)
        {
            base.Visible = Value;
        }
        public new bool stored_Visible()
        {
            bool result = base.stored_Visible();
            return result;
        }

        public new Borland.Vcl.TAnchors get_Anchors()
        {
            Borland.Vcl.TAnchors result = base.Anchors;
            return result;
        }
        public new void set_Anchors(Borland.Vcl.TAnchors Value)
        {
            base.Anchors = Value;
        }
        public new bool stored_Anchors()
        {
            bool result = base.stored_Anchors();
            return result;
        }

        [Browsable(true)]
        public new Borland.Vcl.TSizeConstraints Constraints
        {
            get { return base.Constraints; }
            [param: In]
            set { base.Constraints = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public new Borland.Vcl.TDragKind DragKind
        {
            get { return base.DragKind; }
            set { base.DragKind = value; }
        }

        /// <summary>
        /// Synchronized makes each event accessor lock on this instance while it reads or writes
        /// the base handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnClick()
        {
            Borland.Vcl.TNotifyEvent result = base.OnClick;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnClick = Value;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool result = base.stored_OnClick();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TContextPopupEvent get_OnContextPopup()
        {
            Borland.Vcl.TContextPopupEvent result = base.OnContextPopup;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value)
        {
            base.OnContextPopup = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnDblClick()
        {
            Borland.Vcl.TNotifyEvent result = base.OnDblClick;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnDblClick = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TDragDropEvent get_OnDragDrop()
        {
            Borland.Vcl.TDragDropEvent result = base.OnDragDrop;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value)
        {
            base.OnDragDrop = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TDragOverEvent get_OnDragOver()
        {
            Borland.Vcl.TDragOverEvent result = base.OnDragOver;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDragOver(Borland.Vcl.TDragOverEvent Value)
        {
            base.OnDragOver = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TEndDragEvent get_OnEndDrag()
        {
            Borland.Vcl.TEndDragEvent result = base.OnEndDrag;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value)
        {
            base.OnEndDrag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TStartDragEvent get_OnStartDrag()
        {
            Borland.Vcl.TStartDragEvent result = base.OnStartDrag;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnStartDrag(Borland.Vcl.TStartDragEvent Value)
        {
            base.OnStartDrag = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnEnter()
        {
            Borland.Vcl.TNotifyEvent result = base.OnEnter;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEnter(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnEnter = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnExit()
        {
            Borland.Vcl.TNotifyEvent result = base.OnExit;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnExit(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnExit = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMouseEvent get_OnMouseDown()
        {
            Borland.Vcl.TMouseEvent result = base.OnMouseDown;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
        {
            base.OnMouseDown = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
        {
            Borland.Vcl.TMouseMoveEvent result = base.OnMouseMove;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
        {
            base.OnMouseMove = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TMouseEvent get_OnMouseUp()
        {
            Borland.Vcl.TMouseEvent result = base.OnMouseUp;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
        {
            base.OnMouseUp = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnResize()
        {
            Borland.Vcl.TNotifyEvent result = base.OnResize;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnResize(Borland.Vcl.TNotifyEvent Value)
        {
            base.OnResize = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TConstrainedResizeEvent get_OnConstrainedResize()
        {
            Borland.Vcl.TConstrainedResizeEvent result = base.OnConstrainedResize;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnConstrainedResize(Borland.Vcl.TConstrainedResizeEvent Value)
        {
            base.OnConstrainedResize = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TCanResizeEvent get_OnCanResize()
        {
            Borland.Vcl.TCanResizeEvent result = base.OnCanResize;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCanResize(Borland.Vcl.TCanResizeEvent Value)
        {
            base.OnCanResize = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TDockDropEvent get_OnDockDrop()
        {
            Borland.Vcl.TDockDropEvent result = base.OnDockDrop;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDockDrop(Borland.Vcl.TDockDropEvent Value)
        {
            base.OnDockDrop = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TDockOverEvent get_OnDockOver()
        {
            Borland.Vcl.TDockOverEvent result = base.OnDockOver;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnDockOver(Borland.Vcl.TDockOverEvent Value)
        {
            base.OnDockOver = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TEndDragEvent get_OnEndDock()
        {
            Borland.Vcl.TEndDragEvent result = base.OnEndDock;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnEndDock(Borland.Vcl.TEndDragEvent Value)
        {
            base.OnEndDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TStartDockEvent get_OnStartDock()
        {
            Borland.Vcl.TStartDockEvent result = base.OnStartDock;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnStartDock(Borland.Vcl.TStartDockEvent Value)
        {
            base.OnStartDock = Value;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TUnDockEvent get_OnUnDock()
        {
            Borland.Vcl.TUnDockEvent result = base.OnUnDock;
            return result;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnUnDock(Borland.Vcl.TUnDockEvent Value)
        {
            base.OnUnDock = Value;
        }

        /// <summary>
        /// Shrinks State.tmpRect by BevelWidth on all four sides unless the bevel is bvNone. The
        /// ref parameter carries the change back to Paint, which calls this once for the inner and
        /// once for the outer bevel.
        /// </summary>
        private static void InflateForBevel([In] TCustomTeeCommander Self, [In] ref CommaRectState State, Borland.Vcl.TBevelCut Bevel)
        {
            if (Bevel != Borland.Vcl.TBevelCut.bvNone)
                Borland.Vcl.Units.Windows.InflateRect(ref State.tmpRect, -(int)Self.BevelWidth, -(int)Self.BevelWidth);
        }

    }
}

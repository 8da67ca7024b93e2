/*
 * Lays out a row of flat image buttons inside a caption-less panel, keeps them sized to fit, moves
 * a keyboard focus marker among the visible ones and reports clicks through OnButtonClicked. The
 * constructor creates the hint list, then every button, then the hints, then a default size. Every
 * size change, whether through SetBounds before a window exists or through WM_SIZE afterwards,
 * funnels into SetSize, which divides the width among the visible buttons. Mouse, arrow and space
 * input all update the shared FocusedButton index and repaint the old and new button. Attaching a
 * TCustomTeePanel through Panel registers this control for that panel's free notification and its
 * events, which reach the empty virtual DoTeeEvent; EnableButtons, PageCount and Print are
 * likewise empty virtual hooks here.
 */
namespace TeeNavigator {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using TeeNavigator.Units;
    using TeeProcs;
    
    
    /// <summary>
    /// Navigator panel whose Buttons array is indexed by TTeeNavigateBtn positions from nbFirst to
    /// nbCancel; it also implements ITeeEventListener so an attached panel can push events to it.
    /// </summary>
    [TUnitName("TeeNavigator")]
    public class TCustomTeeNavigator : TCustomPanelNoCaption, ITeeEventListener {
        
        /// <summary>
        /// Windows message numbers that the MessageMethod attributes below bind to their handler
        /// methods.
        /// </summary>
        private const int WM_SIZE = 0x0005;
        
        private const int WM_SETFOCUS = 0x0007;
        
        private const int WM_KILLFOCUS = 0x0008;
        
        private const int WM_GETDLGCODE = 0x0087;
        
        /// <summary>
        /// Control-message number for the enabled-state change, routed to CMEnabledChanged.
        /// </summary>
        private const int CM_ENABLEDCHANGED = 0xB000 + 12;
        
        /// <summary>
        /// Dialog code returned from WMGetDlgCode so that arrow keys are delivered to this control
        /// rather than consumed by dialog navigation.
        /// </summary>
        private const int DLGC_WANTARROWS = 0x0001;
        
        /// <summary>
        /// Virtual-key codes handled in KeyDown: space clicks the focused button, left and right
        /// move the focus.
        /// </summary>
        private const int VK_SPACE = 0x20;
        
        private const int VK_LEFT = 0x25;
        
        private const int VK_RIGHT = 0x27;
        
        /// <summary>
        /// User-supplied hint overrides, one per button position; an empty entry keeps the default
        /// hint. Its OnChange is wired to HintsChanged, so any edit reapplies all hints.
        /// </summary>
        internal TStrings FHints;
        
        /// <summary>
        /// Default hint text per button position, created lazily and refilled on every InitHints
        /// call.
        /// </summary>
        internal TStrings FDefHints;
        
        /// <summary>
        /// Width in pixels that SetSize gives each visible button before remainder pixels are
        /// spread.
        /// </summary>
        internal int ButtonWidth;
        
        /// <summary>
        /// Minimum button size in pixels, set to 20 by 18 in InitButtons; SetSize enlarges the
        /// control to at least this size per visible button.
        /// </summary>
        internal TPoint MinBtnSize;
        
        /// <summary>
        /// Button that currently carries the keyboard focus marker; it starts at nbFirst and is
        /// changed by mouse down and by the arrow keys.
        /// </summary>
        internal TTeeNavigateBtn FocusedButton;
        
        /// <summary>
        /// Single handler behind the OnButtonClicked event, called from BtnClick with the clicked
        /// position.
        /// </summary>
        internal TNotifyButtonClickedEvent FOnButtonClicked;
        
        /// <summary>
        /// Attached panel, kept in step with its free-notification and listener registration by
        /// SetPanel.
        /// </summary>
        internal TCustomTeePanel FPanel;
        
        /// <summary>
        /// One button per TTeeNavigateBtn position, allocated in the constructor and filled by
        /// InitButtons; SetSize, InitHints and KeyDown index it by casting the enum value to int.
        /// </summary>
        public TTeeNavButton[] Buttons;
        
        /// <summary>
        /// Mouse-down handler for every button. It records the pressed button as focused and then
        /// either takes focus for the control (the focus message then repaints the new button) or,
        /// if focus is already here and the button changed, repaints both. With TabStop off, only
        /// the index is updated and nothing is repainted.
        /// </summary>
        internal void BtnMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y) {
            TTeeNavigateBtn tempP;
            // Keep the previous focus so that its button can be repainted once the marker has
            // moved.
            tempP = this.FocusedButton;
            this.FocusedButton = (Sender as TTeeNavButton).Index;
            // GetFocus returns the window handle that has keyboard focus; comparing it with this
            // control's Handle tells whether focus must still be taken.
            if ((this.TabStop && ((IntPtr)Windows.GetFocus() != this.Handle))) {
                if (this.CanFocus()) {
                    this.SetFocus();
                }
            }
            else {
                if ((this.TabStop && ((IntPtr)Windows.GetFocus() == this.Handle))) {
                    if ((tempP != this.FocusedButton)) {
                        // Repainting both buttons removes the marker from the old one and draws it
                        // on the new one.
                        this.Buttons[((int)(tempP))].Invalidate();
                        this.Buttons[((int)(this.FocusedButton))].Invalidate();
                    }
                }
            }
        }
        
        /// <summary>
        /// Shared OnClick handler for all buttons; the sender's Index identifies the position
        /// passed on to BtnClick.
        /// </summary>
        internal void ClickHandler(object Sender) {
            this.BtnClick((Sender as TTeeNavButton).Index);
        }
        
        /// <summary>
        /// Re-fits the current size through SetSize and writes it back only when it changed. It
        /// calls base.SetBounds so that this class's SetBounds override does not run SetSize a
        /// second time.
        /// </summary>
        internal void CheckSize() {
            int W;
            int H;
            W = this.Width;
            H = this.Height;
            this.SetSize(ref W, ref H);
            if (((W != Width) 
                        || (H != Height))) {
                base.SetBounds(this.Left, this.Top, W, H);
            }
        }
        
        /// <summary>
        /// OnChange handler of FHints: any edit to the user hints reapplies the defaults and the
        /// overrides.
        /// </summary>
        internal void HintsChanged(object Sender) {
            this.InitHints();
        }
        
        /// <summary>
        /// Adjusts W and H to a size the buttons fit into and positions every button. It counts
        /// visible buttons (at least 1), raises W to count times MinBtnSize.X and H to
        /// MinBtnSize.Y, and splits W evenly. With Align alNone, W is cut down to an exact
        /// multiple. Otherwise the leftover pixels are spread one each over several buttons.
        /// Example: W 241 with 4 visible buttons and no alignment gives ButtonWidth 60 and W 240.
        /// </summary>
        internal void SetSize(ref int W, ref int H) {
            TTeeNavigateBtn tempP;
            int I;
            int JJ;
            int J;
            int X;
            int Rest;
            int Extra;
            // Skipped while the lowest ComponentState flag is set; Loaded calls CheckSize
            // afterwards to do the layout once.
            if ((((int)(TComponentHelper.get_ComponentState(this)) & 1) == 0)) {
                {
                    // Guards against running before InitButtons has filled the array, because
                    // setting the size can reach this method early.
                    if ((this.Buttons[((int)(TTeeNavigateBtn.nbFirst))] != null)) {
                        {
                            I = 0;
                            tempP = TTeeNavigateBtn.nbFirst;
                            while ((tempP != TTeeNavigateBtn.nbCancel + 1)) {
                                if (this.Buttons[((int)(tempP))].Visible) {
                                    I = (I + 1);
                                }
                                tempP += 1;
                            }
                            // With no visible buttons, the count is forced to 1 so that the
                            // division below never divides by zero.
                            if ((I == 0)) {
                                I = (I + 1);
                            }
                            if ((W < (I * this.MinBtnSize.X))) {
                                W = (I * this.MinBtnSize.X);
                            }
                            if ((H < this.MinBtnSize.Y)) {
                                H = this.MinBtnSize.Y;
                            }
                            J = H;
                            // A single border takes 4 pixels off the button height, 2 on each
                            // side.
                            if ((this.BorderStyle == TBorderStyle.bsSingle)) {
                                J = (J - 4);
                            }
                            this.ButtonWidth = (W / I);
                            JJ = (I * this.ButtonWidth);
                            // Only an unaligned control may shrink its width to fit; an aligned
                            // one keeps the width it was given and spreads the leftover instead.
                            if ((this.Align == TAlign.alNone)) {
                                W = JJ;
                            }
                            X = 0;
                            Rest = (W - JJ);
                            // JJ now serves as a running error term that starts at half the count,
                            // so the remainder pixels are spread out rather than bunched at one
                            // end.
                            JJ = (I / 2);
                            tempP = TTeeNavigateBtn.nbFirst;
                            while ((tempP != TTeeNavigateBtn.nbCancel + 1)) {
                                if (this.Buttons[((int)(tempP))].Visible) {
                                    Extra = 0;
                                    // Each visible button subtracts Rest from the error term and
                                    // takes one extra pixel whenever the term goes negative; this
                                    // happens exactly Rest times. Example: W 243, 4 buttons gives
                                    // width 60 and Rest 3, and JJ goes 2, -1 to 3 (+1), 0, -3 to 1
                                    // (+1), -2 to 2 (+1), so the widths are 61, 60, 61, 61.
                                    if ((Rest != 0)) {
                                        JJ = (JJ - Rest);
                                        if ((JJ < 0)) {
                                            JJ = (JJ + I);
                                            Extra = 1;
                                        }
                                    }
                                    this.Buttons[((int)(tempP))].SetBounds(X, 0, (this.ButtonWidth + Extra), J);
                                    X = (X + (this.ButtonWidth + Extra));
                                }
                                else {
                                    // Hidden buttons are parked just beyond the right edge so that
                                    // they take no space in the row.
                                    this.Buttons[((int)(tempP))].SetBounds((this.Width + 1), 0, this.ButtonWidth, this.Height);
                                }
                                tempP += 1;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Handles WM_SIZE: after base processing it snaps the new size to fit the buttons and
        /// marks the message as handled with a zero result.
        /// </summary>
        [MessageMethod(WM_SIZE)]
        public virtual void WMSize(ref TWMSize Message) {
            base.WMSize(ref Message);
            this.CheckSize();
            Message.Result = new IntPtr(0);
        }
        
        /// <summary>
        /// Gaining or losing focus only repaints the focused button, so that its focus marker
        /// appears or disappears.
        /// </summary>
        [MessageMethod(WM_SETFOCUS)]
        public virtual void WMSetFocus(ref TWMSetFocus Message) {
            this.Buttons[((int)(this.FocusedButton))].Invalidate();
        }
        
        [MessageMethod(WM_KILLFOCUS)]
        public virtual void WMKillFocus(ref TWMKillFocus Message) {
            this.Buttons[((int)(this.FocusedButton))].Invalidate();
        }
        
        /// <summary>
        /// Asks Windows to deliver arrow keys to this control, which KeyDown needs for moving the
        /// focus.
        /// </summary>
        [MessageMethod(WM_GETDLGCODE)]
        public virtual void WMGetDlgCode(ref TWMNoParams Message) {
            Message.Result = new IntPtr(DLGC_WANTARROWS);
        }
        
        /// <summary>
        /// After the base handles the enabled change, it recomputes button states unless the lowest
        /// ComponentState flag is set; Loaded covers that case.
        /// </summary>
        [MessageMethod(CM_ENABLEDCHANGED)]
        public virtual void CMEnabledChanged(ref TMessage Message) {
            base.CMEnabledChanged(ref Message);
            if ((((int)(TComponentHelper.get_ComponentState(this)) & 1) == 0)) {
                this.EnableButtons();
            }
        }
        
        /// <summary>
        /// Event arriving from the attached panel as a listener; it is passed to the virtual
        /// DoTeeEvent.
        /// </summary>
        protected internal void TeeEvent(TTeeEvent Event) {
            this.DoTeeEvent(Event);
        }
        
        /// <summary>
        /// Explicit interface implementation that routes the panel's listener call into the class's
        /// own TeeEvent.
        /// </summary>
        void ITeeEventListener.TeeEvent(TTeeEvent Event) {
            this.TeeEvent(Event);
        }
        
        /// <summary>
        /// Common path for every button click, whether by mouse or by space key. Button states are
        /// refreshed first, then the OnButtonClicked handler, if any, receives the position.
        /// </summary>
        protected internal virtual void BtnClick(TTeeNavigateBtn Index) {
            this.EnableButtons();
            if ((this.FOnButtonClicked != null)) {
                this.FOnButtonClicked(Index);
            }
        }
        
        /// <summary>
        /// Keyboard navigation among the buttons. J keeps the old focus so that it can be
        /// repainted. Left and right step over hidden buttons, and space clicks the focused button.
        /// </summary>
        protected override void KeyDown(ref ushort Key, TShiftState Shift) {
            TTeeNavigateBtn I;
            TTeeNavigateBtn J;
            J = this.FocusedButton;
            switch (Key) {
                case VK_LEFT:
                    I = this.FocusedButton;
                    // Steps left until a visible button or nbFirst is reached; already at nbFirst,
                    // the loop ends at once with no change. Example: from position 3 with 2 hidden
                    // and 1 visible, focus moves to 1.
                    do {
                        if ((I > TTeeNavigateBtn.nbFirst)) {
                            I -= 1;
                        }
                    }
                    while (!((I == TTeeNavigateBtn.nbFirst) 
                                || this.Buttons[((int)(I))].Visible));
                    // Repaint only when the focus actually moved, to avoid redrawing at the ends
                    // of the row.
                    if ((I != this.FocusedButton)) {
                        this.FocusedButton = I;
                        this.Buttons[((int)(J))].Invalidate();
                        this.Buttons[((int)(this.FocusedButton))].Invalidate();
                    }
                    break;
                case VK_RIGHT:
                    I = this.FocusedButton;
                    // Mirror of the left case: steps right over hidden buttons and stops at
                    // nbCancel.
                    do {
                        if ((I < TTeeNavigateBtn.nbCancel)) {
                            I += 1;
                        }
                    }
                    while (!((I == TTeeNavigateBtn.nbCancel) 
                                || this.Buttons[((int)(I))].Visible));
                    if ((I != this.FocusedButton)) {
                        this.FocusedButton = I;
                        this.Buttons[((int)(J))].Invalidate();
                        this.Buttons[((int)(this.FocusedButton))].Invalidate();
                    }
                    break;
                case VK_SPACE:
                    // Disabled buttons ignore space. Click goes through the button's OnClick, so
                    // it reaches ClickHandler and BtnClick just like a mouse click.
                    if (this.Buttons[((int)(this.FocusedButton))].Enabled) {
                        this.Buttons[((int)(this.FocusedButton))].Click();
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Creates and configures every button. It must run before InitHints and before the first
        /// size change, because both index into Buttons. Each button starts flat, visible and
        /// disabled, is placed 20 pixels after the previous one and gets the shared click and
        /// mouse-down handlers.
        /// </summary>
        protected internal virtual void InitButtons() {
            int I;
            TTeeNavigateBtn tempP;
            String St = null;
            TTeeNavButton TheButton;
            this.MinBtnSize = new TPoint(20, 18);
            I = 0;
            tempP = TTeeNavigateBtn.nbFirst;
            while ((tempP != TTeeNavigateBtn.nbCancel + 1)) {
                this.Buttons[((int)(tempP))] = new TTeeNavButton(this);
                TheButton = this.Buttons[((int)(tempP))];
                TheButton.Flat = true;
                TheButton.Index = tempP;
                TheButton.Visible = true;
                TheButton.Enabled = false;
                TheButton.SetBounds(I, 0, this.MinBtnSize.X, this.MinBtnSize.Y);
                // Builds a resource name from the "TeeNav_" prefix and the position's entry in
                // BtnTypeName, then loads the button glyph from it.
                SysUtils.FmtStr(ref St, "TeeNav_%s", new object[] {
                            global::TeeNavigator.Units.TeeNavigator.BtnTypeName[((int)(tempP))]});
                global::TeeProcs.Units.TeeProcs.TeeLoadBitmap(TheButton.Glyph, St, "");
                TheButton.NumGlyphs = ((TNumGlyphs)(2));
                TheButton.OnClick = new TNotifyEvent(this.ClickHandler);
                TheButton.OnMouseDown = new TMouseEvent(this.BtnMouseDown);
                // Setting Parent puts the button inside this panel.
                TheButton.Parent = this;
                I = (I + this.MinBtnSize.X);
                tempP += 1;
            }
            // Positions 4 through 8 start hidden, so by default only the lower positions show and
            // share the width in SetSize.
            this.Buttons[4].Visible = false;
            this.Buttons[5].Visible = false;
            this.Buttons[6].Visible = false;
            this.Buttons[7].Visible = false;
            this.Buttons[8].Visible = false;
        }
        
        /// <summary>
        /// Runs once streaming has finished: it applies the layout and enablement that were skipped
        /// while the lowest ComponentState flag was set, and it reapplies the hints.
        /// </summary>
        protected override void Loaded() {
            base.Loaded();
            this.CheckSize();
            this.InitHints();
            this.EnableButtons();
        }
        
        /// <summary>
        /// Empty hook for events from the attached panel; it is reached through TeeEvent.
        /// </summary>
        protected internal virtual void DoTeeEvent(TTeeEvent Event) {
        }
        
        /// <summary>
        /// When the attached panel is being removed, it is cleared through the Panel setter, so
        /// that the registrations are undone and the buttons are re-evaluated.
        /// </summary>
        protected override void Notification(Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            if (((Operation == TOperation.opRemove) 
                        && ((this.FPanel != null) 
                        && object.Equals(AComponent, this.FPanel)))) {
                this.Panel = null;
            }
        }
        
        /// <summary>
        /// Moves the free-notification and listener registrations from the old panel to the new
        /// one, then refreshes the buttons. Assigning the same panel does nothing, so the control
        /// is never added to one panel's Listeners twice.
        /// </summary>
        protected internal virtual void SetPanel([In] TCustomTeePanel Value) {
            if (!object.Equals(this.FPanel, Value)) {
                if ((this.FPanel != null)) {
                    this.FPanel.RemoveFreeNotification(this);
                    this.FPanel.RemoveListener(this);
                }
                this.FPanel = Value;
                if ((this.FPanel != null)) {
                    // FreeNotification makes Notification fire with opRemove when this panel is
                    // freed; adding to Listeners routes its events into TeeEvent.
                    this.FPanel.FreeNotification(this);
                    this.FPanel.Listeners.Add(this);
                }
                this.EnableButtons();
            }
        }
        
        public TCustomTeeNavigator(Component AOwner) : 
                base(AOwner) {
            // The array has one slot per position from nbFirst to nbCancel, so enum values can be
            // used directly as indexes.
            this.Buttons = new TTeeNavButton[((int)(TTeeNavigateBtn.nbCancel + 1))];
            // Removes the ability to host child controls and to take a caption, and marks the
            // control opaque so that it paints its whole area.
            ControlStyle = ((ControlStyle 
                            & ~(TControlStyle.csAcceptsControls | TControlStyle.csSetCaption)) 
                            | TControlStyle.csOpaque);
            if (!Borland.Vcl.Units.Controls.NewStyleControls) {
                ControlStyle = ControlStyle | TControlStyle.csFramed;
            }
            // FHints must exist before InitHints runs below, since InitHints reads its Count.
            this.FHints = new TStringList();
            (this.FHints as TStringList).OnChange = new TNotifyEvent(this.HintsChanged);
            // Buttons before hints: InitHints writes each button's Hint.
            this.InitButtons();
            this.InitHints();
            this.BevelOuter = TBevelCut.bvNone;
            this.BevelInner = TBevelCut.bvNone;
            // Default size 241 by 25; without a handle these calls go through the SetBounds
            // override, so the width is snapped at once (for example to 240 with 4 visible
            // buttons).
            this.Width = 241;
            this.Height = 25;
            this.FocusedButton = TTeeNavigateBtn.nbFirst;
            this.FullRepaint = false;
        }
        
        /// <summary>
        /// The Disposed_ flag makes repeated calls run the teardown only once. Clearing Panel
        /// before base.Destroy detaches this control from the panel's listeners and free
        /// notification.
        /// </summary>
        public override void Destroy() {
            if (!this.Disposed_) {
                this.FDefHints.Free();
                this.FHints.Free();
                this.Panel = null;
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Empty hook called after clicks, panel changes, enabled changes and loading, so that
        /// button enablement can be recomputed there.
        /// </summary>
        public virtual void EnableButtons() {
        }
        
        /// <summary>
        /// Rebuilds hints in two passes: every button first gets its default text by position, then
        /// each non-empty FHints entry replaces the hint of the button at the same position.
        /// Example: FHints of "" and "Back" keep the default on position 0 and set "Back" on
        /// position 1.
        /// </summary>
        public void InitHints() {
            if ((this.FDefHints == null)) {
                this.FDefHints = new TStringList();
            }
            TTeeNavigateBtn tempP;
            TStrings tempP_2;
            tempP_2 = FDefHints;
            // The defaults are added in the same order as the button positions, since the loop
            // below reads them by position index.
            tempP_2.Clear();
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_First);
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_Prior);
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_Next);
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_Last);
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_Insert);
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_Delete);
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_Edit);
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_Post);
            tempP_2.Add(global::TeeConst.Units.TeeConst.TeeMsg_Cancel);
            tempP = TTeeNavigateBtn.nbFirst;
            while ((tempP != TTeeNavigateBtn.nbCancel + 1)) {
                this.Buttons[((int)(tempP))].Hint = this.FDefHints.get_Strings(((int)(tempP)));
                tempP += 1;
            }
            tempP = TTeeNavigateBtn.nbFirst;
            // Overrides map by index onto positions starting at nbFirst; an empty string means
            // "keep the default".
            for (int I = 0; I < FHints.Count; I++) {
                if ((FHints.get_Strings(I) != "")) {
                    this.Buttons[((int)(tempP))].Hint = this.FHints.get_Strings(I);
                }
                // Entries past nbCancel are ignored: the method returns once the last position has
                // been assigned.
                if ((tempP == TTeeNavigateBtn.nbCancel)) {
                    return;
                }
                tempP += 1;
            }
        }
        
        /// <summary>
        /// Before a window handle exists, no WM_SIZE will arrive, so the size is snapped here. Once
        /// a handle exists, WMSize snaps it after the base call instead.
        /// </summary>
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight) {
            int W;
            int H;
            W = AWidth;
            H = AHeight;
            if (!this.HandleAllocated()) {
                this.SetSize(ref W, ref H);
            }
            base.SetBounds(ALeft, ATop, W, H);
        }
        
        /// <summary>
        /// Number of pages the navigator works with; fixed at 1 here and virtual for other
        /// behavior.
        /// </summary>
        public virtual int PageCount() {
            int Result;
            Result = 1;
            return Result;
        }
        
        #region Properties
        [Browsable(false)]
        public TCustomTeePanel Panel {
            get {
                TCustomTeePanel Result;
                Result = this.FPanel;
                return Result;
            }
            set {
                this.SetPanel(value);
            }
        }
        #endregion
        
        #region Routines
        /// <summary>
        /// Empty virtual printing hook.
        /// </summary>
        public virtual void Print() {
        }
        #endregion
        
        #region Events
        /// <summary>
        /// Synchronized accessors lock on this instance while reading or writing the single click
        /// handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyButtonClickedEvent get_OnButtonClicked() {
            TNotifyButtonClickedEvent Result;
            Result = this.FOnButtonClicked;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnButtonClicked(TNotifyButtonClickedEvent Value) {
            this.FOnButtonClicked = Value;
        }
        
        [Browsable(false)]
        public event TNotifyButtonClickedEvent OnButtonClicked {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.set_OnButtonClicked(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if ((this.FOnButtonClicked == value)) {
                    this.set_OnButtonClicked(null);
                }
            }
        }
        #endregion
        
        #region Inherited
        /// <summary>
        /// The properties below re-expose members of the base panel with designer attributes; each
        /// one reads and writes the base value directly.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TAlign Align {
            get {
                TAlign Result;
                Result = base.Align;
                return Result;
            }
            set {
                base.Align = value;
            }
        }
        
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TBorderStyle BorderStyle {
            get {
                TBorderStyle Result;
                Result = base.BorderStyle;
                return Result;
            }
            set {
                base.BorderStyle = value;
            }
        }
        
        public TColor Color {
            get {
                TColor Result;
                Result = base.Color;
                return Result;
            }
            set {
                base.Color = value;
            }
        }
        
        /// <summary>
        /// The stored_ methods pass the base class's decision on whether the value is saved when
        /// the control is streamed.
        /// </summary>
        public new bool stored_Color() {
            bool Result;
            Result = base.stored_Color();
            return Result;
        }
        
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool UseDockManager {
            get {
                bool Result;
                Result = base.UseDockManager;
                return Result;
            }
            set {
                base.UseDockManager = value;
            }
        }
        
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new bool DockSite {
            get {
                bool Result;
                Result = base.DockSite;
                return Result;
            }
            set {
                base.DockSite = value;
            }
        }
        
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TDragMode DragMode {
            get {
                TDragMode Result;
                Result = base.DragMode;
                return Result;
            }
            set {
                base.DragMode = value;
            }
        }
        
        [DefaultValue((short)(-12))]
        [Browsable(true)]
        public new TCursor DragCursor {
            get {
                TCursor Result;
                Result = base.DragCursor;
                return Result;
            }
            set {
                base.DragCursor = value;
            }
        }
        
        /// <summary>
        /// Enabling or disabling the control raises the enabled-change message, which re-evaluates
        /// the buttons in CMEnabledChanged.
        /// </summary>
        public new bool Enabled {
            get {
                bool Result;
                Result = base.Enabled;
                return Result;
            }
            set {
                base.Enabled = value;
            }
        }
        
        public new bool stored_Enabled() {
            bool Result;
            Result = base.stored_Enabled();
            return Result;
        }
        
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool ParentColor {
            get {
                bool Result;
                Result = base.ParentColor;
                return Result;
            }
            set {
                base.ParentColor = value;
            }
        }
        
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new bool ParentShowHint {
            get {
                bool Result;
                Result = base.ParentShowHint;
                return Result;
            }
            set {
                base.ParentShowHint = value;
            }
        }
        
        [Browsable(true)]
        public new TPopupMenu PopupMenu {
            get {
                TPopupMenu Result;
                Result = base.PopupMenu;
                return Result;
            }
            set {
                base.PopupMenu = value;
            }
        }
        
        /// <summary>
        /// Button tooltips come from the Hint values set in InitHints; this property decides
        /// whether hints are shown at all.
        /// </summary>
        public new bool ShowHint {
            get {
                bool Result;
                Result = base.ShowHint;
                return Result;
            }
            set {
                base.ShowHint = value;
            }
        }
        
        public new bool stored_ShowHint() {
            bool Result;
            Result = base.stored_ShowHint();
            return Result;
        }
        
        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public new TTabOrder TabOrder {
            get {
                TTabOrder Result;
                Result = base.TabOrder;
                return Result;
            }
            set {
                base.TabOrder = value;
            }
        }
        
        /// <summary>
        /// TabStop controls BtnMouseDown: only when it is on does a button press take keyboard
        /// focus and move the focus marker visibly.
        /// </summary>
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new bool TabStop {
            get {
                bool Result;
                Result = base.TabStop;
                return Result;
            }
            set {
                base.TabStop = value;
            }
        }
        
        public new bool Visible {
            get {
                bool Result;
                Result = base.Visible;
                return Result;
            }
            set {
                base.Visible = value;
            }
        }
        
        public new bool stored_Visible() {
            bool Result;
            Result = base.stored_Visible();
            return Result;
        }
        
        public new TAnchors Anchors {
            get {
                TAnchors Result;
                Result = base.Anchors;
                return Result;
            }
            set {
                base.Anchors = value;
            }
        }
        
        public new bool stored_Anchors() {
            bool Result;
            Result = base.stored_Anchors();
            return Result;
        }
        
        [Browsable(true)]
        public new TSizeConstraints Constraints {
            get {
                TSizeConstraints Result;
                Result = base.Constraints;
                return Result;
            }
            set {
                base.Constraints = value;
            }
        }
        
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new TDragKind DragKind {
            get {
                TDragKind Result;
                Result = base.DragKind;
                return Result;
            }
            set {
                base.DragKind = value;
            }
        }
        
        [DefaultValue((short)0)]
        [Browsable(true)]
        public new bool Locked {
            get {
                bool Result;
                Result = base.Locked;
                return Result;
            }
            set {
                base.Locked = value;
            }
        }
        
        /// <summary>
        /// The panel's own click event; clicks on the buttons go to ClickHandler and
        /// OnButtonClicked instead.
        /// </summary>
        public new TNotifyEvent OnClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent Result;
                Result = base.OnClick;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnClick = value;
            }
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public new bool stored_OnClick() {
            bool Result;
            Result = base.stored_OnClick();
            return Result;
        }
        
        public new TNotifyEvent OnDblClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent Result;
                Result = base.OnDblClick;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDblClick = value;
            }
        }
        
        public new TDragDropEvent OnDragDrop {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TDragDropEvent Result;
                Result = base.OnDragDrop;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDragDrop = value;
            }
        }
        
        public new TDragOverEvent OnDragOver {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TDragOverEvent Result;
                Result = base.OnDragOver;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDragOver = value;
            }
        }
        
        public new TEndDragEvent OnEndDrag {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TEndDragEvent Result;
                Result = base.OnEndDrag;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnEndDrag = value;
            }
        }
        
        public new TNotifyEvent OnEnter {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent Result;
                Result = base.OnEnter;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnEnter = value;
            }
        }
        
        public new TNotifyEvent OnExit {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent Result;
                Result = base.OnExit;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnExit = value;
            }
        }
        
        /// <summary>
        /// The panel's key events; arrow and space handling for the buttons is done in the KeyDown
        /// override.
        /// </summary>
        public new TKeyEvent OnKeyDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TKeyEvent Result;
                Result = base.OnKeyDown;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnKeyDown = value;
            }
        }
        
        public new TKeyPressEvent OnKeyPress {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TKeyPressEvent Result;
                Result = base.OnKeyPress;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnKeyPress = value;
            }
        }
        
        public new TKeyEvent OnKeyUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TKeyEvent Result;
                Result = base.OnKeyUp;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnKeyUp = value;
            }
        }
        
        /// <summary>
        /// The panel's own mouse-down event; button presses are handled by BtnMouseDown on each
        /// button.
        /// </summary>
        public new TMouseEvent OnMouseDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseEvent Result;
                Result = base.OnMouseDown;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseDown = value;
            }
        }
        
        public new TNotifyEvent OnMouseEnter {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent Result;
                Result = base.OnMouseEnter;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseEnter = value;
            }
        }
        
        public new TNotifyEvent OnMouseLeave {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent Result;
                Result = base.OnMouseLeave;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseLeave = value;
            }
        }
        
        public new TMouseMoveEvent OnMouseMove {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseMoveEvent Result;
                Result = base.OnMouseMove;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseMove = value;
            }
        }
        
        public new TMouseEvent OnMouseUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseEvent Result;
                Result = base.OnMouseUp;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseUp = value;
            }
        }
        
        public new TMouseWheelEvent OnMouseWheel {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseWheelEvent Result;
                Result = base.OnMouseWheel;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseWheel = value;
            }
        }
        
        public new TMouseWheelUpDownEvent OnMouseWheelDown {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseWheelUpDownEvent Result;
                Result = base.OnMouseWheelDown;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseWheelDown = value;
            }
        }
        
        public new TMouseWheelUpDownEvent OnMouseWheelUp {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TMouseWheelUpDownEvent Result;
                Result = base.OnMouseWheelUp;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnMouseWheelUp = value;
            }
        }
        
        /// <summary>
        /// The panel's resize event; the button layout itself is redone by WMSize and CheckSize.
        /// </summary>
        public new TNotifyEvent OnResize {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TNotifyEvent Result;
                Result = base.OnResize;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnResize = value;
            }
        }
        
        public new TCanResizeEvent OnCanResize {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TCanResizeEvent Result;
                Result = base.OnCanResize;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnCanResize = value;
            }
        }
        
        public new TConstrainedResizeEvent OnConstrainedResize {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TConstrainedResizeEvent Result;
                Result = base.OnConstrainedResize;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnConstrainedResize = value;
            }
        }
        
        /// <summary>
        /// The docking events below are passed through unchanged to the base panel, together with
        /// DockSite and UseDockManager above.
        /// </summary>
        public new TDockDropEvent OnDockDrop {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TDockDropEvent Result;
                Result = base.OnDockDrop;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDockDrop = value;
            }
        }
        
        public new TDockOverEvent OnDockOver {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TDockOverEvent Result;
                Result = base.OnDockOver;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnDockOver = value;
            }
        }
        
        public new TEndDragEvent OnEndDock {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TEndDragEvent Result;
                Result = base.OnEndDock;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnEndDock = value;
            }
        }
        
        public new TGetSiteInfoEvent OnGetSiteInfo {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TGetSiteInfoEvent Result;
                Result = base.OnGetSiteInfo;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnGetSiteInfo = value;
            }
        }
        
        public new TStartDockEvent OnStartDock {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TStartDockEvent Result;
                Result = base.OnStartDock;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnStartDock = value;
            }
        }
        
        public new TUnDockEvent OnUnDock {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get {
                TUnDockEvent Result;
                Result = base.OnUnDock;
                return Result;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                base.OnUnDock = value;
            }
        }
        #endregion
    }
}

/*
 * Implements a navigator speed button that auto-repeats while held. MouseDown starts a timer with
 * a 400 ms first delay. Each TimerExpired then sets the interval to 100 ms and clicks again while
 * the button is down and holds the mouse capture, until MouseUp stops the timer. Paint adds a
 * focus rectangle when the parent navigator has focus and this button's Index is its
 * FocusedButton.
 */
namespace TeeNavigator {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    
    
    [TUnitNameAttribute("TeeNavigator")]
    public class TTeeNavButton : TSpeedButton {
        
        internal TTeeNavigateBtn FIndex;
        
        internal TTimer FRepeatTimer;
        
        internal void TimerExpired(object Sender) {
            this.FRepeatTimer.Interval = 100;
            if (((this.FState == TButtonState.bsDown) 
                        && ((IControl)(this)).GetMouseCapture())) {
                // If a click raises, the timer is stopped before rethrowing, so a failing action
                // is not repeated every 100 ms.
                try {
                    this.Click();
                }
                catch {
                    this.FRepeatTimer.Enabled = false;
                    throw;
                }
            }
        }
        
        protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y) {
            base.MouseDown(Button, Shift, X, Y);
            if ((this.FRepeatTimer == null)) {
                // Created on the first press and owned by the button. Later presses reuse it and
                // reset the delay to 400 ms.
                this.FRepeatTimer = new TTimer(this);
            }
            this.FRepeatTimer.OnTimer = new TNotifyEvent(this.TimerExpired);
            this.FRepeatTimer.Interval = 400;
            this.FRepeatTimer.Enabled = true;
        }
        
        protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y) {
            base.MouseUp(Button, Shift, X, Y);
            if ((this.FRepeatTimer != null)) {
                this.FRepeatTimer.Enabled = false;
            }
        }
        
        protected internal override void Paint() {
            base.Paint();
            // Parent must be a TCustomTeeNavigator, since it is cast to one to read FocusedButton.
            if (((Borland.Vcl.Units.Windows.GetFocus() == this.Parent.Handle) 
                        && (this.FIndex == ((TCustomTeeNavigator)(this.Parent)).FocusedButton))) {
                int W, H;
                TRect R;
                // The rectangle is inset 3 pixels on each side. For a 25 by 20 button it spans
                // (3,3)-(22,17), shifted to (4,4)-(23,18) while pressed.
                W = (this.Width - 3);
                H = (this.Height - 3);
                R = new TRect(3, 3, W, H);
                if ((this.FState == TButtonState.bsDown)) {
                    Borland.Vcl.Units.Types.OffsetRect(ref R, 1, 1);
                }
                Borland.Vcl.Units.Windows.DrawFocusRect(this.Canvas.Handle, ref R);
            }
        }
        
        public override void Destroy() {
            if ((!(this.Disposed_))) {
                this.FRepeatTimer.Free();
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TTeeNavigateBtn Index {
            get {
                TTeeNavigateBtn _result = this.FIndex;
                return _result;
            }
            set {
                this.FIndex = value;
            }
        }
        
        public TTeeNavButton(Component AOwner) : 
                base(AOwner) {
        }
    }
}

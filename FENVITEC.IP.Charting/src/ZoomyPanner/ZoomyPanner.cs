/*
 * A WinForms control that maps keyboard, mouse-button and mouse-wheel input to zoom and pan of a
 * drawing coordinate space. Each input is looked up in an editable dictionary and passed to
 * PerformAction, which changes zoomFactor or drawingOffset, clamps them, repaints and clears the
 * stored wheel step count. Screen and drawing ("actual") coordinates are related by screen =
 * (actual + offset) * zoom, and the ScreenToActualPoint and ActualToScreenPoint pairs apply that
 * formula in each direction. Panning depends on MouseDown recording panStartPosition before
 * MouseMove applies the deltas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.Charting.ZoomyPanner
{
    public class ZoomyPanner : UserControl
    {
        /// <summary>
        /// Mouse and MouseWheel actions are anchored at the cursor, while Keyboard and Toolbar
        /// actions are anchored at the control's centre.
        /// </summary>
        public enum ActionSource { Mouse, MouseWheel, Keyboard, Toolbar }
        public enum ZoomyPannerAction { ZoomIn, ZoomOut, Pan, Reset }
        public enum MouseWheelDirection { Down, Up }

        IContainer components;

        /// <summary>
        /// Each zoom step multiplies or divides the zoom factor by this value times the number of
        /// wheel steps.
        /// </summary>
        const float zoomChangeFactor = 1.1f;

        float zoomFactor = 1.0f;
        PointF drawingOffset = new PointF(0, 0);
        PointF panStartPosition = new PointF(0, 0);
        float minimumZoomFactor = 0.0001f;
        float maximumZoomFactor = 10000.0f;
        /// <summary>
        /// Panning is effectively unbounded by default: the lower limits are float.MinValue and the
        /// upper limits (Width, Height) are float.MaxValue.
        /// </summary>
        RectangleF panningBounds = new RectangleF(float.MinValue, float.MinValue, float.MaxValue, float.MaxValue);

        Dictionary<Keys, ZoomyPannerAction> keyboardCommands = new Dictionary<Keys, ZoomyPannerAction>();
        Dictionary<MouseButtons, ZoomyPannerAction> mouseCommands = new Dictionary<MouseButtons, ZoomyPannerAction>();
        Dictionary<MouseWheelDirection, ZoomyPannerAction> mouseWheelCommands = new Dictionary<MouseWheelDirection, ZoomyPannerAction>();

        /// <summary>
        /// Set by MouseWheeled and read by the PerformAction call it makes, then reset to 0, so
        /// keyboard and mouse actions count as one step.
        /// </summary>
        private int lastScrolledSteps;

        public ZoomyPanner()
        {
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw, true);

            keyboardCommands.Add(Keys.Add, ZoomyPannerAction.ZoomIn);
            keyboardCommands.Add(Keys.Oemplus, ZoomyPannerAction.ZoomIn);
            keyboardCommands.Add(Keys.Subtract, ZoomyPannerAction.ZoomOut);
            keyboardCommands.Add(Keys.OemMinus, ZoomyPannerAction.ZoomOut);
            keyboardCommands.Add(Keys.Escape, ZoomyPannerAction.Reset);

            mouseCommands.Add(MouseButtons.Middle, ZoomyPannerAction.Pan);
            mouseCommands.Add(MouseButtons.Left, ZoomyPannerAction.Pan);

            mouseWheelCommands.Add(MouseWheelDirection.Up, ZoomyPannerAction.ZoomIn);
            mouseWheelCommands.Add(MouseWheelDirection.Down, ZoomyPannerAction.ZoomOut);

            // The wheel handler is attached here, not in InitializeComponent, with the other mouse
            // and key handlers.
            MouseWheel += new MouseEventHandler(MouseWheeled);
        }

        public float MaximumZoomFactor
        {
            get { return maximumZoomFactor; }
            set { maximumZoomFactor = value; }
        }

        public float MinimumZoomFactor
        {
            get { return minimumZoomFactor; }
            set { minimumZoomFactor = value; }
        }

        /// <summary>
        /// Assigning any value clamps it to the range from MinimumZoomFactor to MaximumZoomFactor.
        /// </summary>
        public float ZoomFactor
        {
            get { return zoomFactor; }
            set 
            {
                zoomFactor = value;
                EnforceZoomLimits();
            }
        }

        public PointF DrawingOffset
        {
            get { return drawingOffset; }
            set
            {
                drawingOffset = value;
                EnforcePanningBounds();
            }
        }

        /// <summary>
        /// Setting the bounds does not clamp the current offset; the next pan, zoom or
        /// DrawingOffset assignment does.
        /// </summary>
        public RectangleF PanningBounds
        {
            get { return panningBounds; }
            set { panningBounds = value; }
        }

        #region Command handlers
        /// <summary>
        /// The live dictionary is returned, so callers can remap or remove bindings; a key with no
        /// entry is ignored.
        /// </summary>
        public Dictionary<Keys, ZoomyPannerAction> KeyboardCommands
        {
            get { return keyboardCommands; }
        }

        public Dictionary<MouseButtons, ZoomyPannerAction> MouseCommands
        {
            get { return mouseCommands; }
        }

        public Dictionary<MouseWheelDirection, ZoomyPannerAction> MouseWheelCommands
        {
            get { return mouseWheelCommands; }
        }

        void ZoomyPanner_KeyDown(object sender, KeyEventArgs e)
        {
            if (keyboardCommands.ContainsKey(e.KeyCode))
            {
                PerformAction(keyboardCommands[e.KeyCode], ActionSource.Keyboard);
            }
        }

        void MouseWheeled(object sender, MouseEventArgs e)
        {
            // Store the amount of "wheels" that was scrolled.
            lastScrolledSteps = Math.Abs(e.Delta) / 120;

            // A Delta of 0 counts as Down. A Delta of 240 gives 2 steps, and a Delta of 60 gives 0
            // steps, which PerformAction raises to 1.
            MouseWheelDirection edir = MouseWheelDirection.Down;

            if (e.Delta > 0) edir = MouseWheelDirection.Up;

            if (mouseWheelCommands.ContainsKey(edir))
            {
                PerformAction(mouseWheelCommands[edir], ActionSource.MouseWheel);
            }
        }

        /// <summary>
        /// Fires for every move, but only pans while a mapped button (Left or Middle by default) is
        /// held; with no button pressed, e.Button is None and nothing happens.
        /// </summary>
        void ZoomyPanner_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseCommands.ContainsKey(e.Button))
            {
                PerformAction(mouseCommands[e.Button], ActionSource.Mouse);
            }
        }

        void ZoomyPanner_MouseDown(object sender, MouseEventArgs e)
        {
            panStartPosition = GetMouseActualPosition(ActionSource.Mouse);
        }

        void ZoomyPanner_MouseUp(object sender, MouseEventArgs e)
        {
            // Replays the move so the last motion before release is applied.
            ZoomyPanner_MouseMove(sender, e);
        }
        #endregion

        public void PerformAction(ZoomyPannerAction action, ActionSource source)
        {
            PointF mouseActualPosition = GetMouseActualPosition(source);
            Point mouseScreenPosition = GetMouseScreenPosition(source);
            // Steps multiply linearly, not as a power: 2 wheel steps from zoom 1.0 give 1.0 * (1.1
            // * 2) = 2.2.
            int scroll = lastScrolledSteps;

            if (scroll < 1) scroll = 1;

            switch (action)
            {
                case ZoomyPannerAction.ZoomIn:
                    UpdateZoom(ZoomFactor * (zoomChangeFactor * scroll), mouseActualPosition, mouseScreenPosition);
                    break;
                case ZoomyPannerAction.ZoomOut:
                    UpdateZoom(ZoomFactor / (zoomChangeFactor * scroll), mouseActualPosition, mouseScreenPosition);
                    break;
                case ZoomyPannerAction.Pan:
                    // The offset moves by the cursor's change in drawing units, which is the
                    // screen delta divided by zoom.
                    drawingOffset.X += (mouseActualPosition.X - panStartPosition.X);
                    drawingOffset.Y += (mouseActualPosition.Y - panStartPosition.Y);
                    // Recomputed after the offset changes, this point equals the drawing point
                    // first grabbed, unless bounds clamping intervened. That point therefore stays
                    // under the cursor.
                    panStartPosition = GetMouseActualPosition(source);
                    EnforcePanningBounds();
                    break;
                case ZoomyPannerAction.Reset:
                    Reset();
                    break;
            }

            // Do redrawing
            Refresh();

            // Clean the wheel 
            lastScrolledSteps = 0;
            
        }

        public PointF GetMouseActualPosition(ActionSource source)
        {
            return ScreenToActualPoint(GetMouseScreenPosition(source));
        }

        /// <summary>
        /// Uses Cursor.Position instead of event coordinates, so it can be called outside mouse
        /// events; the centre uses integer halves of Width and Height.
        /// </summary>
        public Point GetMouseScreenPosition(ActionSource source)
        {
            switch (source)
            {
                case ActionSource.Mouse:
                case ActionSource.MouseWheel:
                    return PointToClient(Cursor.Position);
                default:
                    return new Point(Width / 2, Height / 2);
            }
        }
        #region Misc functions
        /// <summary>
        /// The ZoomFactor setter clamps 1 into the zoom limits, and the zero offset is then clamped
        /// into PanningBounds.
        /// </summary>
        protected void Reset()
        {
            ZoomFactor = 1;
            drawingOffset.X = 0;
            drawingOffset.Y = 0;
            EnforcePanningBounds();
        }

        /// <summary>
        /// Keeps the drawing point under the anchor fixed on screen. mouseActualPosition was
        /// computed at the old zoom. If clamping leaves the zoom unchanged, the offset is
        /// untouched.
        /// </summary>
        void UpdateZoom(float newZoomFactor, PointF mouseActualPosition, Point mouseScreenPosition)
        {
            float oldZoomFactor = ZoomFactor;
            ZoomFactor = newZoomFactor;

            if (ZoomFactor != oldZoomFactor)
            {
                PointF test = ActualToScreenPoint(mouseActualPosition, new PointF(0, 0));
                {
                    // Solves (actual + offset) * zoom = screen for offset: offset = (screen -
                    // actual * zoom) / zoom. For example, screen 100, actual 40 and zoom 2 give
                    // offset 10.
                    drawingOffset.X = (mouseScreenPosition.X - (test.X)) / ZoomFactor;
                    drawingOffset.Y = (mouseScreenPosition.Y - (test.Y)) / ZoomFactor;

                    EnforcePanningBounds();
                }
            }
        }

        /// <summary>
        /// Width and Height are used directly as the maximum offset values, not as X + Width or Y +
        /// Height.
        /// </summary>
        void EnforcePanningBounds()
        {
            if (drawingOffset.X < panningBounds.X) drawingOffset.X = panningBounds.X;
            if (drawingOffset.X > panningBounds.Width) drawingOffset.X = panningBounds.Width;
            if (drawingOffset.Y < panningBounds.Y) drawingOffset.Y = panningBounds.Y;
            if (drawingOffset.Y > panningBounds.Height) drawingOffset.Y = panningBounds.Height;
        }

        /// <summary>
        /// The minimum is checked first, so if MinimumZoomFactor exceeds MaximumZoomFactor, low
        /// values end up above the maximum.
        /// </summary>
        void EnforceZoomLimits()
        {
            if (zoomFactor < minimumZoomFactor) zoomFactor = minimumZoomFactor;
            else if (zoomFactor > maximumZoomFactor) zoomFactor = maximumZoomFactor;
        }

        public PointF ScreenToActualPoint(PointF screenPosition)
        {
            return ScreenToActualPoint(screenPosition, ZoomFactor);
        }

        /// <summary>
        /// The zoomFactor parameter hides the field of the same name; the current DrawingOffset is
        /// always used.
        /// </summary>
        PointF ScreenToActualPoint(PointF screenPosition, float zoomFactor)
        {
            PointF ret = new PointF();

            ret.X = (screenPosition.X / zoomFactor) - DrawingOffset.X;
            ret.Y = (screenPosition.Y / zoomFactor) - DrawingOffset.Y;

            return ret;
        }

        public PointF ActualToScreenPoint(PointF actualPosition)
        {
            return ActualToScreenPoint(actualPosition, DrawingOffset);
        }

        /// <summary>
        /// Called with a zero offset by UpdateZoom to get the bare scaled position under the new
        /// zoom factor.
        /// </summary>
        PointF ActualToScreenPoint(PointF actualPosition, PointF offset)
        {
            PointF ret = new PointF();

            ret.X = (actualPosition.X + offset.X) * ZoomFactor;
            ret.Y = (actualPosition.Y + offset.Y) * ZoomFactor;

            return ret;
        }
        #endregion

        #region Misc

        /// <summary>
        /// Releases the designer components container before the base control's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZoomyPanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "ZoomyPanner";
            this.Size = new System.Drawing.Size(376, 274);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ZoomyPanner_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ZoomyPanner_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ZoomyPanner_MouseUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ZoomyPanner_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
    
}

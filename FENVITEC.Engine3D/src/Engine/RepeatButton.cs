/*
 * A ButtonX whose timer starts on a left mouse press and stops on release, raising Click on each
 * tick while the button is held.
 */
using System;
using System.Windows.Forms;

namespace FENVITEC.Engine.Viewer
{
    /// <summary>
    /// A button that, held down, clicks again after InitialDelay milliseconds and then every
    /// RepeatDelay milliseconds until it is released.
    /// </summary>
    public class RepeatButton : DevComponents.DotNetBar.ButtonX
    {
        private readonly Timer _timer = new Timer();

        public RepeatButton()
        {
            InitialDelay = 500;
            RepeatDelay = 100;
            // The first tick switches the interval from InitialDelay to RepeatDelay; Math.Max
            // keeps it at least 1, because a Windows Forms timer rejects an interval below 1.
            _timer.Tick += (s, e) => { _timer.Interval = Math.Max(RepeatDelay, 1); OnClick(EventArgs.Empty); };
        }

        public int InitialDelay { get; set; }

        public int RepeatDelay { get; set; }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button != MouseButtons.Left)
                return;
            _timer.Interval = Math.Max(InitialDelay, 1);
            _timer.Start();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Stopped for any mouse button and before the base handling, so no tick fires after
            // release.
            _timer.Stop();
            base.OnMouseUp(mevent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

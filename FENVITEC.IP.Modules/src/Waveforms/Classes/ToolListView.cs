/*
 * A ListView that raises its own Scroll event after the native control handles a horizontal or
 * vertical scroll message or a mouse wheel turn. The event args always carry ThumbPosition and a
 * value of 0, so only the orientation tells scrolls apart.
 */
using System.Windows.Forms;

namespace FENVITEC.IP.Modules.Waveforms.Classes
{
    /// <summary>A list view that tells when it scrolls, so the editors laid over its rows can be put away.</summary>
    public class ToolListView : ListView
    {
        private const int WM_HSCROLL = 0x114;
        private const int WM_VSCROLL = 0x115;

        public event ScrollEventHandler Scroll;

        protected virtual void OnScroll(ScrollEventArgs e)
        {
            Scroll?.Invoke(this, e);
        }

        protected override void WndProc(ref Message m)
        {
            // The native list handles the message first, so Scroll handlers see the rows already
            // moved.
            base.WndProc(ref m);
            if (m.Msg == WM_VSCROLL)
                OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, ScrollOrientation.VerticalScroll));
            else if (m.Msg == WM_HSCROLL)
                OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, ScrollOrientation.HorizontalScroll));
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A wheel turn is reported as a vertical scroll.
            OnScroll(new ScrollEventArgs(ScrollEventType.ThumbPosition, 0, ScrollOrientation.VerticalScroll));
        }
    }
}

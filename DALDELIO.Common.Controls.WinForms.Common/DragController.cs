using System.Drawing;
using System.Windows.Forms;

namespace DALDELIO.Common.Controls.WinForms.Common
{
    /// <summary>
    /// Drags a window by a handle (any point the user pressed on). Points are in screen coordinates.
    /// The window only starts to move once the pointer has left the system drag rectangle, so a plain
    /// click is not taken for a drag; IsMoving stays true until the handle is released.
    /// </summary>
    public class DragController
    {
        private bool grabbed;
        private bool moving;
        private PointF grabPoint;
        private SizeF offset;

        public void GrabHandle(PointF handle, PointF location)
        {
            grabbed = true;
            moving = false;
            grabPoint = handle;
            offset = new SizeF(location.X - handle.X, location.Y - handle.Y);
        }

        /// <summary>
        /// Returns where the window must go for the handle to be at <paramref name="handle"/>, or
        /// <paramref name="location"/> unchanged when nothing is being dragged.
        /// </summary>
        public PointF MoveHandle(PointF handle, PointF location)
        {
            if (!grabbed)
                return location;
            if (!moving)
            {
                var drag = SystemInformation.DragSize;
                var still = new RectangleF(grabPoint.X - drag.Width / 2f, grabPoint.Y - drag.Height / 2f, drag.Width, drag.Height);
                if (still.Contains(handle))
                    return location;
                moving = true;
            }
            return handle + offset;
        }

        public void UngrabHandle()
        {
            grabbed = false;
            moving = false;
        }

        public bool IsMoving()
        {
            return moving;
        }
    }
}

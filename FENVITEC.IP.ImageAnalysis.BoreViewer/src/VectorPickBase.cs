/*
 * Lets the user drag an angular pick, drawn as an arc with a midpoint and a width, to move or
 * resize it. MouseDown picks the editing mode from the handle under the cursor. Later MouseMove
 * calls then recompute either the azimuth or the width and redraw the viewer. Derived classes
 * supply the drawn midpoint and width and may constrain resized widths.
 */
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using System.Windows.Forms;
using FENVITEC.IP.Measurements;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    public abstract class VectorPickBase : DataTypePickBase
    {
        /// <summary>
        /// Width and azimuth from the current drag, kept between mouse events for derived classes
        /// to use.
        /// </summary>
        protected double resizingWidthDegrees;
        protected double movingAzimuthDegrees;

        public VectorPickBase(PickBase dataType, BoreViewer boreViewer)
            : base(dataType, boreViewer)
        {
        }

        public override void MouseMove()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                CalculateAzimuthCursorPosition();
                boreViewer.Refresh();
            }
            else if (editMode == CurrentEditingAction.Resizing)
            {
                CalculateWidthCursorPosition();
                boreViewer.Refresh();
            }
        }

        public override void MouseDown()
        {
            // Resize handles are tested before the move handle, so where they overlap on a narrow
            // arc, resizing wins.
            if (IsMouseOverResizePoints())
            {
                editMode = CurrentEditingAction.Resizing;
                CalculateWidthCursorPosition();
            }
            else if (IsMouseOverMovePoints())
            {
                editMode = CurrentEditingAction.Moving;
                CalculateAzimuthCursorPosition();
            }
            else
            {
                editMode = CurrentEditingAction.None;
            }
        }

        public override bool IsMouseOverHandles()
        {
            return IsMouseOverMovePoints() || IsMouseOverResizePoints();
        }

        protected abstract double GetDrawingMidPointAngleDegrees();
        protected abstract double GetDrawingWidthDegrees();

        public override Cursor GetCurrentCursorForPosition()
        {
            if (IsMouseOverResizePoints())
                return Cursors.Hand;
            if (IsMouseOverMovePoints())
                return Cursors.SizeAll;
            return Cursors.Arrow;
        }

        private void CalculateWidthCursorPosition()
        {
            var cursorPosition = boreViewer.CursorPositionAngle;
            var midpoint = GetDrawingMidPointAngleDegrees();
            // The cursor sits on one arc end, half a width from the midpoint, so doubling that
            // distance gives the full width; a 30 degree distance gives 60.
            resizingWidthDegrees = Angle.CalculateDistanceBetweenAnglesInDegrees(cursorPosition, midpoint) * 2;
            resizingWidthDegrees = RestrainPickedAngle(resizingWidthDegrees);
        }

        private void CalculateAzimuthCursorPosition()
        {
            // The nearest depth's orientation offset is subtracted so the stored azimuth is
            // independent of that offset.
            movingAzimuthDegrees = Angle.NormaliseAngleInDegrees(boreViewer.CursorPositionAngle - FindNearestDepth().OrientationOffsetDegrees);
        }

        protected virtual bool IsMouseOverMovePoints()
        {
            return IsMouseOverAngle(GetDrawingMidPointAngleDegrees());
        }

        protected virtual bool IsMouseOverResizePoints()
        {
            // The ends lie half a width either side of the midpoint; midpoint 90 and width 40 give
            // 110 and 70.
            var max = Angle.NormaliseAngleInDegrees(GetDrawingMidPointAngleDegrees() + (GetDrawingWidthDegrees() / 2));
            var min = Angle.NormaliseAngleInDegrees(GetDrawingMidPointAngleDegrees() - (GetDrawingWidthDegrees() / 2));
            return IsMouseOverAngle(max) || IsMouseOverAngle(min);
        }

        /// <summary>
        /// Default leaves the width unchanged; overrides can clamp it.
        /// </summary>
        protected virtual double RestrainPickedAngle(double angle)
        {
            return angle;
        }
    }
}

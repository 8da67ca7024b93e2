/*
 * Interactive picks drawn on the bore viewer for breakouts, holes, fractures and key seats. Each
 * pick draws itself on the canvas through overridable angle and width getters. While a drag is in
 * progress, those getters return the transient moving azimuth or resizing width instead of the
 * stored values. On mouse release, the finished drag becomes a command run through the viewer's
 * CommandHistory, so the edit can be undone. Depth lookups use the viewer's last depth
 * information, picking the processed depth nearest the feature. Fracture picks are display-only
 * and ignore mouse input.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.Charting.Helpers;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Measurements;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Units;
using FENVITEC.Utils;

namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
    /// <summary>
    /// Shared base for breakout axis, breakout vector and hole picks: draws one pointer vector and
    /// commits width changes when a resize ends.
    /// </summary>
    public abstract class BreakoutPickBase : VectorPickBase
    {
        private readonly BreakoutBase breakout;

        public BreakoutPickBase(BreakoutBase breakout, BoreViewer boreViewer) : base(breakout, boreViewer)
        {
            this.breakout = breakout;
        }

        public override void Draw(Graphics canvas)
        {
            // Because the getters are virtual and switch on editMode, a drag in progress is drawn
            // at its transient angle or width.
            DrawVector(canvas, GetDrawingWidthDegrees(), GetDrawingMidPointAngleDegrees(), VectorMidEndStyle.Pointer);
        }

        public override void MouseUp()
        {
            // Only resizing is committed here; subclasses commit a move first and then call this,
            // by which point editMode is already None.
            if (editMode == CurrentEditingAction.Resizing)
            {
                // Reset before the command runs, so the getters go back to reading the stored
                // width once it has been updated.
                editMode = CurrentEditingAction.None;

                BreakoutEditWidthCommand editBreakoutCommand = new BreakoutEditWidthCommand(breakout, resizingWidthDegrees);
                boreViewer.CommandHistory.ExecuteCommand(editBreakoutCommand);
            }
        }

        protected override DepthInformation FindNearestDepth()
        {
            // Located by the breakout's nominal midpoint depth; the same depth feeds drawing-angle
            // conversion and the edit commands' diameter lookup.
            return boreViewer.LastDepthInformation.FindNearestProcessedDepth(breakout.NominalMidpointDepth);
        }
    }

    /// <summary>
    /// An axis is symmetric, so it is drawn as two pointers 180° apart, and either end can be
    /// grabbed to move or resize it.
    /// </summary>
    public class BreakoutAxisPick : BreakoutPickBase
    {
        private readonly BreakoutAxis breakoutAxis;
        /// <summary>
        /// True when the press landed on the primary pointer's mid handle; false when it landed on
        /// the opposite end, in which case the dropped azimuth is flipped back on release.
        /// </summary>
        protected bool movingDataTypeSingleDefinedAzimuth;

        public BreakoutAxisPick(BreakoutAxis breakout, BoreViewer boreViewer) : base(breakout, boreViewer)
        {
            breakoutAxis = breakout;
        }

        public override void Draw(Graphics canvas)
        {
            base.Draw(canvas);
            // Second pointer at the opposite side with the same width.
            DrawVector(canvas, GetDrawingWidthDegrees(), GetDrawingMidPointAngleDegrees() + 180d, VectorMidEndStyle.Pointer);
        }

        public override void MouseDown()
        {
            // IsMouseOverMovePoints accepts both ends; the extra angle test narrows it to the
            // primary end, recorded before the base starts the drag.
            movingDataTypeSingleDefinedAzimuth = IsMouseOverMovePoints() && IsMouseOverAngle(GetDrawingMidPointAngleDegrees());
            base.MouseDown();
        }

        public override void MouseUp()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                editMode = CurrentEditingAction.None;

                // Keeps the stored azimuth on the primary end: if the opposite pointer was dragged
                // and released at 250°, the stored value becomes 250 + 180 = 430, normalised to
                // 70°.
                double newAzimuthToUse = movingDataTypeSingleDefinedAzimuth ? movingAzimuthDegrees : Angle.NormaliseAngleInDegrees(movingAzimuthDegrees + 180d);
                BreakoutAxisEditAzimuthCommand editBreakoutCommand = new BreakoutAxisEditAzimuthCommand(breakoutAxis, newAzimuthToUse, 85.0d, FindNearestDepth());
                boreViewer.CommandHistory.ExecuteCommand(editBreakoutCommand);
            }

            // After a move editMode is None, so the base call does nothing; it commits only when a
            // resize was in progress.
            base.MouseUp();
        }

        protected override bool IsMouseOverMovePoints()
        {
            // Adds the opposite pointer's middle as a second move handle.
            double startAngleMovePoint = Angle.NormaliseAngleInDegrees(GetDrawingMidPointAngleDegrees() + 180d);
            return base.IsMouseOverMovePoints() || IsMouseOverAngle(startAngleMovePoint);
        }

        protected override bool IsMouseOverResizePoints()
        {
            // Resize handles at the edges of the opposite pointer: with a drawn midpoint of 30°
            // and a width of 20°, they sit at 220° and 200°.
            double endAngleResizePoint = Angle.NormaliseAngleInDegrees(GetDrawingMidPointAngleDegrees() + 180d + GetDrawingWidthDegrees() / 2.0d);
            double startAngleResizePoint = Angle.NormaliseAngleInDegrees(GetDrawingMidPointAngleDegrees() + 180d - GetDrawingWidthDegrees() / 2.0d);
            return base.IsMouseOverResizePoints() || (IsMouseOverAngle(endAngleResizePoint) || IsMouseOverAngle(startAngleResizePoint));
        }

        protected override double GetDrawingMidPointAngleDegrees()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                // During a move, the dragged azimuth is converted to the viewer's drawing angle at
                // the nearest depth, the same way the stored azimuth is below.
                return boreViewer.CalculatePickDrawingAngle(new Angle(movingAzimuthDegrees), FindNearestDepth()).GetValue(BoreViewer.Degrees);
            }

            return boreViewer.CalculatePickDrawingAngle(breakoutAxis.Axis.Azimuth, FindNearestDepth()).GetValue(BoreViewer.Degrees);
        }

        protected override double GetDrawingWidthDegrees()
        {
            if (editMode == CurrentEditingAction.Resizing)
            {
                return resizingWidthDegrees;
            }

            return breakoutAxis.Width.GetValue(BoreViewer.Degrees);
        }

        /// <summary>
        /// Reflects angles above 180 into 0–180: 270 becomes 90 and 200 becomes 160, while values
        /// up to 180 pass through unchanged.
        /// </summary>
        protected override double RestrainPickedAngle(double angle)
        {
            if (angle > 180)
            {
                angle = 360 - angle;
            }

            return angle;
        }

        public override string ToString()
        {
            // The well's depth unit is used for both depth and height, so both figures are
            // reported in the same unit.
            Unit depthUnit = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);
            Scalar depth = new Scalar(depthUnit, breakoutAxis.NominalDepth.GetValue(depthUnit));
            Scalar height = new Scalar(depthUnit, breakoutAxis.Height.GetValue(depthUnit));

            return depth.ToString(new NumericFormat(3, 0, false, true)) + ", " +
                        breakoutAxis.Axis.ToString() + " (plunge-azi/plunge-ang), " +
                        breakoutAxis.Width.ToString() + " wide, " +
                        height.ToString(new NumericFormat(3, 0, false, true)) + " high";
        }
    }

    /// <summary>
    /// Single-ended breakout: a move stores the dragged azimuth directly, with no 180° flip, and
    /// resizing is left to the base.
    /// </summary>
    public class BreakoutVectorPick : BreakoutPickBase
    {
        private readonly BreakoutVector breakoutVector;

        public BreakoutVectorPick(BreakoutVector breakout, BoreViewer boreViewer) : base(breakout, boreViewer)
        {
            breakoutVector = breakout;
        }

        public override void MouseUp()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                // Cleared before the base call so the base does not also treat this release as a
                // resize.
                editMode = CurrentEditingAction.None;

                BreakoutVectorEditAzimuthCommand editBreakoutCommand = new BreakoutVectorEditAzimuthCommand(breakoutVector, movingAzimuthDegrees, 85.0d, FindNearestDepth());
                boreViewer.CommandHistory.ExecuteCommand(editBreakoutCommand);
            }

            // Commits a resize if one was in progress.
            base.MouseUp();
        }

        protected override double GetDrawingMidPointAngleDegrees()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                return boreViewer.CalculatePickDrawingAngle(new Angle(movingAzimuthDegrees), FindNearestDepth()).GetValue(BoreViewer.Degrees);
            }

            return boreViewer.CalculatePickDrawingAngle(breakoutVector.Vector.Azimuth, FindNearestDepth()).GetValue(BoreViewer.Degrees);
        }

        protected override double GetDrawingWidthDegrees()
        {
            if (editMode == CurrentEditingAction.Resizing)
            {
                return resizingWidthDegrees;
            }

            return breakoutVector.Width.GetValue(BoreViewer.Degrees);
        }

        public override string ToString()
        {
            Unit depthUnit = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);
            Scalar depth = new Scalar(depthUnit, breakoutVector.NominalDepth.GetValue(depthUnit));
            Scalar height = new Scalar(depthUnit, breakoutVector.Height.GetValue(depthUnit));

            return depth.ToString(new NumericFormat(3, 0, false, true)) + ", " +
                        breakoutVector.Vector.ToString() + " (plunge-azi/plunge-ang), " +
                        breakoutVector.Width.ToString() + " wide, " +
                        height.ToString(new NumericFormat(3, 0, false, true)) + " high";
        }
    }

    /// <summary>
    /// Draws a fracture as a straight line across the wellbore circle; it exposes no handles,
    /// always shows an arrow cursor and ignores the mouse.
    /// </summary>
    public class FracturePick : DataTypePickBase
    {
        private readonly SurfaceTraceType fracture;

        public FracturePick(SurfaceTraceType fracture, BoreViewer boreViewer) : base(fracture, boreViewer)
        {
            this.fracture = fracture;
        }

        public override void MouseMove() { }

        public override void MouseDown() { }

        public override void MouseUp() { }

        public override bool IsMouseOverHandles()
        {
            return false;
        }

        public override Cursor GetCurrentCursorForPosition()
        {
            return Cursors.Arrow;
        }

        /// <summary>
        /// Treats the first point's bearing as the start angle and the second point's bearing as
        /// the angular width, giving start + width/2: a start of 40° and a width of 30° give 55°.
        /// With fewer than two points it returns 0, and the result is not normalised.
        /// </summary>
        private double getMidpointAngle(Trace trace, Unit angleUnit)
        {
            double midPointInDegrees = 0.0d;

            if (trace.Points.Count > 1)
            {
                double halfWidthDegrees = ((NumericMeasurement) trace.Points[1].Bearing).GetValue(angleUnit) / 2.0d;
                midPointInDegrees = ((NumericMeasurement) trace.Points[0].Bearing).GetValue(angleUnit) + halfWidthDegrees;
            }

            return midPointInDegrees;
        }

        public override void Draw(Graphics canvas)
        {
            // Two traces are needed to define the line; otherwise nothing is drawn.
            if (fracture.Traces.Count > 1)
            {
                DepthInformation depth = FindNearestDepth();
                Unit angleUnit = BoreViewer.Degrees;
                Unit diameterUnit = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Diameter);

                Angle traceAngle1 = new Angle(getMidpointAngle(fracture.Traces[0], angleUnit), angleUnit);
                Angle traceAngle2 = new Angle(getMidpointAngle(fracture.Traces[1], angleUnit), angleUnit);
                // The radius comes from the button nearest trace 1's angle and is used for both
                // end points, so both lie on the same circle.
                Scalar radius = new Scalar(diameterUnit, DepthInformationList.FindButtonNearestButtonToAngle(depth, traceAngle1.Value).Radius);

                // set up trace 1 points
                double fromAngleInDegrees = (Angle.NormaliseAngleInDegrees(boreViewer.CalculatePickDrawingAngle(traceAngle1, depth).GetValue(angleUnit)));
                double radiusPixels = radius.GetValue(boreViewer.BoreViewerSettings.DrawingSettings.ProcessingUnit);
                // Converts the radius from processing units into the viewer's on-screen radius.
                radiusPixels = boreViewer.CalculateRadiusForValue(0, radiusPixels);
                PointF lineStart = boreViewer.CalculatePoint(fromAngleInDegrees, radiusPixels);

                // set up trace 2 points
                double toAngleInDegrees = (Angle.NormaliseAngleInDegrees(boreViewer.CalculatePickDrawingAngle(traceAngle2, depth).GetValue(angleUnit)));
                radiusPixels = radius.GetValue(boreViewer.BoreViewerSettings.DrawingSettings.ProcessingUnit);
                radiusPixels = boreViewer.CalculateRadiusForValue(0, radiusPixels);
                PointF end = boreViewer.CalculatePoint(toAngleInDegrees, radiusPixels);

                // Use quadratic equation to calculate the line's intersection with the wellbore
                List<PointF> interceptPoints = GetIntersectionPoints(lineStart, end, boreViewer.Centre, boreViewer.RadiusPixels);

                // Only a line that crosses the circle twice is drawn; a tangent (one point) or a
                // miss (none) draws nothing.
                if (interceptPoints.Count == 2)
                {
                    // The pen is disposed by the using block once the line is drawn.
                    using (Pen pen = new Pen(boreViewer.GetSafeDrawingColor(Color.FromArgb((int) DrawingAttributes.PenTransparency, DrawingAttributes.PenColor))))
                    {
                        pen.Width = (float) DrawingAttributes.PenWidth;
                        pen.DashStyle = DrawingAttributes.PenStyle;
                        canvas.DrawLine(pen, interceptPoints[0], interceptPoints[1]);
                    }
                }
            }
        }

        /// <summary>
        /// Substitutes the parametric line P = start + t(end − start) into the circle equation,
        /// giving a·t² + b·t + c = 0. Here a is the squared segment length, b is twice the dot
        /// product of the direction with (start − centre), and c is |start − centre|² − r². The
        /// roots are not limited to 0..1, so the points lie on the infinite line. Coordinates are
        /// truncated to whole pixels.
        /// </summary>
        private List<PointF> GetIntersectionPoints(PointF lineStart, PointF end, PointF circleCentre, double circleRadius)
        {
            List<PointF> interceptPoints = new List<PointF>();

            double a = (end.X - lineStart.X) * (end.X - lineStart.X) + (end.Y - lineStart.Y) * (end.Y - lineStart.Y);
            double b = 2 * ((end.X - lineStart.X) * (lineStart.X - circleCentre.X) + (end.Y - lineStart.Y) * (lineStart.Y - circleCentre.Y));
            double c = (circleCentre.X) * (circleCentre.X) +
                       (circleCentre.Y) * (circleCentre.Y) +
                       (lineStart.X) * (lineStart.X) +
                       (lineStart.Y) * (lineStart.Y) -
                       2 * (circleCentre.X * lineStart.X + circleCentre.Y * lineStart.Y) - (circleRadius * circleRadius);

            double quadraticDiscriminator = (b * b) - (4 * a * c);
            double quadraticFraction;

            // Exact equality only catches a perfect tangent; the single root is −b/2a.
            if (quadraticDiscriminator == 0.0d) // just touches the arc
            {
                quadraticFraction = -b / (2.0d * a);
                interceptPoints.Add(new PointF((int) (lineStart.X + quadraticFraction * (end.X - lineStart.X)), (int) (lineStart.Y + quadraticFraction * (end.Y - lineStart.Y))));

                return interceptPoints;
            }

            if (quadraticDiscriminator > 0.0d) // intersects the arc
            {
                // Get first intersection point
                quadraticFraction = (-b + Math.Sqrt((b * b) - (4 * a * c))) / (2 * a);
                interceptPoints.Add(new PointF((int) (lineStart.X + quadraticFraction * (end.X - lineStart.X)), (int) (lineStart.Y + quadraticFraction * (end.Y - lineStart.Y))));

                // Get second intersection point
                quadraticFraction = (-b - Math.Sqrt((b * b) - (4 * a * c))) / (2 * a);
                interceptPoints.Add(new PointF((int) (lineStart.X + quadraticFraction * (end.X - lineStart.X)), (int) (lineStart.Y + quadraticFraction * (end.Y - lineStart.Y))));

                return interceptPoints;
            }

            // no points to draw
            return interceptPoints;
        }

        /// <summary>
        /// Expects two traces, each with at least one point. The reported width is the angular
        /// distance between the first bearings of the two traces.
        /// </summary>
        public override string ToString()
        {
            Unit depthUnit = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);
            Unit angleUnit = BoreViewer.Degrees;
            Angle trace1Angle = fracture.Traces[0].Points[0].Bearing;
            Angle trace2Angle = fracture.Traces[1].Points[0].Bearing;

            Angle relativeAngle = new Angle(Angle.CalculateDistanceBetweenAnglesInDegrees(trace1Angle.GetValue(angleUnit), trace2Angle.GetValue(angleUnit)), angleUnit);

            Scalar depth = new Scalar(depthUnit, fracture.NominalDepth.GetValue(depthUnit));

            return depth.ToString(new NumericFormat(3, 0, false, true)) + ", " +
                   relativeAngle.ToString() + " wide, intersecting wellbore at " +
                   trace1Angle.ToString() + " and " + trace2Angle.ToString();
        }
    }

    /// <summary>
    /// Hole drawn with a circle end style; handles both moving and resizing itself without calling
    /// the base MouseUp.
    /// </summary>
    public class HolePick : BreakoutPickBase
    {
        private readonly BreakoutVector hole;

        public HolePick(BreakoutVector hole, BoreViewer boreViewer) : base(hole, boreViewer)
        {
            this.hole = hole;
        }

        public override void Draw(Graphics canvas)
        {
            base.DrawVector(canvas, GetDrawingWidthDegrees(), GetDrawingMidPointAngleDegrees(), VectorMidEndStyle.Circle);
        }

        public override void MouseUp()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                // Unlike the other picks, editMode is still Moving or Resizing while the command
                // executes; it is cleared afterwards in every branch.
                BreakoutVectorEditAzimuthCommand editBreakoutCommand = new BreakoutVectorEditAzimuthCommand(hole, movingAzimuthDegrees, 85.0d, FindNearestDepth());
                boreViewer.CommandHistory.ExecuteCommand(editBreakoutCommand);
            }
            else if (editMode == CurrentEditingAction.Resizing)
            {
                BreakoutEditWidthCommand editBreakoutCommand = new BreakoutEditWidthCommand(hole, resizingWidthDegrees);
                boreViewer.CommandHistory.ExecuteCommand(editBreakoutCommand);
            }
            editMode = CurrentEditingAction.None;
        }

        protected override double GetDrawingMidPointAngleDegrees()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                return boreViewer.CalculatePickDrawingAngle(new Angle(movingAzimuthDegrees), FindNearestDepth()).GetValue(BoreViewer.Degrees);
            }

            return boreViewer.CalculatePickDrawingAngle(hole.Vector.Azimuth, FindNearestDepth()).GetValue(BoreViewer.Degrees);
        }

        protected override double GetDrawingWidthDegrees()
        {
            if (editMode == CurrentEditingAction.Resizing)
            {
                return resizingWidthDegrees;
            }

            return hole.Width.GetValue(BoreViewer.Degrees);
        }

        public override string ToString()
        {
            Unit depthUnit = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);
            Angle width = hole.Width;
            Scalar depth = new Scalar(depthUnit, hole.NominalDepth.GetValue(depthUnit));
            // Height is bottom depth minus top depth, both in the well's depth unit.
            Scalar height = new Scalar(depthUnit, hole.BottomDepth.GetValue(depthUnit) - hole.TopDepth.GetValue(depthUnit));

            return depth.ToString(new NumericFormat(3, 0, false, true)) + ", " +
                        hole.CentroidLocation.Bearing.ToString() + " (plunge-azi), " +
                        width.ToString() + " wide, " +
                        height.ToString(new NumericFormat(3, 0, false, true)) + " high";
        }
    }

    /// <summary>
    /// Edits one trace of a key seat. The trace's first point carries the start bearing and
    /// measured depth, and the second point's bearing is the width.
    /// </summary>
    public class KeySeatPick : VectorPickBase
    {
        private readonly KeySeatType keySeat;
        private readonly Trace trace;

        public KeySeatType KeySeat
        {
            get { return keySeat; }
        }

        public Trace Trace
        {
            get { return trace; }
        }

        public KeySeatPick(KeySeatType keySeat, Trace trace, BoreViewer boreViewer) : base(keySeat, boreViewer)
        {
            this.keySeat = keySeat;
            this.trace = trace;
        }

        private Angle apparentAzimuth()
        {
            // Azimuth of middle of apparent feature of keyseat on cross sectional image
            return new Angle(trace.Points[0].Bearing.GetValue(BoreViewer.Degrees) + trace.Points[1].Bearing.GetValue(BoreViewer.Degrees) / 2.0d);
        }

        public override void Draw(Graphics canvas)
        {
            DrawVector(canvas, GetDrawingWidthDegrees(), GetDrawingMidPointAngleDegrees(), VectorMidEndStyle.Circle);
        }

        public override void MouseUp()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                editMode = CurrentEditingAction.None;

                // A move keeps the width and derives the start from the dropped midpoint: a
                // midpoint of 5° and a width of 20° give −5°, normalised to 355°.
                double newStartAngle = movingAzimuthDegrees - GetWidthDegreesFromTrace() / 2.0d;
                newStartAngle = Angle.NormaliseAngleInDegrees(newStartAngle);
                KeySeatEditPositionCommand command = new KeySeatEditPositionCommand(keySeat, trace, newStartAngle, 85.0d, GetWidthDegreesFromTrace());
                boreViewer.CommandHistory.ExecuteCommand(command);
            }
            else if (editMode == CurrentEditingAction.Resizing)
            {
                editMode = CurrentEditingAction.None;

                // A resize keeps the trace's current midpoint: a midpoint of 90° with a new width
                // of 30° gives a start of 75°.
                double newStartAngle = GetMidPointAngleDegreesFromTrace() - resizingWidthDegrees / 2.0d;
                newStartAngle = Angle.NormaliseAngleInDegrees(newStartAngle);
                KeySeatEditWidthCommand command = new KeySeatEditWidthCommand(keySeat, trace, newStartAngle, 85.0d, resizingWidthDegrees);
                boreViewer.CommandHistory.ExecuteCommand(command);
            }
            else
            {
                // Any other release just ends the interaction without issuing a command.
                editMode = CurrentEditingAction.None;
            }
        }

        protected override double GetDrawingMidPointAngleDegrees()
        {
            if (editMode == CurrentEditingAction.Moving)
            {
                return boreViewer.CalculatePickDrawingAngle(new Angle(movingAzimuthDegrees), FindNearestDepth()).GetValue(BoreViewer.Degrees);
            }

            return boreViewer.CalculatePickDrawingAngle(apparentAzimuth(), FindNearestDepth()).GetValue(BoreViewer.Degrees);
        }

        protected override double GetDrawingWidthDegrees()
        {
            if (editMode == CurrentEditingAction.Resizing)
            {
                return resizingWidthDegrees;
            }

            return GetWidthDegreesFromTrace();
        }

        private double GetMidPointAngleDegreesFromTrace()
        {
            Angle apparentAngle = apparentAzimuth();

            // Normalising turns a midpoint past 360 into range, so 370° is reported as 10°.
            return Angle.NormaliseAngleInDegrees(apparentAngle.GetValue(BoreViewer.Degrees));
        }

        private double GetWidthDegreesFromTrace()
        {
            return trace.Points[1].Bearing.GetValue(BoreViewer.Degrees);
        }

        protected override DepthInformation FindNearestDepth()
        {
            // Uses this trace's own first-point depth rather than a key-seat-wide depth, so each
            // trace is drawn at its own depth.
            return boreViewer.LastDepthInformation.FindNearestProcessedDepth(trace.Points[0].MeasuredDepth);
        }

        public override double GetNominalDepthWellsUnits()
        {
            // Reported in the well's depth unit, from the same first point used for the depth
            // lookup.
            return trace.Points[0].MeasuredDepth.GetValue(DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well));
        }

        public override string ToString()
        {
            Unit depthUnit = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);
            Scalar depth = new Scalar(depthUnit, trace.Points[0].MeasuredDepth.GetValue(depthUnit));
            Angle width = new Angle(GetWidthDegreesFromTrace(), BoreViewer.Degrees);
            Angle midpoint = new Angle(GetMidPointAngleDegreesFromTrace(), BoreViewer.Degrees);
            // Trace numbers are shown 1-based, by position in the key seat's trace list.
            int i = keySeat.Traces.IndexOf(trace) + 1;
            return "Trace " + i + ", " + depth.ToString(new NumericFormat(3, 0, false, true)) + ", " +
                   midpoint.ToString() + " (plunge-azi), " +
                   width.ToString() + " wide";
        }
    }
}

/*
 * Works out the pixel rectangles that a hardware item covers in a well diagram. There is one
 * rectangle for the full outer width, and one for each wall between the inner and outer
 * measurements on the left and right. Depths become vertical positions clamped to the drawing
 * area. Measurements are mirrored as negative and positive offsets through the control points,
 * then shifted by the proportional scaling's width offset. All three rectangles share one top and
 * bottom.
 */
using System;
using System.Drawing;
using AppConstants;
using FENVITEC.IP.Charting.WellDiagram.Hardware.Controls;
using FENVITEC.IP.Core.Common.Enumerations;
using FENVITEC.IP.Core.Unit.Enumerations;
using FENVITEC.IP.Kernel.Data.Helpers;
using FENVITEC.IP.Kernel.Data.Interfaces;
using FENVITEC.IP.Kernel.Data.Model.RealTimeDrilling;
using FENVITEC.IP.Kernel.GDITCanvas.Model;
using FENVITEC.IP.Kernel.GDITCanvas.Model.Vcl;
using FENVITEC.IP.Kernel.Helpers;
using FENVITEC.IP.Units;
using FENVITEC.Utils;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using System.Linq;

namespace FENVITEC.IP.Charting.WellDiagram.Hardware
{
    internal class HardwareRenderingBoundaries : IHardwareRenderingBoundaries
    {
        /// <summary>
        /// Smallest height in pixels; shorter spans are stretched so the item stays visible.
        /// </summary>
        private int minimumHeight = 4;

        public HardwareRenderingBoundaries(HorizontalScalingControlPoints controlPoints, double innerMeasurement, double outerMeasurement,
            double topDepth, double bottomDepth, int boundaryTop, int boundaryBottom, int boundaryWidth, IWellDiagramRenderingUtils wellDiagramRenderingUtils)
        {
            // Each converted depth is clamped to the drawing area before rounding.
            var start = Math.Max(wellDiagramRenderingUtils.ConvertDepthToVerticalPosition(topDepth), boundaryTop);
            var end = Math.Min(wellDiagramRenderingUtils.ConvertDepthToVerticalPosition(bottomDepth), boundaryBottom);
            // Taking min and max keeps top above bottom even if the depths arrive reversed; for
            // example, 12.6 and 10.4 round to top 10 and bottom 13.
            var top = (int)Math.Round(Math.Min(start, end), MidpointRounding.AwayFromZero);
            var bottom = (int)Math.Round(Math.Max(start, end), MidpointRounding.AwayFromZero);
            // Only bottom moves, so a stretched item can extend below boundaryBottom; with top 10
            // and bottom 13 the height is 3, so bottom becomes 14.
            if (bottom - top < minimumHeight) bottom = top + minimumHeight;
            var scaling = wellDiagramRenderingUtils.GetProportionalScaling();
            var overallLeft = controlPoints.CalculateHorizontalPosition(-outerMeasurement, boundaryWidth) + scaling.WidthOffset;
            var overallRight = controlPoints.CalculateHorizontalPosition(outerMeasurement, boundaryWidth) + scaling.WidthOffset;
            OverallBoundary = GetBoundary(top, bottom, overallLeft, overallRight);

            // A wall spans from the mirrored inner position to the mirrored outer one; GetBoundary
            // sorts the two x positions, so argument order does not matter.
            LeftBoundary = GetBoundary(top, bottom, controlPoints.CalculateHorizontalPosition(-innerMeasurement, boundaryWidth) + scaling.WidthOffset, controlPoints.CalculateHorizontalPosition(-outerMeasurement, boundaryWidth) + scaling.WidthOffset);
            RightBoundary = GetBoundary(top, bottom, controlPoints.CalculateHorizontalPosition(innerMeasurement, boundaryWidth) + scaling.WidthOffset, controlPoints.CalculateHorizontalPosition(outerMeasurement, boundaryWidth) + scaling.WidthOffset);
        }

        /// <summary>
        /// Left edge is the smaller x and width is the distance between the two x values; height
        /// gets one extra pixel so the bottom row is included, e.g. top 10 and bottom 14 give a
        /// height of 5.
        /// </summary>
        private Rectangle GetBoundary(int top, int bottom, int positionOne, int positionTwo)
        {
            var height = bottom - top;
            var width = Math.Max(positionOne, positionTwo) - Math.Min(positionOne, positionTwo);
            return new Rectangle(Math.Min(positionOne, positionTwo), top, width, height + 1);
        }

        /// <summary>
        /// Gets the orverall boundary of the outer part of the hardware item.
        /// </summary>
        public Rectangle OverallBoundary { get; private set; }
        public Rectangle LeftBoundary { get; private set; }
        public Rectangle RightBoundary { get; private set; }
    }
}

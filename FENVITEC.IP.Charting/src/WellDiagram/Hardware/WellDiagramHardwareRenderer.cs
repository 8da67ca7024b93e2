/*
 * Turns hardware items into drawable elements and paints each one that falls in the visible depth
 * range onto the canvas. The constructor converts the items once, fixing each element's inner and
 * outer measurement and its two colours. It also keeps the canvas, scaling control points, depth
 * range, plot boundary and border colour for later calls. Draw filters the elements by visibility
 * and hands each to DrawHardware, which gets pixel rectangles from HardwareRenderingBoundaries and
 * fills them with horizontal gradients outlined in the border colour. When renderRhs is false only
 * the left part is drawn.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.IP.Resources.Interface.Colours;
using FENVITEC.IP.Services.Interfaces.Drawing;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Interfaces.Enums;

namespace FENVITEC.IP.Charting.WellDiagram.Hardware
{
    internal class WellDiagramHardwareRenderer
    {
        /// <summary>
        /// One pixel: widens each gradient rectangle on both sides, moves left-side borders one
        /// pixel left and trims one pixel from border heights.
        /// </summary>
        private const int fillPadding = 1;

        public WellDiagramHardwareRenderer(IEnumerable<IHardwareItem> hardware, IPCanvas canvas, HorizontalScalingControlPoints controlPoints, IWellDiagramRenderingUtils wellDiagramRenderingUtils,  double plotRangeTopDepth, double plotRangeBottomDepth, Rectangle boundary, Color borderColour)
        {
            Canvas = canvas;
            ControlPoints = controlPoints;
            // Copying into a list runs the lazy conversion once here, so later Draw calls reuse
            // the same elements; hardware must not be null since it is enumerated now.
            Hardware = new List<IWellDiagramHardwareElement>(ConvertHardwareToWellDiagramHardwareElements(hardware));
            WellDiagramRenderingUtils = wellDiagramRenderingUtils;
            PlotRangeTopDepth = plotRangeTopDepth;
            PlotRangeBottomDepth = plotRangeBottomDepth;
            Boundary = boundary;
            BorderColour = borderColour;
        }

        public IPCanvas Canvas { get; private set; }
        public IEnumerable<IWellDiagramHardwareElement> Hardware { get; private set; }
        public HorizontalScalingControlPoints ControlPoints { get; private set; }
        public IWellDiagramRenderingUtils WellDiagramRenderingUtils { get; private set; }
        public double PlotRangeTopDepth { get; private set; }
        public double PlotRangeBottomDepth { get; private set; }
        public Rectangle Boundary { get; private set; }
        public Color BorderColour { get; private set; }

        /// <summary>
        /// Inner size is the enclosed cylinder's outside diameter when the inner limit is a
        /// cylinder and one is set, otherwise the stored inner position; the outer size mirrors
        /// this with the containing cylinder's inside diameter. The right fill colour becomes the
        /// inner colour and the left one the outer colour.
        /// </summary>
        private static IEnumerable<IWellDiagramHardwareElement> ConvertHardwareToWellDiagramHardwareElements(IEnumerable<IHardwareItem> hardware)
        {
            foreach (var hardwareItem in hardware)
            {
                double innerMeasurement;
                if (hardwareItem.InnerLimitType == HardwareLimitType.Cylinder && hardwareItem.EnclosedCylinder != null)
                {
                    innerMeasurement = hardwareItem.EnclosedCylinder.OutsideDiameter;
                }
                else
                {
                    innerMeasurement = hardwareItem.InnerLimitPosition;
                }
                double outerMeasurement;
                if (hardwareItem.OuterLimitType == HardwareLimitType.Cylinder && hardwareItem.ContainingCylinder != null)
                {
                    outerMeasurement = hardwareItem.ContainingCylinder.InsideDiameter;
                }
                else
                {
                    outerMeasurement = hardwareItem.OuterLimitPosition;
                }
                yield return new WellDiagramHardwareElement
                {
                    TopDepth = hardwareItem.TopDepth,
                    BottomDepth = hardwareItem.BottomDepth,
                    InnerMeasurement = innerMeasurement,
                    OuterMeasurement = outerMeasurement,
                    InnerColour = hardwareItem.FillColour.RightColour,
                    OuterColour = hardwareItem.FillColour.LeftColour
                };
            }
        }

        /// <summary>
        /// Elements outside the rendered depth range are skipped; the rest are drawn in list order.
        /// </summary>
        public void Draw(bool renderRhs)
        {
            // Draw all items
            foreach (var hardware in Hardware)
            {
                if (WellDiagramRenderingUtils.SectionIsVisibleInRenderedDepthRange(hardware.TopDepth, hardware.BottomDepth))
                {
                    DrawHardware(hardware, renderRhs);
                }
            }
        }

        private void DrawHardware(IWellDiagramHardwareElement hardware, bool renderRhs)
        {
            var renderingBoundaries = this.GetRenderingBoundaries(hardware);
            using (var borderPen = new Pen(BorderColour))
            {
                // A zero or negative width in any of the three rectangles skips the whole item,
                // including the left side even when only the right rectangle is empty.
                if (renderingBoundaries.OverallBoundary.Width > 0 && renderingBoundaries.LeftBoundary.Width > 0 && renderingBoundaries.RightBoundary.Width > 0)
                {
                    // An inner measurement equal to zero, as judged by AreDiametersEqual, draws
                    // one rectangle over the overall width; the bell-shaped blend puts the inner
                    // colour at 55% across and the outer colour at both edges.
                    if (WellDiagramHardwareRenderingHelper.AreDiametersEqual(hardware.InnerMeasurement, 0))
                    {
                        var expandedBoundary = renderingBoundaries.OverallBoundary;
                        expandedBoundary.Inflate(fillPadding, 0);
                        using (var brush = new LinearGradientBrush(expandedBoundary, hardware.OuterColour, hardware.InnerColour, LinearGradientMode.Horizontal))
                        {
                            brush.SetSigmaBellShape(0.55F);
                            var fillRect = new Rectangle(renderingBoundaries.OverallBoundary.Location, renderingBoundaries.OverallBoundary.Size);
                            if (!renderRhs)
                            {
                                // Left part only: half the width plus the narrow width, e.g. an
                                // 80-pixel rectangle with a NarrowWidth of 3 fills 43 pixels.
                                fillRect.Width = fillRect.Width / 2 + WellDiagramRenderingUtils.NarrowWidth();
                            }
                            Canvas.FillRectangle(brush, fillRect);
                            // The border starts one pixel left of the fill, keeps the fill's right
                            // edge and is one pixel shorter.
                            var borderRect = new Rectangle(fillRect.Left - fillPadding, fillRect.Top, fillRect.Width + fillPadding, fillRect.Height - fillPadding);
                            if (renderRhs)
                            {
                                Canvas.DrawRectangle(borderPen, borderRect);
                            }
                            else
                            {
                                // Without the right half the outline is open on the right, drawing
                                // only bottom, left and top edges, so the cut edge gets no line.
                                var borderPts = new[]
                                {
                                    new Point(borderRect.Right, fillRect.Bottom),
                                    new Point(borderRect.Left, fillRect.Bottom),
                                    new Point(borderRect.Left, fillRect.Top),
                                    new Point(borderRect.Right, fillRect.Top)
                                };
                                ((ICanvas)Canvas).PolyLine(borderPen, borderPts);
                            }
                        }
                    }
                    else
                    {
                        // Annular hardware: the left wall shades from outer colour on the left to
                        // inner colour on the right.
                        var expandedBoundary = renderingBoundaries.LeftBoundary;
                        expandedBoundary.Inflate(fillPadding, 0);
                        using (var brush = new LinearGradientBrush(expandedBoundary, hardware.OuterColour, hardware.InnerColour, LinearGradientMode.Horizontal))
                        {
                            Canvas.FillRectangle(brush, renderingBoundaries.LeftBoundary);
                        }
                        Canvas.DrawRectangle(borderPen, new Rectangle(renderingBoundaries.LeftBoundary.Left - fillPadding,renderingBoundaries.LeftBoundary.Top,renderingBoundaries.LeftBoundary.Width,renderingBoundaries.LeftBoundary.Height - fillPadding));
                        if (renderRhs)
                        {
                            // The right wall uses the reversed gradient so its outer colour also
                            // lies on the outside edge; its border is not shifted left like the
                            // left wall's.
                            var expandedBoundaryLeft = renderingBoundaries.RightBoundary;
                            expandedBoundaryLeft.Inflate(fillPadding, 0);
                            using (var brush = new LinearGradientBrush(expandedBoundaryLeft, hardware.InnerColour, hardware.OuterColour, LinearGradientMode.Horizontal))
                            {
                                Canvas.FillRectangle(brush, renderingBoundaries.RightBoundary);
                            }
                            Canvas.DrawRectangle(borderPen, new Rectangle(renderingBoundaries.RightBoundary.Left,renderingBoundaries.RightBoundary.Top,renderingBoundaries.RightBoundary.Width,renderingBoundaries.RightBoundary.Height - fillPadding));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The element's measurements and depths, the control points and the plot's top, bottom and
        /// width together set the pixel rectangles.
        /// </summary>
        private IHardwareRenderingBoundaries GetRenderingBoundaries(IWellDiagramHardwareElement hardware)
        {
            return new HardwareRenderingBoundaries(ControlPoints, hardware.InnerMeasurement, hardware.OuterMeasurement, hardware.TopDepth, hardware.BottomDepth, Boundary.Top, Boundary.Bottom, Boundary.Width, WellDiagramRenderingUtils);
        }
    }
}

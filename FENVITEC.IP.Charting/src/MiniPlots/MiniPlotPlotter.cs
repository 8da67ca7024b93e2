/*
 * Draws mini-plot images into a log-plot track, turning depths into pixel rows through the
 * inherited depth gain, offset and depth-curve conversion. The static DrawMiniPlot builds a
 * plotter, draws, then disposes it, which restores the canvas state saved by the base constructor.
 * Draw dispatches on the display interval: one image for the visible depth range, one per zone, or
 * a repeating series every DisplayEvery depth units. The series walks down in depth, with
 * WorkoutCurrentPlotExtents storing each image's depth and pixel extents in shared fields that the
 * loop then reads for visibility, discriminator checks, drawing and the next start depth.
 */
using System;
using System.Drawing;
using System.Linq;
using FENVITEC.IP.API;
using FENVITEC.IP.Charting.LogPlot;
using FENVITEC.IP.API.UI.LogPlot;
using FENVITEC.IP.Core;
using FENVITEC.IP.Kernel.GDITCanvas;
using FENVITEC.Utils;

namespace FENVITEC.IP.Charting.MiniPlots
{
    public class MiniPlotPlotter : TrackElementPlotter
    {
        /// <summary>
        /// Length in pixels of each short interval tick, drawn inward from the left and right track
        /// edges.
        /// </summary>
        private const int tickWidth = 10;

        private readonly IMiniPlotDrawingSettings settings;
        /// <summary>
        /// When true, bitmaps are requested at twice the pixel width and drawn into a rectangle
        /// halved by GetBitmapDrawWidth and GetBitmapDrawHeight.
        /// </summary>
        private readonly bool drawHigherRes;

        /// <summary>
        /// Depth range of the interval the repeating loop is processing, with its bottom clamped to
        /// the well bottom and plot range bottom.
        /// </summary>
        private double currentPlotTop;
        private double currentPlotBot;
        /// <summary>
        /// Depths at the current bitmap's top and bottom pixel edges; these differ from the
        /// interval depths because the bitmap is centred on the interval at its own height.
        /// </summary>
        private double currentPlotDrawTop;
        private double currentPlotDrawBottom;
        /// <summary>
        /// Rounded pixel rows of the current bitmap's top and bottom edges, used for placement and
        /// the overlap realignment.
        /// </summary>
        private int currentPlotTopPixels;
        private int currentPlotBotPixels;

        public MiniPlotPlotter(TrackElementPlotterSettings trackSettings, IMiniPlotDrawingSettings settings, bool drawHigherRes = false)
            : base(trackSettings)
        {
            this.settings = settings;
            this.drawHigherRes = drawHigherRes;
        }

        /// <summary>
        /// The using block disposes the plotter, restoring the saved canvas state; the method
        /// returns true in every case.
        /// </summary>
        public static bool DrawMiniPlot(TrackElementPlotterSettings trackSettings, IMiniPlotDrawingSettings settings, bool drawHigherRes = false)
        {
            using (MiniPlotPlotter miniPlotter = new MiniPlotPlotter(trackSettings, settings, drawHigherRes))
            {
                miniPlotter.Draw();
            }

            return true;
        }

        public override void Draw()
        {
            base.Draw();

            // Every drawing path reads the mini plot from this editor, so nothing is drawn without
            // one.
            if (this.settings.MiniPlotEditor != null)
            {
                this.DrawMiniPlot();
            }

            if (this.drawDebugInfo)
            {
                this.DrawDebugInfo();
            }
        }

        private void DrawMiniPlot()
        {
            // SpecifiedInterval sizes each bitmap from the track width and FixedInterval from the
            // on-screen height of one DisplayEvery interval; any other value draws nothing.
            switch (this.settings.Interval)
            {
                case DisplayInterval.OnePerScreen:
                    this.DrawMiniPlotScreenSummary();
                    break;

                case DisplayInterval.SpecifiedInterval:
                    this.DrawMiniPlotSpecifiedInterval(false /* not a fixed display interval */);
                    break;

                case DisplayInterval.OnePerZone:
                    this.DrawMiniPlotPerZone();
                    break;

                case DisplayInterval.FixedInterval:
                    this.DrawMiniPlotSpecifiedInterval(true /* a fixed display interval */);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Gets the dimensions to draw a minplot image for the full track width.
        /// </summary>
        /// <returns>The bitmap dimensions.</returns>
        private BitmapDimensions GetMiniPlotWidthHeight()
        {
            // Example: a 150 pixel track gives width 150 and a second argument of 150 / 96 =
            // 1.5625, or width 300 and 3.125 at higher resolution.
            int width = this.drawHigherRes ? this.boundaries.Width * 2 : this.boundaries.Width;
            double height = width / 96d;
            return new BitmapDimensions(width, height);
        }

        /// <summary>
        /// Gets the dimensions to draw a minplot image for the specified display interval.
        /// </summary>
        /// <returns>The bitmap dimensions.</returns>
        private BitmapDimensions GetBitmapDimensionsSpecifiedInterval()
        {
            // Pixel height of one DisplayEvery interval measured from the plot range top, capped
            // at the track width. Example: gain 2 and DisplayEvery 50 give 100 pixels, so a 150
            // pixel track yields width 100 and an 80 pixel track yields 80.
            float pixelsToTop = this.CalculateYPositionForDepth(this.plotRangeTopDepth);
            float pixelsToBottom = this.CalculateYPositionForDepth(this.plotRangeTopDepth + this.settings.DisplayEvery);

            float totalHeightPixels = pixelsToBottom - pixelsToTop;

            int widthPixels = totalHeightPixels > this.boundaries.Width ? this.boundaries.Width : Convert.ToInt32(totalHeightPixels);
            if (this.drawHigherRes)
            {
                widthPixels *= 2;
            }

            double heightInches = widthPixels / 96d;

            return new BitmapDimensions(widthPixels, heightInches);
        }

        /// <summary>
        /// Returns the bitmap height
        /// </summary>
        /// <param name="dims">The bitmap dimensions object.</param>
        /// <returns>The bitmap height</returns>
        private int GetBitmapDrawHeight(BitmapDimensions dims)
        {
            // Integer division halves the pixel height at higher resolution, so a bitmap sized
            // from a doubled width is drawn at the undoubled scale.
            return this.drawHigherRes ? dims.HeightPixels / 2 : dims.HeightPixels;
        }

        /// <summary>
        /// Returns the bitmap width
        /// </summary>
        /// <param name="dims">The bitmap dimensions object.</param>
        /// <returns>The bitmap width</returns>
        private int GetBitmapDrawWidth(BitmapDimensions dims)
        {
            return this.drawHigherRes ? dims.WidthPixels / 2 : dims.WidthPixels;
        }

        /// <summary>
        /// Gets the dimensions to draw the minplot bitmap.
        /// </summary>
        /// <param name="dims">The bitmap dimensions object.</param>
        /// <returns>A size object specifying the bitmap draw dimensions.</returns>
        private Size GetBitmapDimensionsToDraw(BitmapDimensions dims)
        {
            return new Size(this.GetBitmapDrawWidth(dims), this.GetBitmapDrawHeight(dims));
        }

        /// <summary>
        /// One bitmap spans the visible range held in topDrawDepth and bottomDrawDepth, which the
        /// base constructor converted to measured depth.
        /// </summary>
        private void DrawMiniPlotScreenSummary()
        {
            this.DrawBitmap(this.topDrawDepth, this.bottomDrawDepth);
        }

        /// <summary>
        /// Sets the shared current-plot fields for the interval starting at plotBoundary and
        /// returns true in every case. The bitmap is centred on the interval's middle row and its
        /// edges are turned back into depths. Example with a linear depth curve, gain 2, offset
        /// -1900, draw height 80: boundary 1000, DisplayEvery 50 and well bottom 1030 give interval
        /// 1000-1030, centre 1015 at row 130, edges at rows 90 and 170, depths 995 and 1035.
        /// </summary>
        private bool WorkoutCurrentPlotExtents(
            double plotBoundary,
            double wellBottom,
            BitmapDimensions bitmapDimensions)
        {
            double plotTop = plotBoundary;
            double plotBottom = plotBoundary + this.settings.DisplayEvery;

            if (plotBottom > wellBottom)
            {
                plotBottom = wellBottom;
            }

            if (plotBottom > this.plotRangeBottomDepth)
            {
                plotBottom = this.plotRangeBottomDepth;
            }

            double centerPlot = plotTop + (plotBottom - plotTop) / 2;

            this.currentPlotTop = plotTop;
            this.currentPlotBot = plotBottom;

            // The centre row is rounded and the halved height is integer division, so both edges
            // land on whole pixels.
            float centerYPosition = (int)Math.Round(this.CalculateYPositionForDepth(centerPlot), MidpointRounding.AwayFromZero);
            float bottomYPosition = centerYPosition + this.GetBitmapDrawHeight(bitmapDimensions) / 2;
            float topYPosition = centerYPosition - this.GetBitmapDrawHeight(bitmapDimensions) / 2;

            this.currentPlotDrawTop = this.CalculateDepthForYPosition(topYPosition);
            this.currentPlotDrawBottom = this.CalculateDepthForYPosition(bottomYPosition);

            this.currentPlotTopPixels = (int)Math.Round(topYPosition);
            this.currentPlotBotPixels = (int)Math.Round(bottomYPosition);

            return true;
        }

        /// <summary>
        /// Draws one bitmap per DisplayEvery interval, moving down the track until a bitmap's top
        /// depth reaches the bottom of the visible range.
        /// </summary>
        private void DrawMiniPlotSpecifiedInterval(bool drawFixed)
        {
            BitmapDimensions dims = drawFixed ? this.GetBitmapDimensionsSpecifiedInterval() : this.GetMiniPlotWidthHeight();
            double wellTop = this.settings.Well.DefaultCurveSet.DepthCurve.TopDepth;
            double wellBottom = this.settings.Well.DefaultCurveSet.DepthCurve.BottomDepth;

            //This calculates the first top of plot when the plotRangeTopDepth is passed to it.
            double plotTop = this.CalculateDepthForYPosition(this.CalculateYPositionForDepth(this.plotRangeTopDepth) + this.GetBitmapDrawHeight(dims) / 2);
            // Start at the interval whose bitmap would have its top edge on the plot range top:
            // the line above finds that bitmap's centre depth, and half an interval is subtracted.
            // Example: range top 1000, gain 2 and draw height 80 put the centre at 1020; with
            // DisplayEvery 50 the boundary is 995, which the clamps below raise to 1000.
            double plotBoundary = plotTop - this.settings.DisplayEvery / 2.0;

            if (plotBoundary < wellTop)
            {
                plotBoundary = wellTop;
            }

            if (plotBoundary < this.plotRangeTopDepth)
            {
                plotBoundary = this.plotRangeTopDepth;
            }

            IMiniPlot miniPlot = this.settings.MiniPlotEditor.MiniPlot;

            // WorkoutCurrentPlotExtents runs first in each test and refreshes the current-plot
            // fields, so the depth test and the body see this interval's values.
            while (this.WorkoutCurrentPlotExtents(plotBoundary, wellBottom, dims) && this.currentPlotDrawTop < this.bottomDrawDepth)
            {
                // Fixed intervals are centred horizontally in the track; specified intervals start
                // at its left edge.
                Point drawPosition = new Point
                {
                    X = drawFixed ? this.boundaries.X + (this.boundaries.Width - this.GetBitmapDrawWidth(dims)) / 2 : this.boundaries.X,
                    Y = this.currentPlotTopPixels
                };

                // True when the bitmap's depth span straddles the visible top (which also covers
                // spanning the whole range), straddles the visible bottom, or lies fully inside.
                bool isInsideDrawDepth = this.currentPlotDrawTop <= this.topDrawDepth && this.currentPlotDrawBottom >= this.topDrawDepth ||
                                         this.currentPlotDrawTop >= this.topDrawDepth && this.currentPlotDrawTop <= this.bottomDrawDepth && this.currentPlotDrawBottom >= this.bottomDrawDepth ||
                                         this.currentPlotDrawTop >= this.topDrawDepth && this.currentPlotDrawBottom <= this.bottomDrawDepth;

                // These two flags are exact opposites: the first holds when the bitmap bottom is
                // within both the well bottom and plot range bottom, the second when it passes
                // either.
                bool plotPassesPlotRangeBottomCheck = this.currentPlotDrawBottom <= wellBottom && this.currentPlotDrawBottom <= this.plotRangeBottomDepth;
                bool plotPassesPlotRangeTopCheck = this.currentPlotDrawBottom > wellBottom || this.currentPlotDrawBottom > this.plotRangeBottomDepth;
                bool passIfBottomInView = plotPassesPlotRangeTopCheck && this.currentPlotBotPixels < this.boundaries.Bottom;

                // A bitmap within range must overlap the visible depths; one running past the
                // range bottom is kept only while its bottom row is above the track's bottom edge.
                bool isVisible = plotPassesPlotRangeBottomCheck && isInsideDrawDepth || plotPassesPlotRangeTopCheck && passIfBottomInView;

                // Each discriminator set must accept both the interval's top and bottom depth; the
                // bitmap's edge depths are not checked.
                if (this.Discriminators != null)
                {
                    foreach (IDiscriminatorSet ds in this.Discriminators)
                    {
                        isVisible = isVisible && ds.CheckDiscriminators(this.settings.Well, this.currentPlotTop) &&
                            ds.CheckDiscriminators(this.settings.Well, this.currentPlotBot);
                    }
                }

                // A visible interval whose bitmap has no pixels still gets its ticks; only the
                // image is skipped.
                bool draw = isVisible && dims.WidthPixels > 0 && dims.HeightPixels > 0;

                if (isVisible)
                {
                    if (draw)
                    {
                        using (Bitmap bmp = miniPlot.GetBitmapForRange(dims, this.currentPlotTop, this.currentPlotBot))
                        {
                            // Rotation is applied in place before drawing; any other setting
                            // leaves the bitmap unrotated.
                            if (this.settings.PlotRotation == PlotRotation.Rotate270)
                            {
                                bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            }
                            else if (this.settings.PlotRotation == PlotRotation.Rotate90)
                            {
                                bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }

                            // The destination uses the draw size, halved at higher resolution, so
                            // DrawImage scales the bitmap down.
                            this.canvas.DrawImage(bmp, new Rectangle(drawPosition, this.GetBitmapDimensionsToDraw(dims)));
                        }
                    }

                    this.DrawTicksIfNeeded(this.currentPlotTop, this.currentPlotBot);
                }

                plotBoundary += this.settings.DisplayEvery;

                // Re-align the minplot patterns lining up with the individual minplot images due to varying
                // image heights.
                // Bitmaps are affected by the Move command, in that they must be the mathematical start of
                // the Move command.  This causes an overlap of the well cache pattern lines above the
                // rendering of minplots.  
                if (this.CalculateYPositionForDepth(plotBoundary) < this.currentPlotBotPixels)
                {
                    // Reached when the next boundary's row lies above the current bitmap's bottom
                    // edge, which happens when bitmaps are taller than their intervals. The start
                    // moves so that, for an interval of equal pixel height, the next bitmap's top
                    // lands on the current bottom. Example with gain 2, offset -1900, draw height
                    // 120: interval 1000-1050 has edges at rows 90 and 210; diff is 100, the new
                    // row is 210 + 60 - 50 = 220, depth 1060, whose centre 1085 sits at row 270
                    // with its top at 210.
                    double diff = this.CalculateYPositionForDepth(this.currentPlotBot) - this.CalculateYPositionForDepth(this.currentPlotTop);

                    // Equivalent to currentPlotBotPixels + (DrawHeight / 2) - (diff / 2)
                    double depth = (this.currentPlotBotPixels + (this.GetBitmapDrawHeight(dims) / 2.0)) - (diff / 2.0);

                    plotBoundary = this.CalculateDepthForYPosition(depth);
                }
            }
        }

        /// <summary>
        /// Draws one bitmap per zone overlapping the visible depths, using the same three-way test
        /// as the interval loop; a missing zone set or a null zone is skipped.
        /// </summary>
        private void DrawMiniPlotPerZone()
        {
            if (this.settings.ZoneSet != null)
            {
                foreach (IZone zone in this.settings.ZoneSet.Zones)
                {
                    if (zone == null)
                    {
                        continue;
                    }

                    bool isVisible = zone.TopDepth <= this.topDrawDepth && zone.BottomDepth >= this.topDrawDepth ||
                                     zone.TopDepth >= this.topDrawDepth && zone.TopDepth <= this.bottomDrawDepth && zone.BottomDepth >= this.bottomDrawDepth ||
                                     zone.TopDepth >= this.topDrawDepth && zone.BottomDepth <= this.bottomDrawDepth;

                    if (isVisible)
                    {
                        // Each zone is trimmed to the plot range before drawing.
                        double plotDrawTop = Math.Max(zone.TopDepth, this.plotRangeTopDepth);
                        double plotDrawBot = Math.Min(zone.BottomDepth, this.plotRangeBottomDepth);

                        this.DrawBitmap(plotDrawTop, plotDrawBot);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a roughly square bitmap centred on the depth interval, sized by the smaller of the
        /// interval's pixel height and the usable track width, then draws its ticks.
        /// </summary>
        private void DrawBitmap(double topDepth, double bottomDepth)
        {
            IMiniPlot miniPlot = this.settings.MiniPlotEditor.MiniPlot;

            Point drawPosition = new Point
            {
                X = this.boundaries.X
            };

            double topPixels = this.CalculateYPositionForDepth(topDepth);
            double bottomPixels = this.CalculateYPositionForDepth(bottomDepth);
            int totalDepthPixels = this.boundaries.Width;
            // totalDepthPixels holds the usable horizontal width; totalIntervalPixels is the
            // interval's on-screen height.
            int totalIntervalPixels = (int)Math.Round(bottomPixels - topPixels);

            // The track width is halved with integer division; the row midpoint needs rounding
            // because topPixels is fractional.
            int midPoint = (int)Math.Round(this.boundaries.X + (double)(this.boundaries.Width / 2), MidpointRounding.AwayFromZero);
            int boundaryMidpoint = (int)Math.Round(topPixels + totalIntervalPixels / 2, MidpointRounding.AwayFromZero);

            if (this.settings.HorizontalOffset != 0)
            {
                // HorizontalOffset is a percentage of half the track width. Example: width 200 and
                // offset -25 give 25 pixels, a usable width of 150 and a centre moved 25 pixels
                // left.
                int horizontalOffsetPixels = (int)Math.Round((Math.Abs(this.settings.HorizontalOffset) / 100.0) * (this.boundaries.Width / 2));
                totalDepthPixels = this.boundaries.Width - (horizontalOffsetPixels * 2);

                bool isTowardsLeft = this.settings.HorizontalOffset < 0;
                if (isTowardsLeft)
                {
                    midPoint -= horizontalOffsetPixels;
                }
                else
                {
                    midPoint += horizontalOffsetPixels;
                }
            }

            // Example: an interval 200 pixels high in a 150 pixel track gives 150, or 300 at
            // higher resolution before the draw size halves it again.
            int heightPixels = totalIntervalPixels < totalDepthPixels ? totalIntervalPixels : totalDepthPixels;
            int widthPixels = this.boundaries.Width > heightPixels ? heightPixels : this.boundaries.Width;
            widthPixels = this.drawHigherRes ? widthPixels * 2 : widthPixels;
            double heightInches = widthPixels / 96d;

            BitmapDimensions dims = new BitmapDimensions(widthPixels, heightInches);

            // Both coordinates subtract half the draw height, so the image is centred on the
            // chosen column and row when it is square.
            drawPosition.X = midPoint - this.GetBitmapDrawHeight(dims) / 2;
            drawPosition.Y = boundaryMidpoint - this.GetBitmapDrawHeight(dims) / 2;

            // A zero or negative size skips the image but not the ticks below.
            if (dims.WidthPixels > 0 && dims.HeightPixels > 0)
            {
                using (Bitmap bmp = miniPlot.GetBitmapForRange(dims, topDepth, bottomDepth))
                {
                    if (this.settings.PlotRotation == PlotRotation.Rotate270)
                    {
                        bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                    else if (this.settings.PlotRotation == PlotRotation.Rotate90)
                    {
                        bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }

                    this.canvas.DrawImage(bmp, new Rectangle(drawPosition, this.GetBitmapDimensionsToDraw(dims)));
                }
            }

            this.DrawTicksIfNeeded(topDepth, bottomDepth);
        }

        /// <summary>
        /// Writes a column of track details from the top-left corner inset by 5 pixels, stepping
        /// each line by the rounded-up height of one measured character.
        /// </summary>
        private void DrawDebugInfo()
        {
            using (Font drawFont = new Font("Tahoma", 8))
            using (SolidBrush drawBrush = new SolidBrush(Color.Black))
            using (Pen drawPen = new Pen(drawBrush, 1))
            {
                Point drawPosition = new Point(this.boundaries.X + 5, this.boundaries.Y + 5);
                int lineHeight = (int)Math.Ceiling(this.canvas.MeasureString("a", drawFont).Height);

                // Draw Track Type Information
                this.canvas.DrawString("Track Type: Mini Plot", drawFont, drawBrush, drawPosition);
                drawPosition.Y += lineHeight;

                this.canvas.DrawString(this.settings.PlotType.ToString(), drawFont, drawBrush, drawPosition);
                drawPosition.Y += lineHeight;

                this.canvas.DrawString("Well: " + this.settings.Well.DisplayName, drawFont, drawBrush, drawPosition);
                drawPosition.Y += lineHeight;

                this.canvas.DrawString("Interval: " + this.settings.Interval.ToString(), drawFont, drawBrush, drawPosition);
                drawPosition.Y += lineHeight;

                this.canvas.DrawString("Zone Set: " + this.settings.ZoneSetName, drawFont, drawBrush, drawPosition);
                drawPosition.Y += lineHeight;

                this.canvas.DrawString("Display Interval: " + this.settings.DisplayEvery.ToString(), drawFont, drawBrush, drawPosition);
                drawPosition.Y += lineHeight;
            }
        }

        /// <summary>
        /// Tick draws short ticks at both track edges and Line a full-width line; other marker
        /// values draw nothing.
        /// </summary>
        private void DrawTicksIfNeeded(double topDepth, double bottomDepth)
        {
            switch (this.settings.Marker)
            {
                case IntervalMarker.Tick:
                    this.DrawTick(topDepth, false);
                    this.DrawTick(bottomDepth, false);
                    break;
                case IntervalMarker.Line:
                    this.DrawTick(topDepth, true);
                    this.DrawTick(bottomDepth, true);
                    break;
            }
        }

        /// <summary>
        /// Draws a light grey horizontal line at the depth's row from the left edge, tickWidth long
        /// or the full track width; a short tick also gets a matching line drawn inward from the
        /// right edge.
        /// </summary>
        private void DrawTick(double depth, bool fullWidth)
        {
            using (Pen pen = new Pen(Color.LightGray))
            {
                float width = tickWidth;
                if (fullWidth)
                {
                    width = this.boundaries.Width;
                }

                this.canvas.DrawLine(
                    pen,
                    this.boundaries.X,
                    this.CalculateYPositionForDepth(depth),
                    this.boundaries.X + width,
                    this.CalculateYPositionForDepth(depth));

                if (!fullWidth)
                {
                    this.canvas.DrawLine(
                        pen,
                        this.boundaries.X + this.boundaries.Width,
                        this.CalculateYPositionForDepth(depth),
                        this.boundaries.X + this.boundaries.Width - tickWidth,
                        this.CalculateYPositionForDepth(depth));
                }
            }
        }
    }
}

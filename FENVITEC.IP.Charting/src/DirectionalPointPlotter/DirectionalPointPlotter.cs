using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using FENVITEC.IP.Charting.ZoomyPanner;
using FENVITEC.IP.Utils;


namespace FENVITEC.IP.Charting.DirectionalPointPlotter
{
    public class DirectionalPointPlotter : ZoomyPanner.ZoomyPanner
    {
        private const float autoFitZoomPaddingPercent = 10f;

        #region Private data members

        private DirtyCollection<DirectionalPoint> data = new DirtyCollection<DirectionalPoint>();
        private DirectionalPlotSettings settings = new DirectionalPlotSettings();

        protected MemoryStream directionalPlotMetafileMemoryStream;
        protected Metafile directionalPlotCacheMetaFile;
        protected Bitmap directionalPlotCacheBitmap;

        private float lastCalculatedZoomFactor = float.MinValue;
        private PointF lastCalculatedDrawingOffset = PointF.Empty;

        protected int hardCopyWidthPixels = 400;
        protected int hardCopyHeightPixels = 400;
        protected bool hardCopyDraw;
        protected bool hardCopyDrawMetafile;
        protected bool allowScreenUpdates = true;

        private IContainer components;

        #endregion

        #region Constructors

        public DirectionalPointPlotter()
        {
            InitialiseDirectionalPlot();
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public void InitialiseDirectionalPlot()
        {
            data = new DirtyCollection<DirectionalPoint>();
            settings = new DirectionalPlotSettings();
        }

        #endregion

        #region Drawing

        protected int CurrentDrawingWidth
        {
            get
            {
                if (hardCopyDraw)
                {
                    return hardCopyWidthPixels;
                }
                return Width;
            }
        }

        protected int CurrentDrawingHeight
        {
            get
            {
                if (hardCopyDraw)
                {
                    return hardCopyHeightPixels;
                }
                return Height;
            }
        }


        [Browsable(false)]
        public DirectionalPlotSettings DirectionalPlotSettings
        {
            get { return settings; }
        }

        [Browsable(false)]
        public DirtyCollection<DirectionalPoint> Data
        {
            get { return data; }
        }

        public virtual void RedrawPlot()
        {
            // A control that cannot take focus is redrawn directly without a paint event, which
            // updates the cache but paints nothing on screen.
            if (CanFocus)
            {
                Refresh();
            }
            else
            {
                Redraw(null, null);
            }
        }


        private void PaintEventHandler(object sender, PaintEventArgs e)
        {
            Redraw(sender, e);
        }

        protected void Redraw(object sender, PaintEventArgs e)
        {
            // Create a graphics object for drawing.
            var graphicsDC = (Graphics) null;
            var graphics = (Graphics) null;
            var screenUpdateBitmap = (Bitmap) null;

            // Ensures we garbage collect memory streams and graphics objects
            try
            {
                // Create a new metafile for the direcitonal plot if drawing to hardcopy and need to re-draw
                // but not required if screen updates are not allowed.
                if (hardCopyDraw && hardCopyDrawMetafile)
                {
                    // Create new memory stream for the metafile drawn. Must stay open for the lifetime of a metafile.
                    directionalPlotMetafileMemoryStream = new MemoryStream();

                    // Get a graphics object for the device context in order to get the associated DC.
                    // Must use FromHwndInternal so we don't get a recursive callback when measuring strings (as we use the e graphics object)
                    graphicsDC = Graphics.FromHwndInternal(IntPtr.Zero);

                    // The device context handle taken here is released in the finally block before
                    // its Graphics object is disposed.
                    directionalPlotCacheMetaFile = new Metafile(directionalPlotMetafileMemoryStream, graphicsDC.GetHdc(), EmfType.EmfPlusDual);

                    // Get the drawing graphics object from the metafile
                    graphics = Graphics.FromImage(directionalPlotCacheMetaFile);
                }
                else
                {
                    // See if we can a bit map to draw into
                    if (hardCopyDraw && directionalPlotCacheBitmap != null && e != null)
                    {
                        // Force repaint with the last cached content so that the method graphics output gets included in the image
                        e.Graphics.DrawImageUnscaled(directionalPlotCacheBitmap, 0, 0);
                    }

                    // If no screen udpates, use existing cached image if we have one, otherwise will use a blank screen.
                    if (!allowScreenUpdates && directionalPlotCacheBitmap != null)
                    {
                        // Clone the existing screen buffer bitmap if any
                        screenUpdateBitmap = directionalPlotCacheBitmap.Clone() as Bitmap;
                    }

                    // Create a bitmap sized to the required drawing area
                    if (directionalPlotCacheBitmap != null) directionalPlotCacheBitmap.Dispose();
                    directionalPlotCacheBitmap = new Bitmap(CurrentDrawingWidth, CurrentDrawingHeight);

                    // Get the drawing graphics object from the bitmap
                    graphics = Graphics.FromImage(directionalPlotCacheBitmap);
                }

                DrawBackground(graphics);

                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // ClearType grid fitting is not applied to metafile output.
                if (!hardCopyDrawMetafile) // These settings cause the drawing of the metafiles to be distorted
                {
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                }

                CalculatePointPositionsIfNeeded();
                CalculateLabelPositionsIfNeeded(graphics);

                DrawPoints(graphics, PointTypeToPlot.Behind, PointsToPlot.All);

                // Draw lines joining points
                if (settings.DrawStyle != DirectionalPlotSettings.DataDrawStyle.None)
                {
                    DrawJoiningLines(graphics);
                }
                // With the Lines style, front markers would hide the lines, so only labelled
                // points get a front marker on top.
                if (settings.DrawStyle == DirectionalPlotSettings.DataDrawStyle.Lines) // Point drawing is hidden by the lines so draw on top for labelled points only
                {
                    DrawPoints(graphics, PointTypeToPlot.Front, PointsToPlot.LabelledOnly);
                }
                else // Draw all points on top of the lines
                {
                    DrawPoints(graphics, PointTypeToPlot.Front, PointsToPlot.All);
                }

                // Draw associated point lables
                DrawLabels(graphics);

                // Clearing the dirty flag here, after both position and label passes, is what lets
                // the next paint take the cheap pan-only label path.
                data.Dirty = false;
            }
            finally
            {
                // Dispose of the graphics object and free up resources from the memory stream
                if (graphics != null) graphics.Dispose();

                // Dispose the DC graphics object
                if (graphicsDC != null)
                {
                    graphicsDC.ReleaseHdc();
                    graphicsDC.Dispose();
                }

                // Ensure that we start back at the beginning of the stream next time we write.
                // Note that we don't close the stream here, but do so when we have finished with the metafile.
                if (directionalPlotMetafileMemoryStream != null) directionalPlotMetafileMemoryStream.Position = 0;
            }

            // Draw the bitmap (not done when drawing metafile)
            if (!hardCopyDraw && e != null)
            {
                if (allowScreenUpdates)
                {
                    e.Graphics.DrawImageUnscaled(directionalPlotCacheBitmap, 0, 0);
                }
                // Done to avoid the screen flashing white as the ZoomToFitAndRepaint method requires two re-paints
                else if (screenUpdateBitmap != null)
                {
                    e.Graphics.DrawImageUnscaled(screenUpdateBitmap, 0, 0);
                }
            }
        }

        /// <summary>
        /// Each point is placed from the previous point's position, bearing and distance, so
        /// positions are only correct when computed in collection order starting from the first
        /// point.
        /// </summary>
        private void CalculatePointPositionsIfNeeded()
        {
            if (data.Dirty)
            {
                DirectionalPoint p1 = null;

                foreach (var p2 in data)
                {
                    if (p1 == null)
                    {
                        // First point has no drawing offset, since drawing offset is controlled by the user whilst zooming and panning
                        p2.Position = new PointF(0, 0);
                    }
                    else
                    {
                        // Point distances are converted to drawing pixels from actual units (i.e. Metres)
                        p2.Position = CalculatePosition(p1.Position, p1.DirectionDegrees, p1.DistanceToNextPointMetres * 10);
                    }

                    p1 = p2;
                }
            }
        }

        private PointF CalculatePosition(PointF startPosition, double angleDegrees, double distancePixels)
        {
            // Need to rotate by -90 degrees due to the reference axis for the point lines
            angleDegrees -= 90;

            double angleRadians = ConvertDegreeToRadian(angleDegrees);

            return new PointF
            {
                // Horizontal (X) coordinates are calculated from the cosine value of the translation angle
                X = startPosition.X + (float)(distancePixels * Math.Cos(angleRadians)),

                // Vertical (Y) coordinates are calculated from the sine value of the translation angle
                Y = startPosition.Y + (float)(distancePixels * Math.Sin(angleRadians))
            };
        }

        private void CalculateLabelPositionsIfNeeded(Graphics graphics)
        {
            // Labels are only re-placed when the data changed or the zoom changed; a pure pan
            // reuses the previous rectangles shifted by the pan distance.
            if (!data.Dirty && lastCalculatedZoomFactor == ZoomFactor)
            {
                PointF oldDrawingOffset = ActualToScreenPoint(DrawingOffset);
                PointF originalDrawingOffset = ActualToScreenPoint(lastCalculatedDrawingOffset);

                // No zoom level change, so just need to panned our last label positions
                foreach (var p in data)
                {
                    if (p.LabelPosition != RectangleF.Empty)
                    {
                        // We can directly update the X and Y coordinates to reflect the change in drawing offset
                        p.LabelPosition = new RectangleF
                        {
                            X = p.LabelPosition.X - (originalDrawingOffset.X - oldDrawingOffset.X),
                            Y = p.LabelPosition.Y - (originalDrawingOffset.Y - oldDrawingOffset.Y),
                            Height = p.LabelPosition.Height,
                            Width = p.LabelPosition.Width
                        };

                    }
                }
            }
            else
            {
                // The zoom level has changed or the points have been moved, so we will have to work out all the point lables locations again

                // Work out the actual (unzoomed & unpanned) boundaries of all points
                List<RectangleF> pointBoundaries = CalculatePointBoundaries(BoundaryType.Screen);
                Font font = settings.Font;

                try
                {
                    foreach (var point in data)
                    {
                        if (point.Labelled)
                        {
                            // Calculate the label draw size
                            SizeF stringSize = graphics.MeasureString(point.Label, font);

                            // Calculate the point bounds to help with label placement
                            RectangleF boundary = CalculatePointBoundary(BoundaryType.Screen, point);

                            // Each label is placed against every point marker plus every label
                            // already accepted, so data order decides which label wins a contested
                            // spot.
                            RectangleF labelPosition = LabelPositioning.FindBestPosition (ActualToScreenPoint(point.Position), boundary, stringSize, pointBoundaries);

                            point.LabelPosition = labelPosition;
                            // An empty rectangle from the placement search means no free spot was
                            // found; the label is then skipped when drawing.
                            point.DrawLabel = labelPosition != RectangleF.Empty;

                            if (point.DrawLabel)
                            {
                                // Add this point to the pointBoundaries list
                                pointBoundaries.Add(labelPosition);
                            }
                        }
                    }
                }
                finally
                {
                    // The font returned by the settings is disposed here, so each read of the Font
                    // property must hand out an object this method may dispose.
                    if (font != null) font.Dispose();
                }
            }

            // Save our current zoom level and drawing offsets ready for comparison on the next draw
            lastCalculatedZoomFactor = ZoomFactor;
            lastCalculatedDrawingOffset = DrawingOffset;
        }

        private List<RectangleF> CalculatePointBoundaries(BoundaryType boundaryType)
        {
            List<RectangleF> pointBoundaries = new List<RectangleF>();

            foreach (var point in data)
            {
                pointBoundaries.Add(CalculatePointBoundary(boundaryType, point));
            }

            return pointBoundaries;
        }

        private RectangleF CalculatePointBoundary(BoundaryType boundaryType, DirectionalPoint point)
        {
            var boundary = new RectangleF();
            var width = 0;

            if (boundaryType == BoundaryType.Screen)
            {
                // Screen boundaries grow with marker size and line width, including the behind
                // marker if any; actual boundaries have zero size and are just the point position.
                width = point.DataPointStyle.LineWidth + point.DataPointStyle.SizePixels;
            }
            if (point.BehindPointStyle != null && boundaryType == BoundaryType.Screen)
            {
                width += point.BehindPointStyle.LineWidth + point.BehindPointStyle.SizePixels;
            }

            PointF position = PointF.Empty;
            if (boundaryType == BoundaryType.Screen)
            {
                position = ActualToScreenPoint(point.Position);
            }
            else
            {
                position = point.Position;
            }

            // Centre the boundary on the requested position and account for a minimal scaling factor
            boundary.X = position.X - width/2;
            boundary.Y = position.Y - width/2;

            boundary.Width = width;
            boundary.Height = width;

            return boundary;
        }


        private Boolean PositionValid( RectangleF pos )
        {
            return !float.IsNaN(pos.X) && !float.IsNaN(pos.Y);
        }

        private void DrawLabels(Graphics graphics)
        {
            using (var font = settings.Font)
            using (var drawingBrush = new SolidBrush(Color.Black))
            {
                // Display point lables
                foreach (var point in data)
                {
                    // Only draw points with labels
                    if (point.Labelled && point.DrawLabel && PositionValid(point.LabelPosition) )
                    {
                        graphics.DrawString(point.Label, font, drawingBrush, point.LabelPosition);
                    }
                }
            }
        }

        private void DrawJoiningLines(Graphics graphics)
        {
            using (var drawingPen = new Pen(Color.Black))
            {
                drawingPen.Width = settings.PointJoiningLineWidth;

                PointF pOld = PointF.Empty;
                PointF pNew;

                foreach (var p in data)
                {
                    pNew = ActualToScreenPoint(p.Position);

                    // PointF.Empty marks the first iteration, but a point that lands exactly on
                    // screen (0,0) would also be treated as having no predecessor.
                    if (pOld != PointF.Empty)
                    {
                        graphics.DrawLine(drawingPen, pOld, pNew);
                    }

                    // The pen colour is set after drawing, so each segment takes the fill colour
                    // of the point it starts from, not the one it ends at.
                    drawingPen.Color = GetSafeDrawingColor(p.DataPointStyle.FillColor);

                    pOld = pNew;
                }
            }
        }

        private void DrawPoints(Graphics graphics, PointTypeToPlot pointType, PointsToPlot pointsToPlot)
        {
            using (var drawingBrush = new SolidBrush(Color.Black))
            using (var drawingPen = new Pen(Color.Black))
            {
                PointStyle style;
                int sizePixels;

                foreach (var point in data)
                {
                    // Get the correct style
                    style = (pointType == PointTypeToPlot.Front) ? point.DataPointStyle : point.BehindPointStyle;

                    // Only draw if we have a valid point if (there is one)
                    if (style != null && ((pointsToPlot == PointsToPlot.All) || (pointsToPlot == PointsToPlot.LabelledOnly && point.Labelled && point.DrawLabel)))
                    {
                        drawingBrush.Color = GetSafeDrawingColor(style.FillColor);
                        drawingPen.Color = GetSafeDrawingColor(style.LineColor);
                        drawingPen.Width = style.LineWidth;
                        sizePixels = style.SizePixels;

                        // Label drawing point overrides
                        if (pointsToPlot == PointsToPlot.LabelledOnly)
                        {
                            // Labelled points drawn over the lines use a fixed small marker so
                            // they stay visible without covering the line style.
                            drawingPen.Width = 2;
                            sizePixels = 2;
                        }

                        PointF screenPosition = ActualToScreenPoint(point.Position);

                        // Display point marker
                        PointDrawing.DrawPoint(graphics, style.Shape, drawingPen, drawingBrush, screenPosition, sizePixels);
                    }
                }
            }
        }   

        private void DrawBackground(Graphics drawingGraphics)
        {
            using (var brush = new SolidBrush(GetSafeDrawingColor(settings.BackgroundColor)))
            drawingGraphics.FillRectangle(brush, new Rectangle(0, 0, CurrentDrawingWidth, CurrentDrawingHeight));
        }

        #endregion

        #region Helper methods

        private double ConvertDegreeToRadian(double angle)
        {
            return (Math.PI) * (angle / 180);
        }

        public Color GetSafeDrawingColor(Color color)
        {
            // Metafile hard copies force full opacity on every colour, keeping the RGB.
            if (hardCopyDraw && hardCopyDrawMetafile)
            {
                return Color.FromArgb(255, color);
            }
            return color;
        }

        /// <summary>
        /// Inches are converted to pixels at the control's DPI, rounding up; for example 4.2 inches
        /// at 96 DPI gives 404 pixels.
        /// </summary>
        protected void SetHardCopySize(double heightInches, double widthInches)
        {
            var graphics = this.CreateGraphics();
            hardCopyHeightPixels = Convert.ToInt32(Math.Ceiling((heightInches * graphics.DpiY)));
            hardCopyWidthPixels = Convert.ToInt32(Math.Ceiling(widthInches * graphics.DpiX));
        }

        #endregion


        /// <summary>
        /// Replacing the settings also clears all points, so data must be added again after this
        /// call.
        /// </summary>
        public void Fixup(DirectionalPlotSettings settings)
        {
            this.settings = settings;
            data.Clear();
            settings.Fixup();
        }

        private RectangleF CalculateObjectBoundaries()
        {
            List<RectangleF> pointBoundaries = CalculatePointBoundaries(BoundaryType.Actual);

            PointF topLeft = new PointF();
            PointF bottomRight = new PointF();

            // The extent starts at (0,0), which is always inside it because the first point is
            // placed at the origin.
            foreach (var boundary in pointBoundaries)
            {
                if (boundary.X < topLeft.X)
                {
                    topLeft.X = boundary.X;
                }
                if (boundary.Y < topLeft.Y)
                {
                    topLeft.Y = boundary.Y;
                }
                if (boundary.X + boundary.Width > bottomRight.X)
                {
                    bottomRight.X = boundary.X + boundary.Width;
                }
                if (boundary.Y + boundary.Height > bottomRight.Y)
                {
                    bottomRight.Y = boundary.Y + boundary.Height;
                }
            }

            float boundaryWidth = bottomRight.X - topLeft.X;
            float boundaryHeight = bottomRight.Y - topLeft.Y;

            // Ten percent padding is split evenly on both sides; a 200 by 100 extent becomes 220
            // by 110, shifted left 10 and up 5.
            float xPadding = boundaryWidth * (autoFitZoomPaddingPercent / 100);
            float yPadding = boundaryHeight * (autoFitZoomPaddingPercent / 100);

            return new RectangleF
            {
                X = topLeft.X - xPadding / 2,
                Y = topLeft.Y - yPadding / 2,
                Width = boundaryWidth + xPadding,
                Height = boundaryHeight + yPadding
            };
        }

        public void ZoomToFitAndRefresh()
        {
            ZoomToFitAndRefresh(false);
        }

        public void ZoomOutAndRefresh()
        {
            ZoomToFitAndRefresh(true);
        }

        private void ZoomToFitAndRefresh(bool suppressZoomIn)
        {
            // Screen updates are switched off for the first redraw so the control shows the
            // previous image instead of flashing while positions are recalculated.
            allowScreenUpdates = false;

            // Re-draw our boundary for auto zoom.
            RedrawPlot();
            
            allowScreenUpdates = true;

            RectangleF boundaries = CalculateObjectBoundaries();

            // A chain of one point, or points along one axis, gives a zero width or height and so
            // an infinite factor on that axis; Math.Min then takes the other axis.
            float zoomFactorWidth = CurrentDrawingWidth / boundaries.Width;
            float zoomFactorHeight = CurrentDrawingHeight / boundaries.Height;

            // Work out which axis will determine our zoom factor:
            // We take the smaller of the two zoom factors to ensure that all the points are visible on screen.
            // If we allowed the larger value then some points may be outside the current drawing area (off screen).
            float zoomFactor = Math.Min(zoomFactorWidth, zoomFactorHeight);

            // When zoom-in is suppressed, the zoom only changes if the fitted factor is smaller
            // than the current one, so the view can zoom out but never in.
            if (!suppressZoomIn || (suppressZoomIn && zoomFactor < ZoomFactor))
            {
                ZoomFactor = zoomFactor;
            }

            PointF drawingOffset = new PointF();

            float actualHeight = CurrentDrawingHeight / ZoomFactor;
            float actualWidth = CurrentDrawingWidth / ZoomFactor;

            // The offset centres the padded extent in the visible actual area; for example a
            // 400-pixel view at zoom 2 shows 200 units, and a 100-wide extent at X=-50 gives
            // offset 50+50=100.
            drawingOffset.X -= (boundaries.X - 0.5f * (actualWidth - boundaries.Width));
            drawingOffset.Y -= (boundaries.Y - 0.5f * (actualHeight - boundaries.Height));

            DrawingOffset = drawingOffset;

            // Need to repaint (typically resets the boundaries)
            RedrawPlot();
        }

        public DirectionalPoint NearestPointToCursor
        {
            get
            {
                Point cursorPosition = PointToClient(Cursor.Position);
                return FindPointNearestScreenPosition(new PointF(cursorPosition.X, cursorPosition.Y));
            }
        }

        /// <summary>
        /// Returns the first point in collection order whose screen marker contains the position,
        /// not the closest by distance, or null if none does.
        /// </summary>
        public DirectionalPoint FindPointNearestScreenPosition(PointF screenPosition)
        {
            foreach (var point in data)
            {
                if (CalculatePointBoundary(BoundaryType.Screen, point).Contains(screenPosition))
                {
                    return point;
                }
            }

            return null;
        }

        enum BoundaryType 
        {
            Screen,
            Actual
        }

        enum PointTypeToPlot 
        {
            Front,
            Behind 
        }
        enum PointsToPlot 
        {
            All,
            LabelledOnly 
        }




        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "DirectionalPointPlotter";
            Paint += PaintEventHandler;
            ResumeLayout(false);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

/*
 * A Windows Forms control that draws a circular polar chart in which angles run clockwise from the
 * top and each value sets a distance from the centre. Values on the hidden side of ScaleMinimum
 * (the "wormhole") collapse onto the centre. Each paint goes through Redraw, which lays out centre
 * and radius and then asks IsDrawNeeded whether the cache size or the dirty flags of settings and
 * dataCollection require a rebuild. A rebuild repaints every layer in a fixed order into a cached
 * bitmap, or into an EMF+ metafile stream for hard copies, and the cached image is then copied to
 * the screen. All geometry goes through CalculatePoint, which reads static sine and cosine tables
 * filled by the first constructed instance and a scale direction and size that Redraw resets
 * before each rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using FENVITEC.IP.Charting.DataSelection;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Services.Interfaces.PolarPlot;
using FENVITEC.IP.Units;
using Angle = FENVITEC.IP.Measurements.Angle;

namespace FENVITEC.IP.Charting.PolarPlot
{
    public partial class PolarPlot : UserControl, ICoordinateSystem, IPolarPlot
    {
        #region Static Helpers

        /// <summary>
        /// Lookup tables shared by every instance, 3600 entries each, one per tenth of a degree.
        /// Entry v holds the sine or cosine of (v / 10 − 90) degrees, so the tables already carry
        /// the −90° shift that puts angle 0 at the top of the plot.
        /// </summary>
        public static double[] CachedSins = null;
        public static double[] CachedCosines = null;

        #endregion

        #region InitialisePolarPlot

        /// <summary>
        /// Replaces the collection created by the field initialiser with a fresh one and builds
        /// drawing settings bound to it, so after construction settings and dataCollection refer to
        /// the same collection object.
        /// </summary>
        public void InitialisePolarPlot()
        {
            dataCollection = new PolarPlotDataCollection();
            settings = new PolarPlotDrawingSettings(dataCollection);
        }

        #endregion
        /// <summary>
        /// Data and settings are created before InitializeComponent runs. ResizeRedraw makes every
        /// size change repaint the whole control, which then reaches IsDrawNeeded's size check on
        /// the cached bitmap.
        /// </summary>
        public PolarPlot()
        {
            InitialisePolarPlot();
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw, true);

            // The tables are static and filled only while still null, so only the first instance
            // makes the 3600 Math.Sin and Math.Cos calls each. Worked: v = 900 is 90 − 90 = 0
            // degrees, so CachedSins[900] = 0 and CachedCosines[900] = 1, which CalculatePoint
            // turns into a point straight to the right of the centre.
            if (CachedSins == null)
            {
                CachedSins = new double[3600];
                for (var v = 0; v < CachedSins.Length; v++)
                {
                    // v is divided by the constant with value 10, a double, so the division is not
                    // integral: v = 455 gives 45.5 degrees before the −90 shift.
                    CachedSins[v] = Math.Sin(ConvertDegreeToRadian((v / fillAsCurveBetweenCurvedLinePointsGapWidthDegrees) + rotationAngle));
                }
            }
            if (CachedCosines == null)
            {
                CachedCosines = new double[3600];
                for (var v = 0; v < CachedSins.Length; v++)
                {
                    CachedCosines[v] = Math.Cos(ConvertDegreeToRadian((v / fillAsCurveBetweenCurvedLinePointsGapWidthDegrees) + rotationAngle));
                }
            }
        }

        #region Properties

        [Browsable(false), Bindable(true, BindingDirection.TwoWay)]
        public PolarPlotData UserMapData
        {
            get { return _userMapData; }
            set
            {
                // Keeps the collection holding at most the current user map: the previous object
                // is removed before the new one is stored.
                if (_userMapData != null && dataCollection.Contains(_userMapData))
                {
                    dataCollection.Remove(_userMapData);
                }

                _userMapData = value;

                if (_userMapData != null)
                {
                    // The new map is added only if absent and is always marked dirty, so the next
                    // IsDrawNeeded forces a rebuild. Setting null only removes the old map before
                    // the redraw.
                    if (!dataCollection.Contains(_userMapData))
                    {
                        dataCollection.Add(_userMapData);
                    }

                    _userMapData.Dirty = true;
                }

                RedrawPlot();
            }
        }

        /// <summary>
        /// Centre and RadiusPixels expose the layout that CalculatePlotPosition computes at the
        /// start of each Redraw. Before the first paint they hold the default zero values of their
        /// types.
        /// </summary>
        public PointF Centre
        {
            get
            {
                return centre;
            }
        }

        public float RadiusPixels
        {
            get
            {
                return radius;
            }
        }

        /// <summary>
        /// Data actually packaged up neatly and ready to be plotted.
        /// </summary>
        [Browsable(false), Bindable(true, BindingDirection.TwoWay)]
        public PolarPlotDataCollection DataCollection
        {
            get { return dataCollection; }
            set
            {
                // Marking the new collection dirty makes IsDrawNeeded rebuild the cache. A null
                // collection skips the flag, but RedrawPlot is still called.
                dataCollection = value;
                if (dataCollection != null)
                {
                    dataCollection.Dirty = true;
                }
                RedrawPlot();
            }
        }

        /// <summary>
        /// Any spinal PolarPlot Settings for ease of configuraion
        /// </summary>
        [Browsable(false), Bindable(true, BindingDirection.TwoWay)]
        public PolarPlotDrawingSettings PolarPlotSettings
        {
            get
            {
                return settings;
            }

            set
            {
                // Unlike DataCollection, this setter does not call RedrawPlot. The dirty flag only
                // takes effect on the next paint.
                settings = value;
                if (settings != null)
                {
                    settings.Dirty = true;
                }
            }
        }

        /// <summary>
        /// In hard-copy mode, drawing uses the fixed pixel size from SetHardCopySize (400 by 400 by
        /// default) instead of the control's size. CalculatePlotPosition, DrawBackground,
        /// IsDrawNeeded and the cache bitmap all read these two properties.
        /// </summary>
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

        #endregion

        #region Events

        /// <summary>
        /// Chooses whether DrawScaleAxis draws circular grid rings, the scale line with its ticks
        /// and labels, or both.
        /// </summary>
        private enum ScaleDrawingMode { ScaleAndLabels, Grid, Both };
        private enum ScaleAxisDirection { Up, Down }
        protected enum CircleDrawMode { Outline, Fill }

        public delegate void DrawDataHandler(Graphics canvas);

        /// <summary>
        /// Handlers are stored in the control's Events list under these private key objects rather
        /// than in delegate fields. The identity of the key object is what links add, remove and
        /// raise.
        /// </summary>
        private static readonly object EventDrawingDataKey = new object();

        /// <summary>
        /// Called immediately before drawing plot area components (radial lines, circles, etc)
        /// This is a chance to supply your own custom graphcis objects with commands.
        /// </summary>
        public event DrawDataHandler DrawingData
        {
            add { Events.AddHandler(EventDrawingDataKey, value); }
            remove { Events.RemoveHandler(EventDrawingDataKey, value); }
        }

        /// <summary>
        /// Raised from Redraw after the circular clip is set and before DrawMaps. Anything a
        /// handler draws therefore lies under the maps, grid and data and is clipped to the plot
        /// circle.
        /// </summary>
        protected virtual void OnDrawingData(Graphics canvas)
        {
            var handler = (DrawDataHandler)Events[EventDrawingDataKey];
            if (handler != null)
            {
                handler(canvas);
            }
        }

        private static readonly object EventFinishedDrawingDataKey = new object();

        public event DrawDataHandler FinishedDrawingData
        {
            add { Events.AddHandler(EventFinishedDrawingDataKey, value); }
            remove { Events.RemoveHandler(EventFinishedDrawingDataKey, value); }
        }

        /// <summary>
        /// Raised last inside the clipped section, after the rings. Handler drawing lies above all
        /// data but below the callout labels, border, rim ticks and scale.
        /// </summary>
        protected virtual void OnFinishedDrawingData(Graphics canvas)
        {
            var handler = (DrawDataHandler)Events[EventFinishedDrawingDataKey];
            if (handler != null)
            {
                handler(canvas);
            }
        }

        #endregion

        #region Declarations

        /// <summary>
        /// Data actually packaged up neatly and ready to be plotted.
        /// </summary>
        private PolarPlotDataCollection dataCollection = new PolarPlotDataCollection();

        /// <summary>
        /// And a single pixel - for better performance when plotting data points on top of one another
        /// Try to re-use the same one rather than creating a new one every time!
        /// </summary>
        private Bitmap singlePixel = new Bitmap(1, 1);

        /// <summary>
        /// Cache the size of the scale
        /// </summary>
        private double scaleSize = double.MinValue;

        /// <summary>
        /// Centre of Plot Area (Visible to Children)
        /// </summary>
        private PointF centre;

        /// <summary>
        /// Radius of Plot Area (Visible to Children)
        /// </summary>
        private float radius;

        /// <summary>
        /// Backing field for UserMapData. While set, the same object is also an entry in
        /// dataCollection.
        /// </summary>
        private PolarPlotData _userMapData;

        /// <summary>
        /// Configuation object for spider web plot (can be persisted)
        /// </summary>
        private PolarPlotDrawingSettings settings;

        /// <summary>
        /// Cache memory stream for the polar plot metafile (for faster redraw on resize)
        /// </summary>
        protected MemoryStream polarPlotMetafileMemoryStream;
        /// <summary>
        /// Cache Metafile Image of polar plot
        /// </summary>
        protected Metafile polarPlotCacheMetaFile;
        /// <summary>
        /// Cache Bitmap Image of polar plot
        /// </summary>
        protected Bitmap polarPlotCacheBitmap;

        /// <summary>
        /// Hard-copy size in pixels. SetHardCopySize replaces these defaults.
        /// </summary>
        protected int hardCopyWidthPixels = 400;
        protected int hardCopyHeightPixels = 400;

        /// <summary>
        /// Controls Scale Direction
        /// </summary>
        private PolarPlotDrawingSettings.Direction scaleDirection;

        /// <summary>
        /// hardCopyDraw switches to the hard-copy size, anchors the plot at the top-left and stops
        /// Redraw's final copy to the screen. hardCopyDrawMetafile, together with hardCopyDraw,
        /// sends drawing into an EMF+ metafile and forces every colour to be opaque.
        /// </summary>
        protected bool hardCopyDraw = false;
        protected bool hardCopyDrawMetafile = false;

        #endregion

        #region Drawing Routines

        /// <summary>
        /// Wired to Paint in InitializeComponent. Every paint goes through Redraw, which reuses the
        /// cached image when nothing has changed.
        /// </summary>
        private void PaintEventHandler(object sender, PaintEventArgs e)
        {
            Redraw(sender, e);
        }

        #region RedrawPlot

        /// <summary>
        /// Calling this clears both dirty flags, so it belongs only where a rebuild follows at
        /// once. A metafile hard copy is always rebuilt. For bitmap drawing, a missing cache or one
        /// whose size differs from CurrentDrawingWidth and CurrentDrawingHeight forces a rebuild,
        /// for example after the control is resized from 300×300 to 300×200. When
        /// hardCopyDrawMetafile is set without hardCopyDraw, only the dirty flags count.
        /// </summary>
        private bool IsDrawNeeded()
        {
            bool haveToRedraw = false;

            if (hardCopyDraw && hardCopyDrawMetafile)
            {
                haveToRedraw = true;
            }
            else if (!hardCopyDrawMetafile)
            {
                if ((polarPlotCacheBitmap == null) ||
                  (polarPlotCacheBitmap.Height != CurrentDrawingHeight) ||
                  (polarPlotCacheBitmap.Width != CurrentDrawingWidth))
                {
                    haveToRedraw = true;
                }
            }

            // The two flags are tested separately rather than with a short-circuit, so each is
            // cleared even when the other has already forced a redraw.
            if (settings.Dirty)
            {
                settings.Dirty = false;
                haveToRedraw = true;
            }
            if (dataCollection.Dirty)
            {
                dataCollection.Dirty = false;
                haveToRedraw = true;
            }
            return haveToRedraw;
        }

        /// <summary>
        /// A focusable control is refreshed, so Windows raises Paint and the result is shown.
        /// Otherwise Redraw runs without PaintEventArgs, which rebuilds the cache if needed but
        /// puts nothing on screen.
        /// </summary>
        public virtual void RedrawPlot()
        {
            if (CanFocus)
            {
                Refresh();
            }
            else
            {
                Redraw(null, null);
            }
        }

        #endregion

        /// <summary>
        /// The layout is computed first so every later drawing call sees the current centre and
        /// radius. Layer order matters: background, filled plot circle, then the grid (below the
        /// data unless maps exist, which would otherwise cover it), then all data clipped to the
        /// circle, then the unclipped callouts, border, rim ticks and labels, scale and legend.
        /// </summary>
        protected void Redraw(object sender, PaintEventArgs e)
        {
            CalculatePlotPosition();
            if (IsDrawNeeded())
            {
                Graphics metafileGraphics = null;
                Graphics bmGraphics = null;
                try
                {
                    if (hardCopyDraw && hardCopyDrawMetafile)
                    {
                        // The metafile records against a device context taken from a Graphics for
                        // the zero window handle. That HDC is released in the finally block only
                        // after all drawing into the metafile has finished.
                        polarPlotMetafileMemoryStream = new MemoryStream();

                        metafileGraphics = Graphics.FromHwndInternal(IntPtr.Zero);

                        polarPlotCacheMetaFile = new Metafile(polarPlotMetafileMemoryStream, metafileGraphics.GetHdc(), new Rectangle(0, 0, CurrentDrawingWidth, CurrentDrawingHeight), MetafileFrameUnit.Pixel, EmfType.EmfPlusDual);

                        bmGraphics = Graphics.FromImage(polarPlotCacheMetaFile);
                    }
                    else
                    {
                        // In bitmap hard-copy mode, the previous cache is painted to the supplied
                        // surface before it is discarded, because the final screen copy at the end
                        // of Redraw is skipped whenever hardCopyDraw is set.
                        if (hardCopyDraw && (polarPlotCacheBitmap != null) && (e != null))
                        {
                            e.Graphics.DrawImageUnscaled(polarPlotCacheBitmap, 0, 0);
                        }
                        if (polarPlotCacheBitmap != null)
                        {
                            polarPlotCacheBitmap.Dispose();
                        }
                        // A new bitmap is built for every rebuild, sized to the current drawing
                        // area, so the size check in IsDrawNeeded passes on later paints until the
                        // size changes again.
                        polarPlotCacheBitmap = new Bitmap(CurrentDrawingWidth, CurrentDrawingHeight);
                        bmGraphics = Graphics.FromImage(polarPlotCacheBitmap);
                    }

                    //Have to set this here, to ensure scale size is accurate
                    scaleDirection = PolarPlotDrawingSettings.Direction.None;
                    // Resetting both cached values makes IsValueInsideWormhole and ProcessToPixels
                    // reread the direction and the scale range from the current settings on first
                    // use in this pass.
                    scaleSize = double.MinValue;

                    DrawBackground(bmGraphics);

                    bmGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // When recording a metafile, the text hint is left at its default. ClearType
                    // grid fitting is chosen only when the background is not transparent.
                    if (hardCopyDrawMetafile == false)
                    {
                        if (settings.BackGroundColor == Color.Transparent)
                        {
                            bmGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                        }
                        else
                        {
                            bmGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        }
                    }
                    DrawOuterCircle(bmGraphics, CircleDrawMode.Fill);
                    // With map data, the grid is drawn later, after DrawMaps, so the filled map
                    // cells do not hide it.
                    if (HaveMapData() == false)
                    {
                        DrawGrid(bmGraphics);
                    }
                    var customClip = new GraphicsPath();
                    var plot = GetPlotBoundaries();
                    // The clip ellipse is the plot square grown by one pixel on each side, so
                    // strokes lying on the rim are kept whole.
                    plot.Inflate(1, 1); //make it slightly bigger
                    customClip.AddEllipse(plot);
                    bmGraphics.SetClip(customClip);

                    try
                    {
                        OnDrawingData(bmGraphics);
                        DrawMaps(bmGraphics);
                        if (HaveMapData())
                        {
                            DrawGrid(bmGraphics);
                        }
                        DrawCircles(bmGraphics);
                        DrawLines(bmGraphics);
                        DrawComplexCurvedPointLines(bmGraphics);
                        DrawSimpleClosedPointLines(bmGraphics);
                        DrawValues(bmGraphics);
                        DrawMapPoints(bmGraphics);
                        DrawRings(bmGraphics);
                        OnFinishedDrawingData(bmGraphics);
                    }
                    finally
                    {
                        // Resetting the clip in a finally block means that, if a handler or a
                        // layer throws, the graphics is not left clipped while the outer finally
                        // disposes everything.
                        bmGraphics.ResetClip();
                    }

                    DrawCalloutLinesAndLabels(bmGraphics);
                    DrawOuterCircle(bmGraphics, CircleDrawMode.Outline);
                    DrawRadiatingTicks(bmGraphics);
                    DrawRadiatingTickLabels(bmGraphics);
                    DrawScaleAndLabels(bmGraphics);
                    DrawLegend(bmGraphics);
                }
                finally
                {
                    if (bmGraphics != null)
                    {
                        bmGraphics.Dispose();
                    }
                    if (metafileGraphics != null)
                    {
                        metafileGraphics.ReleaseHdc();
                        metafileGraphics.Dispose();
                    }

                    // Rewinding the stream lets whoever reads polarPlotMetafileMemoryStream start
                    // from the first byte of the recorded metafile.
                    if (polarPlotMetafileMemoryStream != null)
                    {
                        polarPlotMetafileMemoryStream.Position = 0;
                    }
                }
            }
            // The cached bitmap is copied on every paint, including when IsDrawNeeded returned
            // false, so an unchanged plot is repainted straight from the cache.
            if (hardCopyDraw == false && e != null)
            {
                e.Graphics.DrawImageUnscaled(polarPlotCacheBitmap, 0, 0);
            }
        }

        /// <summary>
        /// The radius is half of the smaller padded side, less the radial-line label margin when
        /// those labels are shown, and the halving is integer division. Example: a 300×200 area
        /// with Padding 10 and no margin leaves 280 and 180, so the radius is 90. On screen the
        /// centre is (150, 100); a hard copy of the same size puts it at (100, 100), flush with the
        /// padding.
        /// </summary>
        private void CalculatePlotPosition()
        {
            int drawingWidth = CurrentDrawingWidth;
            int drawingHeight = CurrentDrawingHeight;
            drawingHeight -= settings.Padding * 2;
            drawingWidth -= settings.Padding * 2;

            int radialLineLabelMargin = settings.DisplayRadialLineLabels ? settings.RadialLineLabelMargin : 0;
            radius = (Math.Min(drawingWidth - radialLineLabelMargin, drawingHeight - radialLineLabelMargin) / 2);

            if (hardCopyDraw)
            {
                centre = new PointF(settings.Padding + radius, settings.Padding + radius);
            }
            else
            {
                centre = new PointF(CurrentDrawingWidth / 2, CurrentDrawingHeight / 2);
            }
        }

        private void DrawBackground(Graphics canvas)
        {
            // Fills the whole drawing area, not just the circle, so everything outside the plot
            // takes BackGroundColor.
            using (var bgBrush = new SolidBrush(GetSafeDrawingColor(settings.BackGroundColor)))
            {
                canvas.FillRectangle(bgBrush, new Rectangle(0, 0, CurrentDrawingWidth, CurrentDrawingHeight));
            }
        }

        /// <summary>
        /// Draws the Circle Drawn around the plot area
        /// </summary>
        /// <param name="canvas"></param>
        protected void DrawOuterCircle(Graphics canvas, CircleDrawMode drawMode)
        {
            //This draws the outer circle and the background.
            using (var fillBrush = new SolidBrush(GetSafeDrawingColor(settings.PlotFillColor)))
            {
                using (var borderPen = new Pen(GetSafeDrawingColor(settings.PlotBorderColor)))
                {
                    // Redraw calls this twice: Fill first as the base of the plot, and Outline
                    // near the end so the border lies over anything drawn at the rim. The outline
                    // appears only when DisplayPlotBorder is set.
                    if (drawMode == CircleDrawMode.Fill)
                    {
                        canvas.FillEllipse(fillBrush, GetPlotBoundaries());
                    }
                    else if ((drawMode == CircleDrawMode.Outline) && (settings.DisplayPlotBorder))
                    {
                        canvas.DrawEllipse(borderPen, GetPlotBoundaries());
                    }
                }
            }
        }

        /// <summary>
        /// Draws the grid on the plot area (if required)
        /// </summary>
        /// <param name="canvas"></param>
        protected virtual void DrawGrid(Graphics canvas)
        {
            // Circular grid rings are drawn by the scale routine in Grid mode along the radius
            // from the centre straight up, so the rings fall on the same values as the scale
            // labels.
            if (settings.DisplayCircularGridlines)
            {//Display Scale Plus Gridlines
                DrawScaleAxis(canvas, centre, new PointF(centre.X, centre.Y - radius), ScaleDrawingMode.Grid, settings.ScaleStep);
            }
            if (settings.DisplayRadialGridlines)
            {
                DrawRadiatingGrid(canvas);
            }
        }

        private void DrawScaleAndLabels(Graphics canvas)
        {
            // Reuses DrawScaleAxis in ScaleAndLabels mode. It runs after the border is drawn, so
            // the scale appears on top of the plot.
            if (settings.DisplayScale)
            {//Display Scale Only
                DrawScaleAxis(canvas, centre, new PointF(centre.X, centre.Y - radius), ScaleDrawingMode.ScaleAndLabels, settings.ScaleStep);
            }
        }

        /// <summary>
        /// Spokes start at 0° (straight up) and advance by RadiatingScaleDegrees while below 360,
        /// so a step of 30 draws 12 lines. The step must be above zero for the loop to end.
        /// </summary>
        protected virtual void DrawRadiatingGrid(Graphics canvas)
        {
            using (var gridlinePen = new Pen(GetSafeDrawingColor(settings.GridColor)))
            {
                gridlinePen.DashStyle = settings.GridLineStyle;

                var angle = 0d;
                while (angle < 360)
                {
                    canvas.DrawLine(gridlinePen, centre, CalculatePoint(angle, radius));
                    angle += settings.RadiatingScaleDegrees;
                }
            }
        }

        /// <summary>
        /// labels is the number of whole steps in the scale range plus one, and the loops visit
        /// label numbers from labels down to 0 or from 0 up to labels. Example: minimum 0, maximum
        /// 90 and step 10 give labels = 10. Label number 10 gives value 100, past the rim; its ring
        /// is clamped to the radius and it gets no tick. previousYPosition and fillGrid are passed
        /// by reference so label spacing and alternating fills carry over from ring to ring.
        /// </summary>
        private void DrawScaleAxis(Graphics canvas, PointF from, PointF to, ScaleDrawingMode drawingMode, double circularGridlineFrequency)
        {
            using (var labelBrush = new SolidBrush(GetSafeDrawingColor(settings.ScaleColor)))
            {
                using (var tickPen = new Pen(GetSafeDrawingColor(settings.ScaleColor)))
                {
                    using (var font = settings.Font)
                    {
                        //Get Word Height
                        var spaceSize = canvas.MeasureString(" ", font);
                        var fontHeight = Convert.ToInt32(Math.Ceiling(spaceSize.Height));

                        var yAxisSize = Math.Abs(from.Y - to.Y);

                        var previousYPosition = 0d;
                        var fillGrid = false;

                        var labels = Convert.ToInt32(Math.Floor(Math.Abs(settings.ScaleMaximum - settings.ScaleMinimum) / settings.ScaleStep)) + 1;

                        //Horizontal scale so angle 0
                        var zeroAngle = new Angle();

                        // zeroPoint is where ScaleMaximum lies on the upward axis. It is passed on
                        // as outerPoint so that labels too close to the rim are skipped.
                        var zeroPoint = CalculatePoint(zeroAngle, settings.ScaleMaximum);

                        // With the maximum above the minimum, the highest label number comes
                        // first. In the other branch, counting up from ScaleMaximum likewise
                        // begins with the value farthest from ScaleMinimum. In both branches rings
                        // are painted from the outside in, and each smaller filled ring lies over
                        // the larger one, leaving alternating bands.
                        if (settings.ScaleMaximum > settings.ScaleMinimum)
                        {
                            for (var counter = labels; counter >= 0; counter--)
                            {
                                DrawGridLineAndLabel(canvas, drawingMode, labelBrush, tickPen, font, fontHeight, ref previousYPosition, ref fillGrid, zeroAngle, zeroPoint, counter); 
                            }
                        }
                        else
                        {
                            for (var counter = 0; counter <= labels; counter++)
                            {
                                DrawGridLineAndLabel(canvas, drawingMode, labelBrush, tickPen, font, fontHeight, ref previousYPosition, ref fillGrid, zeroAngle, zeroPoint, counter); 
                            }
                        }

                        if ((drawingMode == ScaleDrawingMode.Both) || 
                            (drawingMode == ScaleDrawingMode.ScaleAndLabels))
                        {//Draw Scale in either of these modes
                            canvas.DrawLine(tickPen, from, to);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// An ascending scale counts labels up from ScaleMinimum, and any other direction counts
        /// from ScaleMaximum. Example: ascending, minimum 0, step 10 and label number 3 give 30.
        /// Values hidden by the wormhole draw nothing.
        /// </summary>
        private void DrawGridLineAndLabel(Graphics canvas, ScaleDrawingMode drawingMode, SolidBrush brush, Pen pen, Font font, int fontHeight, ref double previousYPosition, ref bool fillGrid, Angle zeroAngle, PointF outerPoint, int labelNumber)
        {
            double labelValue = 0;
            if (scaleDirection == PolarPlotDrawingSettings.Direction.Ascending)
            {
                labelValue = settings.ScaleMinimum + (settings.ScaleStep * labelNumber);
            }
            else
            {
                labelValue = settings.ScaleMaximum + (settings.ScaleStep * labelNumber);
            }

            if (IsValueInsideWormhole(labelValue) == false)
            {
                var point = CalculatePoint(zeroAngle, labelValue);
                var currentYPosition = Math.Abs(point.Y - centre.Y);

                if ((drawingMode == ScaleDrawingMode.Both) || (drawingMode == ScaleDrawingMode.Grid))
                {
                    // fillGrid flips for each ring drawn, so consecutive rings alternate fills,
                    // and the first (outermost) ring takes the GridFillColor branch.
                    fillGrid = !fillGrid;
                    DrawCircularGridLine(canvas, point, brush, pen, fillGrid);
                }

                // A label is drawn only if it lies at least GapBetweenLabels plus one text height
                // from the last drawn label (previousYPosition 0 means none yet) and that far
                // below the top of the scale. previousYPosition moves only when both tests pass,
                // so labels never crowd each other or the rim.
                if ((Math.Abs(previousYPosition - point.Y) >= (settings.GapBetweenLabels + fontHeight)) || (previousYPosition == 0))
                {
                    if (point.Y > ((outerPoint.Y + settings.GapBetweenLabels) + fontHeight))
                    {
                        previousYPosition = point.Y;
                        if ((drawingMode == ScaleDrawingMode.Both) ||
                            (drawingMode == ScaleDrawingMode.ScaleAndLabels))
                        {
                            DrawLabel(canvas, brush, font, labelValue, point);
                        }
                    }
                }

                // Ticks are drawn only for points inside the plot radius.
                if (currentYPosition < radius)
                {
                    if ((drawingMode == ScaleDrawingMode.Both) ||
                        (drawingMode == ScaleDrawingMode.ScaleAndLabels))
                    {
                        DrawTick(canvas, pen, point);
                    }
                }
            }
        }

        private void DrawTick(Graphics canvas, Pen pen, PointF point)
        {
            pen.Color = GetSafeDrawingColor(settings.ScaleColor);
            // Draws a horizontal tick extending TickWidth pixels to the right of the axis point.
            canvas.DrawLine(pen, point, new PointF(point.X + settings.TickWidth, point.Y));
        }

        private void DrawLabel(Graphics canvas, SolidBrush brush, Font font, double labelValue, PointF point)
        {
            // The value is rounded to one decimal before formatting. The text starts
            // GapBetweenTickAndFont pixels right of the axis and is centred vertically on the
            // point.
            labelValue = Math.Round(labelValue, 1);
            brush.Color = GetSafeDrawingColor(settings.ScaleColor);
            canvas.DrawString(labelValue.ToString(settings.ScaleLabelFormat), 
                font, 
                brush, 
                new PointF(point.X + settings.GapBetweenTickAndFont, 
                    point.Y - (font.Height / 2)));
        }

        /// <summary>
        /// The ring radius is the vertical distance of the scale point from the centre, clamped to
        /// the plot radius so rings for values past the rim lie on the border. The fillGrid branch
        /// fills with GridFillColor and then leaves the brush at PlotFillColor, so the next ring,
        /// filled with the brush as it stands, takes that colour.
        /// </summary>
        private void DrawCircularGridLine(Graphics canvas, PointF point, SolidBrush brush, Pen pen, bool fillGrid)
        {
            pen.Color = GetSafeDrawingColor(settings.GridColor);

            var innerPoint = new PointF();
            float yDistFromOrigin = Math.Abs(point.Y - centre.Y);

            //I know this is a bit of a kludge. 
            if (yDistFromOrigin > radius)
            {
                yDistFromOrigin = radius;
            }

            innerPoint.Y = centre.Y - yDistFromOrigin;
            innerPoint.X = centre.X - yDistFromOrigin;

            var diameter = new RectangleF(innerPoint, new SizeF(yDistFromOrigin * 2.0F, yDistFromOrigin * 2.0F));

            //Set Pen Dash Style
            pen.DashStyle = settings.GridLineStyle;

            if (fillGrid)
            {
                brush.Color = GetSafeDrawingColor(settings.GridFillColor);
                if (settings.FillGrid)
                {
                    canvas.FillEllipse(brush, diameter);
                }
                canvas.DrawEllipse(pen, diameter);
                brush.Color = GetSafeDrawingColor(settings.PlotFillColor);
            }
            else
            {
                if (settings.FillGrid)
                {
                    canvas.FillEllipse(brush, diameter);
                }
                canvas.DrawEllipse(pen, diameter);
            }


            // The dash style goes back to solid because the same pen is passed to DrawTick and the
            // scale line.
            pen.DashStyle = DashStyle.Solid;
        }

        /// <summary>
        /// Ticks straddle the rim, half of RadiatingTickLength inside and half outside, every
        /// RadiatingTickDegrees from 0°. The step must be positive for the loop to end.
        /// </summary>
        protected virtual void DrawRadiatingTicks(Graphics canvas)
        {
            if (settings.DisplayRadiatingTicks)
            {
                using (var pen = new Pen(GetSafeDrawingColor(settings.RadiatingTickColor)))
                {
                    var angle = 0d;
                    while (angle < 360)
                    {
                        var innerPoint = CalculatePoint(angle, radius - (settings.RadiatingTickLength / 2));
                        var outerPoint = CalculatePoint(angle, radius + (settings.RadiatingTickLength / 2));

                        canvas.DrawLine(pen, innerPoint, outerPoint);

                        angle += settings.RadiatingTickDegrees;
                    }
                }
            }
        }

        /// <summary>
        /// Labels sit RadiatingTickLabelPadding pixels outside the rim every
        /// RadiatingTickLabelDegrees, and at 0° CustomFirstLabelText can replace the number. Each
        /// label first gets a rectangle in BackGroundColor, two pixels smaller than the measured
        /// text, so ticks or lines under it are masked. The text is then drawn centred on the label
        /// point.
        /// </summary>
        protected virtual void DrawRadiatingTickLabels(Graphics canvas)
        {
            if (settings.DisplayRadiatingLabels)
            {
                using (var labelBrush = new SolidBrush(GetSafeDrawingColor(settings.RadiatingTickLabelColor)))
                {
                    using (var radialFont = settings.Font)
                    {
                        //Get Word Height
                        var spaceSize = canvas.MeasureString(" ", radialFont);
                        var labelHeight = Convert.ToInt32(Math.Ceiling(spaceSize.Height));

                        var angle = 0d;
                        while (angle < 360)
                        {
                            string textValue = "";
                            if (settings.CustomFirstLabel && angle == 0)
                            {
                                textValue = settings.CustomFirstLabelText;
                            }
                            else
                            {
                                var angleValue = new Angle(angle);
                                var numericFormat = new NumericFormat(0, 3, false, false);
                                textValue = angleValue.ToString(numericFormat);
                            }
                            var labelWidth = Convert.ToInt32(Math.Ceiling(canvas.MeasureString(textValue, radialFont).Width));

                            var labelPoint = CalculatePoint(angle, radius + settings.RadiatingTickLabelPadding);

                            var clearRect = canvas.MeasureString(textValue, radialFont);


                            //Draw mask of text bounds in Background Color
                            labelBrush.Color = GetSafeDrawingColor(settings.BackGroundColor);
                            // The mask's top-left corner is half the text size up and left of the
                            // label point, which matches the centred alignment used by DrawString
                            // below.
                            canvas.FillRectangle(labelBrush, labelPoint.X - (clearRect.Width / 2), labelPoint.Y - (clearRect.Height / 2), clearRect.Width - 2, clearRect.Height - 2);

                            //Draw the actual text
                            labelBrush.Color = GetSafeDrawingColor(settings.RadiatingTickLabelColor);
                            var sFormat = new StringFormat();
                            sFormat.Alignment = StringAlignment.Center;
                            sFormat.LineAlignment = StringAlignment.Center;
                            canvas.DrawString(textValue, radialFont, labelBrush, labelPoint, sFormat);
                            angle += settings.RadiatingTickLabelDegrees;
                        }
                    }
                }
            }
        }

        #region Plot Map Data

        /// <summary>
        /// Checks if we've got maps to show
        /// </summary>
        /// <returns></returns>
        private bool HaveMapData()
        {
            // Returns true as soon as any data set holds at least one map dataset. Redraw uses
            // this to decide whether the grid goes below or above the data.
            foreach (var data in dataCollection)
            {
                if (data.MapDatasets.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        private void DrawMaps(Graphics canvas)
        {
            foreach (var data in dataCollection)
            {
                foreach (var mapData in data.MapDatasets)
                {
                    DrawMap(canvas, mapData);
                }
            }
        }

        /// <summary>
        /// Each value index is a ring spanning half a ValueStep on either side of its nominal
        /// value, clamped to the dataset's ValueMin and ValueMax. For example, nominal 25 with step
        /// 10 spans 20 to 30. Rings wholly outside the scale are skipped, and rings partly outside
        /// are cut back to it. Each angle index then fills one cell of the ring, AngleStepDeg wide
        /// and centred on its angle, in the colour MapScale gives for its Z value.
        /// </summary>
        private void DrawMap(Graphics canvas, PolarPlotMapDataset mapData)
        {
            float angleStepDeg = Convert.ToSingle(mapData.AngleStepDeg);

            //Loop through Values (Inner to Outer Radius)
            for (int valueIndex = 0; valueIndex < mapData.ValueCount; valueIndex++)
            {
                double nominalValue = mapData.GetValue(valueIndex);
                double minValue = Math.Max(mapData.ValueMin, nominalValue - (mapData.ValueStep / 2));
                double maxValue = Math.Min(mapData.ValueMax, nominalValue + (mapData.ValueStep / 2));

                if (IsValueInsideScale(minValue) || IsValueInsideScale(maxValue))
                {
                    if (!IsValueInsideScale(minValue))
                    {
                        minValue = ClipValueToScale(minValue);
                    }
                    if (!IsValueInsideScale(maxValue))
                    {
                        maxValue = ClipValueToScale(maxValue);
                    }

                    float radiusMin = CalculateRadiusForValue(0, minValue);
                    float radiusMax = CalculateRadiusForValue(0, maxValue);
                    RectangleF rectMin = new RectangleF(centre.X - radiusMin, centre.Y - radiusMin, 2 * radiusMin, 2 * radiusMin);
                    RectangleF rectMax = new RectangleF(centre.X - radiusMax, centre.Y - radiusMax, 2 * radiusMax, 2 * radiusMax);

                    //Loop through angles
                    for (int angleIndex = 0; angleIndex < mapData.AngleCount; angleIndex++)
                    {
                        Color color = settings.MapScale.GetColor(mapData.ZValues[angleIndex, valueIndex]);

                        // Color.Empty from the map scale means the cell stays unpainted.
                        if (color != Color.Empty)
                        {
                            float nominalAngle = Convert.ToSingle(mapData.GetAngleDeg(angleIndex));
                            float minAngle = nominalAngle - angleStepDeg / 2f;
                            float maxAngle = nominalAngle + angleStepDeg / 2f;

                            //(Angle is [x-angleStep/2] to [x+angleStep/2] , Value is minValue to maxValue)
                            var path = new GraphicsPath();
                            // GDI+ arcs start at the positive x-axis while this plot's 0° points
                            // up, hence the −90. Example: a cell centred on 45° with a 10° step
                            // spans 40° to 50°, so the outer arc starts at −50° and sweeps 10°
                            // clockwise. The inner arc is traced backwards so the path closes into
                            // one outline, and an arc of zero radius is left out so a cell
                            // touching the centre becomes a wedge.
                            if (radiusMax > 0)
                            {
                                path.AddArc(rectMax, minAngle - 90, angleStepDeg);
                            }
                            path.AddLine(CalculatePoint(maxAngle , radiusMax),
                                         CalculatePoint(maxAngle , radiusMin));
                            if (radiusMin > 0)
                            {
                                path.AddArc(rectMin, maxAngle - 90, -angleStepDeg);
                            }
                            path.AddLine(CalculatePoint(minAngle , radiusMin),
                                         CalculatePoint(minAngle , radiusMax));
                            using (var fill = new SolidBrush(color))
                            {
                                using (var pen = new Pen(color))
                                {
                                    // Stroking the edge in the fill colour as well as filling it
                                    // widens each cell slightly, which closes the anti-aliased
                                    // seams between neighbouring cells.
                                    canvas.DrawPath(pen, path);
                                    canvas.FillPath(fill, path);
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Plot Map Points
        private void DrawMapPoints(Graphics canvas)
        {
            // One brush and one pen serve every point, and DrawMapPoint reassigns their colours
            // for each point.
            using(var brush = new SolidBrush(Color.Black))
            using(var pen = new Pen(Color.Black))
            {
                foreach (var data in dataCollection)
                {
                    foreach (var point in data.MapPoints)
                    {
                        DrawMapPoint(canvas, brush, pen, point, data.GetRotatedOffset());
                    }
                }
            }
        }
        #endregion

        protected virtual void DrawMapPoint(Graphics canvas, SolidBrush brush, Pen pen, PolarPlotMapPoint point, PointF offset)
        {
            // Points are drawn only when Visible and inside the scale, and their fill colour comes
            // from MapScale for the point's ZValue. A width of 1 is drawn by setting the shared
            // one-pixel bitmap and copying it to the canvas.
            if (point.Visible && IsValueInsideScale(point.Value))
            {
                Color bcolor = settings.MapScale.GetColor(point.ZValue);

                var chartPoint = CalculatePoint(point.Angle, point.Value, offset);
                if (point.PointWidth == 1)
                {
                    //1 pixel - fast! - Use our Cached Fastest Point Drawer
                    singlePixel.SetPixel(0, 0, bcolor);
                    canvas.DrawImageUnscaled(singlePixel, ConvertPointFToPoint(chartPoint));
                }
                else
                {
                    //Build up the point from Outer to Inner Ring
                    int borderWidth = point.PointWidth;
                    // Wider markers are stacked as concentric circles, each 2·BorderWidth smaller
                    // than the last. Example: PointWidth 12, BorderWidth 2 and DoubleBorder give
                    // the outer border colour at 12, point.Color at 8 and the Z colour at 4. With
                    // PointWidth 6, the second test fails after the outer circle, leaving a
                    // Z-coloured centre 2 wide.
                    int minBorderWidth = 2 * point.BorderWidth;

                    //Draw Larger Outer Circle if Needed
                    if (point.DoubleBorder && (borderWidth > minBorderWidth))
                    {
                        pen.Color = point.OuterBorderColor;
                        brush.Color = point.OuterBorderColor;
                        PointDrawing.DrawPoint(canvas, PointDrawingStyle.Circle, pen, brush, chartPoint, borderWidth);
                        borderWidth -= minBorderWidth;
                    }

                    if (borderWidth > minBorderWidth)
                    {
                        //Draw Border
                        pen.Color = point.Color;
                        brush.Color = point.Color;
                        PointDrawing.DrawPoint(canvas, PointDrawingStyle.Circle, pen, brush, chartPoint, borderWidth);
                        borderWidth -= minBorderWidth;
                    }

                    //And Help Us Show the Fill
                    pen.Color = bcolor;
                    brush.Color = bcolor;
                    PointDrawing.DrawPoint(canvas, PointDrawingStyle.Circle, pen, brush, chartPoint, borderWidth);
                }
            }
        }

        #region Plot Circles (theorectical)

        private void DrawCircles(Graphics canvas)
        {
            // Each data set's circles are sorted by value and drawn from the end of that order
            // back to the start, so the sort decides which filled disc covers which. Circles whose
            // value lies in the wormhole are skipped.
            foreach (var data in dataCollection)
            {
                data.Circles.Sort(PolarPlotCircle.SortByValue);
                for (int circleNumber = data.Circles.Count - 1; circleNumber >= 0; circleNumber--)
                {
                    var circle = data.Circles[circleNumber];
                    if (!IsValueInsideWormhole(circle.Value))
                    {
                        DrawCircle(canvas, data, circle);
                    }
                }
            }
        }

        private void DrawCircle(Graphics canvas, PolarPlotData dataSet, PolarPlotCircle circle)
        {
            DrawCircle(canvas, dataSet, circle, 0d, 0d);
        }

        /// <summary>
        /// A filled circle is filled before its outline is drawn, so the border stays visible over
        /// the fill.
        /// </summary>
        private void DrawCircle(Graphics canvas, PolarPlotData dataSet, PolarPlotCircle circle, double offsetX, double offsetY)
        {
            using (var pen = new Pen(Color.Black))
            {
                using (var fillBrush = new SolidBrush(Color.White))
                {
                    pen.Color = GetSafeDrawingColor(circle.Color);
                    pen.Width = circle.LineWidth;

                    var rectangle = GetRectangleForCircle(dataSet, circle, offsetX, offsetY);

                    if (circle is PolarPlotCircleFilled)
                    {
                        fillBrush.Color = GetSafeDrawingColor((circle as PolarPlotCircleFilled).FillColor);
                        canvas.FillEllipse(fillBrush, rectangle);
                    }

                    fillBrush.Color = GetSafeDrawingColor(circle.Color);

                    canvas.DrawEllipse(pen, rectangle);
                }
            }
        }

        #endregion

        #region Plot Rings

        /// <summary>
        /// Rings are sorted by value and drawn from the end of that order. A filled ring puts both
        /// circles into one path, and under GraphicsPath's default alternate fill mode only the
        /// band between them is painted. Both outlines are drawn after the fill, and a ring is
        /// skipped if either circle's value lies in the wormhole.
        /// </summary>
        private void DrawRings(Graphics canvas)
        {
            using (var fillBrush = new SolidBrush(Color.White))
            {
                foreach (var data in dataCollection)
                {
                    data.Rings.Sort(PolarPlotRing.SortByValue);
                    for (var ringNumber = data.Rings.Count - 1; ringNumber >= 0; ringNumber--)
                    {
                        var ring = data.Rings[ringNumber];
                        if (!IsValueInsideWormhole(ring.InnerCircle.Value) && !IsValueInsideWormhole(ring.OuterCircle.Value))
                        {
                            if (ring is PolarPlotRingFilled)
                            {
                                var overallPath = new GraphicsPath();
                                RectangleF r = GetRectangleForCircle(data, ring.OuterCircle, ring.OffsetX, ring.OffsetY);
                                overallPath.AddEllipse(r);
                                r = GetRectangleForCircle(data, ring.InnerCircle, ring.OffsetX, ring.OffsetY);
                                overallPath.AddEllipse(r);

                                fillBrush.Color = GetSafeDrawingColor((ring as PolarPlotRingFilled).FillColor);
                                canvas.FillPath(fillBrush, overallPath);
                            }
                            DrawCircle(canvas, data, ring.OuterCircle, ring.OffsetX, ring.OffsetY);
                            DrawCircle(canvas, data, ring.InnerCircle, ring.OffsetX, ring.OffsetY);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the ring to the first data set of DataCollection, so the collection must hold at
        /// least one data set. No redraw is triggered.
        /// </summary>
        public void AddRingToCollection(IPolarPlotRing ring)
        {
            DataCollection[0].AddRing(ring); ;
        }

        #endregion

        #region Plot Callout Lines and Labels

        /// <summary>
        /// A line is drawn unless both ends are hidden. A hidden end still maps to the centre,
        /// because CalculateRadiusForValue returns 0 for it.
        /// </summary>
        private bool LineWillBeVisibleWhenRendered(PolarPlotLine line)
        {
            return !IsValueInsideWormhole(line.From.Value) || !IsValueInsideWormhole(line.To.Value);
        }

        /// <summary>
        /// Callouts are drawn after the clip is removed, so they can extend past the rim.
        /// </summary>
        private void DrawCalloutLinesAndLabels(Graphics canvas)
        {
            if (settings.DisplayRadialLineLabels == false)
            {
                return;
            }

            using (var pen = new Pen(Color.Black))
            {
                foreach (var data in dataCollection)
                {
                    foreach (PolarPlotLine singleLine in data.Lines)
                    {
                        // Only labelled lines with non-negative angles at both ends qualify.
                        if (singleLine is PolarPlotLabelledLine && singleLine.From.Angle.Value >= 0 && singleLine.To.Angle.Value >= 0)
                        {
                            var labelledLine = singleLine as PolarPlotLabelledLine;

                            pen.Width = singleLine.LineWidth;
                            pen.Color = GetSafeDrawingColor(singleLine.Color);

                            if (LineWillBeVisibleWhenRendered(singleLine))
                            {
                                var padding = settings.RadialLineCalloutPadding;

                                // The callout runs outward along the From point's angle. It starts
                                // RadialLineCalloutPadding pixels beyond the From point and
                                // continues for CalloutLinePixelLength more pixels. The label is
                                // placed at its outer end, using the control's Font and a brush in
                                // the line's colour.
                                var labelCentre = CalculatePoint(labelledLine.From.Angle, labelledLine.From.Value, padding, data.GetRotatedOffset());
                                var calloutEndPoint = CalculatePoint(labelledLine.From.Angle, labelledLine.From.Value, padding + labelledLine.CalloutLinePixelLength, data.GetRotatedOffset());
                                canvas.DrawLine(pen, labelCentre, calloutEndPoint);

                                DrawRotatedLabel(canvas, labelledLine.Label, Font, pen.Brush, calloutEndPoint, settings.RadialLineLabelPadding, labelledLine.From.Angle);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rotates the label to follow the radius and centres it on the callout end in two steps.
        /// First the anchor moves outward along the angle. In the upper half (0–90 and above 270)
        /// it moves by the text height plus padding, because rotating by the angle turns the text
        /// body toward the centre. In the lower half it moves by the padding only, because the text
        /// is turned a further 180° to read upright and its body already lies outward. Then the
        /// anchor moves back half the text width along the rotated baseline.
        /// </summary>
        public void DrawRotatedLabel(Graphics canvas, string text, Font font, 
            Brush brush, PointF labelCentre, int labelPadding, Angle angle)
        {
            //The top left point of the String
            double dx;
            double dy = 0;
            double y = 0;

            float x = 0;
            float labelY = 0;

            PointF aPoint;
            double stdAngle = 0;

            // The string is measured with the control's Font, not with the font parameter.
            var aStringSize = canvas.MeasureString(text, Font);
            dx = aStringSize.Width / 2;

            var normalizedAngle = new Angle(angle.Value % 360);

            //Get the top/left of the string, offset it by padding
            if (normalizedAngle.Value <= 90)
            {
                // Example at 0°: the anchor is height plus padding above the callout end. At 180°
                // it is only the padding below it. In each quadrant the offset works out to the
                // same outward direction (sine of the angle in X, minus cosine in Y).
                dy = Math.Sin(normalizedAngle.ValueAsRadians) * (aStringSize.Height + labelPadding);
                y = Math.Cos(normalizedAngle.ValueAsRadians) * (aStringSize.Height + labelPadding);
                aPoint = new PointF((labelCentre.X + (float)dy), (labelCentre.Y - (float)y));
            }
            else if (normalizedAngle.Value > 90 && normalizedAngle.Value <= 180)
            {
                dy = Math.Sin(Angle.ConvertDegreesToRadians(180 - normalizedAngle.Value)) * labelPadding;
                y = Math.Cos(Angle.ConvertDegreesToRadians(180 - normalizedAngle.Value)) * labelPadding;
                aPoint = new PointF(labelCentre.X + (float)dy, labelCentre.Y + (float)y);
            }
            else if (normalizedAngle.Value > 180 && normalizedAngle.Value <= 270)
            {
                dy = Math.Sin(Angle.ConvertDegreesToRadians(270 - normalizedAngle.Value)) * labelPadding;
                y = Math.Cos(Angle.ConvertDegreesToRadians(270 - normalizedAngle.Value)) * labelPadding;
                aPoint = new PointF(labelCentre.X - (float)y, labelCentre.Y + (float)dy);
            }
            else
            {
                dy = Math.Sin(Angle.ConvertDegreesToRadians(360 - normalizedAngle.Value)) * (aStringSize.Height + labelPadding);
                y = Math.Cos(Angle.ConvertDegreesToRadians(360 - normalizedAngle.Value)) * (aStringSize.Height + labelPadding);
                aPoint = new PointF((labelCentre.X - (float)dy), (labelCentre.Y - (float)y));
            }

            //Add half the string width to it
            if (normalizedAngle.Value <= 90)
            {
                // In every quadrant, x and labelY come to minus half the text width times the
                // cosine and sine of the drawing rotation. This is a step back along the text's
                // own left-to-right direction, which centres the label. At 0° and 180° this is
                // simply −width/2 in X.
                dy = Math.Sin(Angle.ConvertDegreesToRadians(90 - normalizedAngle.Value)) * dx;
                y = Math.Cos(Angle.ConvertDegreesToRadians(90 - normalizedAngle.Value)) * dx;
                x = (float)dy * -1;
                labelY = (float)y * -1;

                stdAngle = normalizedAngle.Value;
            }
            if (angle.Value > 90 && angle.Value <= 180)
            {
                dy = Math.Sin(Angle.ConvertDegreesToRadians(180 - normalizedAngle.Value)) * dx;
                y = Math.Cos(Angle.ConvertDegreesToRadians(180 - normalizedAngle.Value)) * dx;
                x = (float)y * -1;
                labelY = (float)dy;

                stdAngle = normalizedAngle.Value - 180;
            }
            if (angle.Value > 180 && angle.Value <= 270)
            {
                dy = Math.Sin(Angle.ConvertDegreesToRadians(270 - normalizedAngle.Value)) * dx;
                y = Math.Cos(Angle.ConvertDegreesToRadians(270 - normalizedAngle.Value)) * dx;
                x = (float)dy * -1;
                labelY = (float)y * -1;

                stdAngle = normalizedAngle.Value - 180;
            }
            if (angle.Value > 270)
            {
                dy = Math.Sin(Angle.ConvertDegreesToRadians(360 - normalizedAngle.Value)) * dx;
                y = Math.Cos(Angle.ConvertDegreesToRadians(360 - normalizedAngle.Value)) * dx;
                x = (float)y * -1;
                labelY = (float)dy;

                stdAngle = normalizedAngle.Value;
            }

            var lpoint = new PointF(aPoint.X + x, aPoint.Y + labelY);
            DrawRotatedStringAtPoint(canvas, text, font, brush, lpoint, (float)stdAngle);
        }

        /// <summary>
        /// ResetTransform discards any transform already on the canvas. The rotation is applied
        /// first and the translation appended, so the text turns about its own top-left corner and
        /// is then moved to point. The saved state is restored even if drawing throws.
        /// </summary>
        public void DrawRotatedStringAtPoint(Graphics canvas, string text, Font font, Brush brush, PointF point, float angleDegrees)
        {
            var pState = canvas.Save();
            try
            {
                canvas.ResetTransform();
                canvas.RotateTransform(angleDegrees);
                canvas.TranslateTransform(point.X, point.Y, MatrixOrder.Append);
                canvas.DrawString(text, font, brush, 0, 0);
            }
            finally
            {
                canvas.Restore(pState);
            }
        }

        #endregion

        #region Plot Lines and Lines With Text

        /// <summary>
        /// In each data set, lines are sorted by angle and drawn straight between their end points,
        /// shifted by the data set's rotated offset. Pen width and colour are set from each line
        /// before the visibility test.
        /// </summary>
        private void DrawLines(Graphics canvas)
        {
            using (var pen = new Pen(Color.Black))
            {
                foreach (var data in dataCollection)
                {
                    data.Lines.Sort(PolarPlotLine.SortByAngle);
                    foreach (PolarPlotLine singleLine in data.Lines)
                    {
                        pen.Width = singleLine.LineWidth;
                        pen.Color = GetSafeDrawingColor(singleLine.Color);

                        if (LineWillBeVisibleWhenRendered(singleLine))
                        {
                            var fromPoint = CalculatePoint(singleLine.From.Angle, singleLine.From.Value, data.GetRotatedOffset());
                            var toPoint = CalculatePoint(singleLine.To.Angle, singleLine.To.Value, data.GetRotatedOffset());

                            canvas.DrawLine(pen, fromPoint, toPoint);
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// A method that can be overridden to draw default Polar Plot Info onto the canvas.
        /// </summary>
        /// <param name="canvas"></param>
        protected virtual void DrawLegend(Graphics canvas) { }

        #region Plot Point Data

        /// <summary>
        /// Method called to draw all the points in the plot area.
        /// </summary>
        /// <param name="canvas"></param>
        protected virtual void DrawValues(Graphics canvas)
        {
            // One brush and one pen serve every value, and DrawValue sets their colours for each
            // point.
            using(var brush = new SolidBrush(Color.Black))
            using(var pen = new Pen(Color.Black))
            {
                foreach (var data in dataCollection)
                {
                    foreach (var value in data.Values)
                    {
                        DrawValue(canvas, brush, pen, value, data.GetRotatedOffset());
                    }
                }
            }
        }

        protected virtual void DrawValue(Graphics canvas, SolidBrush brush, Pen pen, SinglePolarPlotValue value, PointF offset)
        {
            // Values outside the scale are skipped. A width of 1 uses the shared one-pixel bitmap.
            // Otherwise IsValueSelected, which returns false unless overridden, can swap in a
            // fixed highlight colour for both outline and fill before PointDrawing draws the
            // marker in the value's style.
            if (IsValueInsideScale(value.Value))
            {
                var chartPoint = CalculatePoint(value.Angle, value.Value, offset);
                if (value.PointWidth == 1)
                {
                    //1 pixel - fast! - Use our Cached Fastest Point Drawer
                    singlePixel.SetPixel(0, 0, GetSafeDrawingColor(value.FillColor));
                    canvas.DrawImageUnscaled(singlePixel, ConvertPointFToPoint(chartPoint));
                }
                else
                {
                    //Build up the point from Outer to Inner Ring
                    if (IsValueSelected(value))
                    {
                        pen.Color = Color.FromArgb(255, 51, 255, 175); //Hardcoded. 
                        brush.Color = Color.FromArgb(255, 51, 255, 175); //Hardcoded. 
                    }
                    else
                    {
                        pen.Color = value.Color;
                        brush.Color = GetSafeDrawingColor(value.FillColor);
                    }
                    PointDrawing.DrawPoint(canvas, value.Style, pen, brush, chartPoint, value.PointWidth);
                }
            }
        }

        #region Work Out From Splines from Points (bit ugly)

        /// <summary>
        /// Each simple line becomes a closed cardinal spline with tension 0.75 through its values.
        /// A run of consecutive values in the wormhole keeps only its first point, which lands on
        /// the centre, so the curve visits the centre once per run. Example: ascending, minimum 0,
        /// values 5, −1, −2, 7 give three points.
        /// </summary>
        private void DrawSimpleClosedPointLines(Graphics canvas)
        {
            using (var blackPen = new Pen(Color.Black))
            using (new SolidBrush(Color.Black))
            {
                foreach (var data in dataCollection)
                {
                    foreach (var closedLine in data.SimplePointLines)
                    {
                        if (closedLine.Values.Count > 0)
                        {
                            blackPen.Color = closedLine.Color;
                            blackPen.Width = closedLine.Width;

                            var drawingPoints = new List<PointF>();

                            bool wasPointInWormHole = false;

                            foreach (var value in closedLine.Values)
                            {
                                var pointInWormHole = IsValueInsideWormhole(value.Value);
                                if (!pointInWormHole || (pointInWormHole && !wasPointInWormHole))
                                {
                                    var p = CalculatePoint(value.Angle, value.Value, data.GetRotatedOffset());
                                    drawingPoints.Add(p);
                                }
                                wasPointInWormHole = pointInWormHole;
                            }

                            canvas.DrawClosedCurve(blackPen, drawingPoints.ToArray(), 0.75f, FillMode.Winding);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Consecutive values are joined by DrawCurvedLineBetweenPoints, using the colour and width
        /// of the earlier point. A Closed end style adds a segment from the last value back to the
        /// first, styled by the first.
        /// </summary>
        private void DrawComplexCurvedPointLines(Graphics canvas)
        {
            using (var blackPen = new Pen(Color.Black))
            using (new SolidBrush(Color.Black))
            {
                foreach (var data in dataCollection)
                {
                    foreach (var curvedLine in data.ComplexPointLines)
                    {
                        if (curvedLine.Values.Count > 0)
                        {
                            PolarPlotValue previousValue = null;
                            foreach (var value in curvedLine.Values)
                            {
                                if (previousValue != null)
                                {
                                    DrawCurvedLineBetweenPoints(canvas, blackPen, previousValue, value, previousValue.Color, previousValue.PointWidth, data.GetRotatedOffset());
                                }
                                previousValue = value;
                            }

                            // Closing reads Values[0] and the last entry, which the Count check
                            // above guarantees exist.
                            if (curvedLine.EndStyle == ComplexPolarPlotCurvedPointLine.EndDrawingStyle.Closed)
                            {
                                var firstPoint = curvedLine.Values[0];
                                var lastPoint = curvedLine.Values[curvedLine.Values.Count - 1];
                                DrawCurvedLineBetweenPoints(canvas, blackPen, lastPoint, firstPoint, firstPoint.Color, firstPoint.PointWidth, data.GetRotatedOffset());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Serves two purposes: the angular gap below which two points are joined by a straight
        /// line, and the factor between degrees and table index (tenths of a degree) in the
        /// constructor and CalculatePoint.
        /// </summary>
        private const double fillAsCurveBetweenCurvedLinePointsGapWidthDegrees = 10;

        /// <summary>
        /// A segment is skipped only when both ends are hidden. For gaps under 10° a straight line
        /// is drawn. Wider gaps are followed one degree at a time the shorter way round, stepping
        /// −1 when the normalised difference exceeds 180, with the value interpolated linearly and
        /// the exact end point appended. Example: from 10° at value 20 to 40° at value 50, with an
        /// angular distance of 30, the vertices lie at 10°, 11° … 39° with values 20, 21 … 49, then
        /// at 40° and 50.
        /// </summary>
        private void DrawCurvedLineBetweenPoints(Graphics canvas, Pen pen, PolarPlotValue point1, PolarPlotValue point2, Color color, int width, PointF offset)
        {
            int numWormHolePoints = 0;
            if (IsValueInsideWormhole(point1.Value))
            {
                numWormHolePoints++;
            }
            if (IsValueInsideWormhole(point2.Value))
            {
                numWormHolePoints++;
            }

            if (numWormHolePoints != 2)
            {
                //Draw Curve...

                //Get Degree Diff
                var anglediff = Angle.CalculateDistanceBetweenAnglesInDegrees(point1.Angle.Value, point2.Angle.Value);
                //If Small, do a straight line
                if (anglediff < fillAsCurveBetweenCurvedLinePointsGapWidthDegrees)
                {
                    var fromPoint = CalculatePoint(point1.Angle, point1.Value, offset);
                    var toPoint = CalculatePoint(point2.Angle, point2.Value, offset);

                    pen.Color = GetSafeDrawingColor(color);
                    pen.Width = width;
                    canvas.DrawLine(pen, fromPoint, toPoint);
                }
                else
                {
                    var radiiDifference = point2.Value - point1.Value;

                    var anglethis = new List<PointF>();
                    var angleStep = Angle.NormaliseAngleInDegrees(point2.Angle.Value - point1.Angle.Value) <= 180 ? 1 : -1;
                    for (var i = 0; i < anglediff; i++)
                    {
                        var anglepoint = Angle.NormaliseAngleInDegrees(point1.Angle.Value + (i * angleStep));
                        var radinudisate = point1.Value + radiiDifference / anglediff * i;
                        // Each interpolated value is converted to a pixel radius first and passed
                        // to the pixel-radius overload, so the vertices use the same
                        // value-to-pixel mapping, including the wormhole collapse, as the end
                        // points.
                        anglethis.Add(CalculatePoint(anglepoint, (double)(CalculateRadiusForValue(0, radinudisate)), offset));
                    }

                    anglethis.Add(CalculatePoint(point2.Angle, point2.Value, offset));

                    using (var newPath = new GraphicsPath())
                    {
                        newPath.AddLines(anglethis.ToArray());
                        pen.Color = GetSafeDrawingColor(color);
                        pen.Width = width;
                        canvas.DrawPath(pen, newPath);
                    }
                }
            }
        }

        #endregion

        #endregion

        #endregion

        #region Drawing Helpers

        /// <summary>
        /// For metafile hard copies, alpha is forced to 255 while red, green and blue are kept, so
        /// every colour draws opaque. In all other modes the colour passes through unchanged.
        /// </summary>
        public Color GetSafeDrawingColor(Color color)
        {
            if (this.hardCopyDraw && this.hardCopyDrawMetafile)
            {
                //Metafile means fully solid...
                return Color.FromArgb(255, color);
            }
            return color;
        }

        /// <summary>
        /// Converts inches to pixels at the control's DPI, rounding up: 4.5 inches at 96 DPI gives
        /// 432 pixels. Height comes first in the parameter list.
        /// </summary>
        protected void SetHardCopySize(double heightInches, double widthInches)
        {
            Graphics gra = CreateGraphics();
            hardCopyHeightPixels = Convert.ToInt32(Math.Ceiling(heightInches * gra.DpiY));
            hardCopyWidthPixels = Convert.ToInt32(Math.Ceiling(widthInches * gra.DpiX));
        }

        /// <summary>
        /// Converts a data-set offset from scale units to pixels in Cartesian mode. That mode
        /// divides by the scale range without taking an absolute value, after
        /// ProcessingUnitsToPixels subtracts ScaleMinimum. Y is negated because screen Y grows
        /// downward, and callers subtract the result from the point they compute. A zero offset
        /// returns PointF.Empty directly.
        /// </summary>
        private PointF GetRotatedOffsetInPixels(PointF offset)
        {
            if (offset != PointF.Empty)
            {
                //Note that this transform is opposite to the plotting transfrom in CalculatePoint (Counter-Clockwise).
                return new PointF(
                    ProcessingUnitsToPixels(offset.X, ProcessingUnitsToPixelsMode.Cartesian),
                    -ProcessingUnitsToPixels(offset.Y, ProcessingUnitsToPixelsMode.Cartesian)
                    );
            }

            return PointF.Empty;
        }


        private RectangleF GetRectangleForCircle(PolarPlotData dataSet, PolarPlotCircle circle)
        {
            return GetRectangleForCircle(dataSet, circle, 0d, 0d);
        }

        /// <summary>
        /// The circle's radius comes from its value. The per-circle offset is converted without
        /// subtracting ScaleMinimum and added to the centre unchanged, so a positive offsetY moves
        /// the circle down the screen. The data set's offset is negated in Y and subtracted, just
        /// as in CalculatePoint.
        /// </summary>
        private RectangleF GetRectangleForCircle(PolarPlotData dataSet, PolarPlotCircle circle, double offsetX, double offsetY)
        {
            var sizeOfCircleRadius = CalculateRadiusForValue(0, circle.Value);

            var offsetXPixel = ProcessOffsetToPixels(offsetX, ProcessingUnitsToPixelsMode.Cartesian);
            var offsetYPixel = ProcessOffsetToPixels(offsetY, ProcessingUnitsToPixelsMode.Cartesian);
            
            var offsetPixels = GetRotatedOffsetInPixels(dataSet.GetRotatedOffset());
            var rectangle = new RectangleF(centre.X + offsetXPixel - offsetPixels.X - sizeOfCircleRadius, centre.Y + offsetYPixel - offsetPixels.Y - sizeOfCircleRadius, sizeOfCircleRadius * 2, sizeOfCircleRadius * 2);

            return rectangle;
        }

        /// <summary>
        /// An inclusive range check that works whichever of ScaleMinimum and ScaleMaximum is
        /// larger. For a 90-to-0 scale, both 0 and 90 count as inside.
        /// </summary>
        public virtual bool IsValueInsideScale(double value)
        {
            var lowerLimit = GetScaleLowerLimit();
            var higherLimit = GetScaleHigherLimit();

            return (value >= lowerLimit && value <= higherLimit);
        }

        /// <summary>
        /// Overridable hook that lets DrawValue highlight chosen values. The base implementation
        /// selects none.
        /// </summary>
        public virtual bool IsValueSelected(SinglePolarPlotValue value)
        {
            return false;
        }

        protected virtual double GetScaleLowerLimit()
        {
            return Math.Min(PolarPlotSettings.ScaleMinimum, PolarPlotSettings.ScaleMaximum);
        }

        protected virtual double GetScaleHigherLimit()
        {
            return Math.Max(PolarPlotSettings.ScaleMinimum, PolarPlotSettings.ScaleMaximum);
        }

        /// <summary>
        /// Clamps a value into the scale range: for a 0–90 scale, 120 becomes 90 and −5 becomes 0.
        /// </summary>
        protected virtual double ClipValueToScale(double value)
        {
            var lowerLimit = GetScaleLowerLimit();
            var higherLimit = GetScaleHigherLimit();

            return Math.Min(Math.Max(value, lowerLimit), higherLimit);
        }

        /// <summary>
        /// The "wormhole" is the side of ScaleMinimum the plot cannot show: below it for an
        /// ascending scale, above it otherwise. For example, −5 is hidden on an ascending 0–90
        /// scale. While the cached direction is None it is read from settings, and the value read
        /// is kept until Redraw resets it.
        /// </summary>
        public bool IsValueInsideWormhole(double value)
        {
            if (scaleDirection == PolarPlotDrawingSettings.Direction.None)
            {
                scaleDirection = settings.ScaleDirection;
            }
            if (scaleDirection == PolarPlotDrawingSettings.Direction.Ascending)
            {
                return value < settings.ScaleMinimum;//Then value is hidden on plot
            }
            else
            {
                return value > settings.ScaleMinimum;//Then value is hidden on plot
            }
        }

        public virtual float CalculateRadiusForValue(double angle, double value)
        {
            // A hidden value gets radius 0, which is why hidden points, line ends and map edges
            // collapse onto the centre.
            if (IsValueInsideWormhole(value))
            {
                return 0f;
            }
            return ProcessingUnitsToPixels(value, ProcessingUnitsToPixelsMode.Radial);
        }

        /// <summary>
        /// Calculates a radius value (in pixels) from the value in processing units.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private enum ProcessingUnitsToPixelsMode { Radial, Cartesian };

        /// <summary>
        /// Converts an absolute value to pixels, measured from ScaleMinimum.
        /// </summary>
        private float ProcessingUnitsToPixels(double value, ProcessingUnitsToPixelsMode mode)
        {
            return ProcessToPixels(value, mode, true);
        }

        /// <summary>
        /// Converts an offset (a difference of values) to pixels, so ScaleMinimum is not
        /// subtracted.
        /// </summary>
        private float ProcessOffsetToPixels(double value, ProcessingUnitsToPixelsMode mode)
        {
            return ProcessToPixels(value, mode, false);
        }

        /// <summary>
        /// scaleSize is computed once per Redraw pass. The value's distance from ScaleMinimum (or
        /// the raw value for offsets) is divided by the range, multiplied by the radius and rounded
        /// to whole pixels away from zero. Radial mode takes the absolute value, so a descending
        /// scale still gives positive radii. Example: radius 180 and scale 0–90 turn value 45 into
        /// 90 pixels. With minimum 90 and maximum 0, value 60 gives |−30 / 90| · 180 = 60 pixels.
        /// </summary>
        private float ProcessToPixels(double value, ProcessingUnitsToPixelsMode mode, bool subtractMinimumForScale)
        {
            if (scaleSize == double.MinValue)
            {
                scaleSize = Math.Abs(settings.ScaleMaximum - settings.ScaleMinimum);
            }
            double returnVal = subtractMinimumForScale ? value - settings.ScaleMinimum : value;

            switch (mode)
            {
                case ProcessingUnitsToPixelsMode.Cartesian:
                    returnVal = returnVal / scaleSize;
                    break;
                case ProcessingUnitsToPixelsMode.Radial:
                    returnVal = Math.Abs(returnVal / scaleSize);
                    break;
            }
            double returnValInPixels = radius * returnVal;

            return Convert.ToSingle(Math.Round(returnValInPixels, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Same point with no offset.
        /// </summary>
        public virtual PointF CalculatePoint(double angle, double radiusInPixels)
        {
            return CalculatePoint(angle, radiusInPixels, PointF.Empty);
        }

        /// <summary>
        /// Handy method for calculating points on a circle. Pass in the angle and radius!
        /// </summary>
        /// <param name="angle"></param>
        /// <param name="radiusInPixels"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public virtual PointF CalculatePoint(double angle, double radiusInPixels, PointF offset)
        {
            // The angle is normalised, rounded to a tenth of a degree and multiplied by 10 to
            // index the tables. An angle that rounds up to 360.0 would index 3600, so it is
            // clamped to 3599. Because the tables hold the −90° shift, X = centre.X + r·sin(angle)
            // and Y = centre.Y − r·cos(angle). So 0° is straight up and angles grow clockwise: 90°
            // gives (centre.X + r, centre.Y).
            angle = Angle.NormaliseAngleInDegrees(angle);

            var p = new PointF() {};
            Int32 cacheIndex = 0;
            cacheIndex = (int)(Math.Round(angle, 1) * fillAsCurveBetweenCurvedLinePointsGapWidthDegrees);
            if (cacheIndex > 3599)
            {
                cacheIndex = 3599;
            }

            // The rotated pixel offset is subtracted from both coordinates.
            // GetRotatedOffsetInPixels has already negated Y, so a positive offset Y moves the
            // point up.
            var rotatedOffset = GetRotatedOffsetInPixels(offset);
            p.X = Convert.ToSingle(centre.X + (radiusInPixels * CachedCosines[cacheIndex])) - rotatedOffset.X;
            p.Y = Convert.ToSingle(centre.Y + (radiusInPixels * CachedSins[cacheIndex])) - rotatedOffset.Y;
            return p;
        }

        /// <summary>
        /// A whole-degree lookup into the shared table: the rounded angle is truncated to an
        /// integer before multiplying by 10, so 45.6 reads entry 450. Because of the built-in shift
        /// it returns cos(angle − 90°), that is sin(angle); CachedSin likewise returns sin(angle −
        /// 90°), that is −cos(angle). Both need the tables filled by a constructed PolarPlot and
        /// expect an angle of zero or more, since only the upper end is clamped.
        /// </summary>
        public static double CachedCosine(double angle)
        {
            Int32 cacheIndex = 0;
            cacheIndex = (int)Math.Round(angle, 1);
            cacheIndex = cacheIndex * 10;
            if (cacheIndex > 3599)
            {
                cacheIndex = 3599;
            }
            return CachedCosines[cacheIndex];
        }

        public static double CachedSin(double angle)
        {
            Int32 cacheIndex = 0;
            cacheIndex = (int)Math.Round(angle, 1);
            cacheIndex = cacheIndex * 10;
            if (cacheIndex > 3599)
            {
                cacheIndex = 3599;
            }
            return CachedSins[cacheIndex];
        }

        /// <summary>
        /// Inclinations outside the range from 0 up to (but not including) 180 give PointF.Empty.
        /// Above 90, the inclination is reflected and the azimuth turned by 180°. The point is then
        /// plotted at azimuth + 180° with the inclination as the value. So azimuth 30 with
        /// inclination 45 lands at 210°, while azimuth 30 with inclination 120 lands at 30° with
        /// value 60.
        /// </summary>
        public virtual PointF CalculateWellpathPoint(Angle azimuth, double inc)
        {
            if (inc < 0 || inc >= 180)
            {
                return PointF.Empty;
            }
            if (inc > 90.0)
            {
                inc = 180.0 - inc;
                azimuth.Value = Angle.NormaliseAngleInDegrees(azimuth.Value + 180.0);
            }

            var az = Angle.NormaliseAngleInDegrees((azimuth.Value) + 180.0);
            return CalculatePoint(new Angle(az), inc);
        }

        public virtual PointF CalculatePoint(Angle angle, double value)
        {
            return CalculatePoint(angle, value, PointF.Empty);
        }

        public virtual PointF CalculatePoint(Angle angle, double value, PointF offset)
        {
            return CalculatePoint(angle, value, 0d, offset);
        }

        /// <summary>
        /// Converts the value to a pixel radius (0 in the wormhole) and adds a fixed pixel
        /// distance, which callouts use to reach past the point, before using the table-based
        /// overload.
        /// </summary>
        public virtual PointF CalculatePoint(Angle angle, double value, double pixelOffset, PointF offset)
        {
            return CalculatePoint(angle.Value, CalculateRadiusForValue(0, value) + pixelOffset, offset);
        }

        //Converts it from degrees to radians, clockwise from north
        private double ConvertDegreeToRadian(double angle)
        {
            // A plain degrees-to-radians conversion. The −90° shift is added by the table-filling
            // loop, not here.
            return Math.PI * (angle / 180.0);
        }

        /// <summary>
        /// Converts radians to degrees (the multiplier is 180/π) and then applies the −90°
        /// rotation, the inverse of the shift built into the tables.
        /// </summary>
        private double ConvertRadianToDegrees(double angle)
        {
            var result = angle * 57.2957795131;
            result = result + rotationAngle;
            return result;
        }

        /// <summary>
        /// Moves angle 0 from the positive x-axis of the sine and cosine to the top of the plot.
        /// </summary>
        const double rotationAngle = -90;

        /// <summary>
        /// Rounds each coordinate half away from zero, so 2.5 becomes 3, the same rounding
        /// ProcessToPixels uses.
        /// </summary>
        private Point ConvertPointFToPoint(PointF pointf)
        {
            var point = new Point()
                            {
                                X = Convert.ToInt32(Math.Round(pointf.X, MidpointRounding.AwayFromZero)),
                                Y = Convert.ToInt32(Math.Round(pointf.Y, MidpointRounding.AwayFromZero))
                            };
            return point;
        }

        /// <summary>
        /// The square enclosing the plot circle. It is used for the plot fill, the border and the
        /// clip ellipse.
        /// </summary>
        public RectangleF GetPlotBoundaries()
        {
            return new RectangleF(centre.X - radius, centre.Y - radius, radius * 2, radius * 2);
        }


        /// <summary>
        /// The inverse of CalculatePoint. The atan2 of the centre-minus-point differences,
        /// converted and shifted by −90°, falls in (−270, 90], and negative results are wrapped by
        /// adding 360. Example: 10 px above the centre gives atan2(10, 0) = 90°, minus 90 = 0. 10
        /// px to the left gives 0 − 90 = −90, wrapped to 270. 10 px to the right gives 180 − 90 =
        /// 90.
        /// </summary>
        protected virtual double CalculateAngleForPoint(PointF point) //Angle aka azimuth
        {
            var opposite = centre.X - point.X;
            var adjacent = centre.Y - point.Y;

            var angle = ConvertRadianToDegrees(Math.Atan2(adjacent, opposite)); //atan2 returns -/+ pi, so convert to degrees
            if (angle >= 0 && angle <= 90)
            {
                return angle;
            }
            else
            {
                return 360 - Math.Abs(angle);
            }
        }

        /// <summary>
        /// The distance from the centre as a fraction of the radius is multiplied by the scale
        /// range. It is then added to ScaleMinimum for an ascending scale and subtracted otherwise.
        /// The centre returns ScaleMinimum, and anything past the rim returns ScaleMaximum.
        /// Example: radius 200, ascending 0–90, 100 px from the centre gives 45. The range is
        /// recomputed here rather than read from the cached field.
        /// </summary>
        protected virtual double CalculateValueForPoint(PointF point) //Depth/Inclination
        {
            var distance = CalculateDistanceBetweenPoints(centre, point); //Distance from centre
            if (distance == 0)
            {
                return settings.ScaleMinimum;
            }
            if (distance > radius)
            {
                return settings.ScaleMaximum;
            }

            //convert from cartesian to polar
            var scaleSize = Math.Abs(settings.ScaleMaximum - settings.ScaleMinimum);
            var percentage = distance / radius;
            var newvalue = percentage * scaleSize;

            if (scaleDirection == PolarPlotDrawingSettings.Direction.Ascending)
            {
                return settings.ScaleMinimum + newvalue;
            }
            else
            {
                return settings.ScaleMinimum - newvalue;
            }
        }

        protected double CalculateDistanceBetweenPoints(PointF point1, PointF point2)
        {
            // Plain Euclidean distance in pixels.
            var xsquared = Math.Pow(point1.X - point2.X, 2);
            var ysquared = Math.Pow(point1.Y - point2.Y, 2);

            var distance = Math.Sqrt(xsquared + ysquared);

            return distance;
        }

        public double CalculateDistanceBetweenAnglesInDegrees(double angle1, double angle2)
        {
            // Takes the smaller of the two normalised differences, one for each way round the
            // circle, so the shorter way is returned.
            double diff1 = Angle.NormaliseAngleInDegrees(angle1 - angle2);
            double diff2 = Angle.NormaliseAngleInDegrees(angle2 - angle1);
            return Math.Min(diff1, diff2);
        }

        #region public functions

        /// <summary>
        /// returns the closest value to the mouse cursor.
        /// </summary>
        public SinglePolarPlotValue NearestPointToCursor
        {
            // This is not a distance search. FindPointNearestPosition returns the first in-scale
            // value, in collection order, whose marker square contains the cursor, or null if none
            // does.
            get
            {
                PointF position = this.PointToClient(System.Windows.Forms.Cursor.Position);
                return FindPointNearestPosition(position);
            }
        }

        /// <summary>
        /// Returns the angle of the mouse cursor.
        /// </summary>
        public double CursorPositionAngle
        {
            get
            {
                // The cursor position is read in screen coordinates and converted to client
                // coordinates before being mapped to an angle.
                var clientLocation = PointToClient(System.Windows.Forms.Cursor.Position);
                return CalculateAngleForPoint(clientLocation);
            }
        }

        /// <summary>
        /// Returns the value of the mouse cursor.
        /// </summary>
        public double CursorPositionValue
        {
            get
            {
                return CalculateValueForPoint(PointToClient(System.Windows.Forms.Cursor.Position));
            }
        }

        public string CursorPositionChartValueDisplay
        {
            get
            {
                // The text is the value to one decimal, a slash and the angle padded to three
                // digits, so value 12.34 at 45° gives "12.3/045". Positions whose value lies
                // outside the scale give "n/a".
                var chartPoint = PointToChart(PointToClient(System.Windows.Forms.Cursor.Position));
                if (IsValueInsideScale(chartPoint.Y))
                {
                    return string.Format("{1:0.0}/{0:000}", chartPoint.X, chartPoint.Y);
                }
                else
                {
                    return "n/a";
                }
            }
        }

        /// <summary>
        /// Returns true if the mouse cursor is within the circle
        /// representing the outer area of the plot.
        /// 
        /// This is useful to determine if the cursor shoudl display the 'Hand', 
        /// or the 'Normal' pointer.
        /// </summary>
        public bool CursorPositionInsidePlot
        {
            get
            {
                var mousePos = PointToClient(System.Windows.Forms.Cursor.Position);
                // The comparison is inclusive, so a cursor exactly on the rim counts as inside.
                return CalculateDistanceBetweenPoints(centre, mousePos) <= radius;
            }
        }

        #endregion

        private RectangleF CalculatePointBoundary(SinglePolarPlotValue point, PointF offset)
        {
            RectangleF returnValue;
            returnValue = new RectangleF();

            var thePoint = CalculatePoint(point.Angle, point.Value, offset);
            var pointSize = point.PointWidth;

            // A square PointWidth pixels wide, centred on the plotted point and shifted by the
            // same data-set offset used for drawing.
            returnValue.X = thePoint.X - pointSize / 2;
            returnValue.Y = thePoint.Y - pointSize / 2;
            returnValue.Width = pointSize;
            returnValue.Height = pointSize;

            return returnValue;
        }

        public SinglePolarPlotValue FindPointNearestPosition(PointF position)
        {
            // Walks data sets and their values in order, tests only values inside the scale, and
            // returns the first whose marker square contains the position, or null. The loop
            // variable is a single data set, not the field with the same name.
            foreach (var dataCollection in DataCollection)
            {
                foreach (var point in dataCollection.Values)
                {
                    if (IsValueInsideScale(point.Value))
                    {
                        if (CalculatePointBoundary(point, dataCollection.GetRotatedOffset()).Contains(position))
                        {
                            return point;
                        }
                    }
                }
            }

            return null;
        }

        #endregion

        public void Fixup(IPolarPlotDrawingSettings settings)
        {
            // The settings must be a PolarPlotDrawingSettings. They are given the current
            // collection before it is emptied.
            this.settings = settings as PolarPlotDrawingSettings;

            this.settings.Fixup(dataCollection);

            //Loses Data
            dataCollection.Clear();
        }

        #region ICoordinateSystem Member

        public virtual PointF PointToChart(Point pixelPoint)
        {
            // The point is widened from integer to float coordinates; chart coordinates then hold
            // the angle in X and the value in Y.
            PointF point = pixelPoint;//convert from int to float
            var chartPoint = new PointF();
            chartPoint.Y = (float)CalculateValueForPoint(point);
            chartPoint.X = (float)CalculateAngleForPoint(point);

            return chartPoint;
        }

        public virtual Point ChartToPoint(PointF chartPoint)
        {
            // The reverse of PointToChart. It goes through the value overload, so hidden values
            // land on the centre, and rounds to the nearest pixel.
            var angle = new Angle((double)chartPoint.X);
            return System.Drawing.Point.Round(CalculatePoint(angle, (double)chartPoint.Y));
        }

        #endregion

        #region Clear Data
        public void ClearDataCollection()
        {
            // Empties the collection through the DataCollection property without calling
            // RedrawPlot.
            DataCollection.Clear();
        }
        #endregion

    }

}
